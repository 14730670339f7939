/*
 * Flag shared across scenes: true while a round runs, set by UIGamePlay.
 */
using UnityEngine;

namespace EVTETOR
{
    public class Utils : MonoBehaviour
    {
        public static bool gamerun = false;
    }
}
