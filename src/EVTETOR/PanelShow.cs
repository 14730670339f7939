/*
 * Shows or hides a panel through its Animator's "open" float: 0 shows it and 1 hides it.
 */
using UnityEngine;

namespace EVTETOR
{
    public class PanelShow : MonoBehaviour
    {
        public void showPanel()
        {
            // Activate the object first, because an inactive object's Animator does not run.
            if (!this.gameObject.activeSelf)
                this.gameObject.SetActive(true);
            Animator animator = this.gameObject.GetComponent<Animator>();
            animator.SetFloat("open", 0f);
        }

        public void hidePanel()
        {
            Animator animator = this.gameObject.GetComponent<Animator>();
            animator.SetFloat("open", 1f);
        }
    }
}
