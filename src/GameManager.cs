/*
 * Empty behaviour: its Start and Update run but do nothing.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }
}
