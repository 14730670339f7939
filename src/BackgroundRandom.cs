/*
 * Chooses one sprite at random from lstSpriteBackground and assigns it to this object's Image at
 * start.
 */
using UnityEngine;
using UnityEngine.UI;

public class BackgroundRandom : MonoBehaviour
{
    public Sprite[] lstSpriteBackground;

    void Start()
    {
        Image image = this.gameObject.GetComponent<Image>();
        image.sprite = lstSpriteBackground[Random.Range(0, lstSpriteBackground.Length)];
    }
}
