/*
 * Wraps PlayerPrefs for saved settings and progress. It names the keys for sound, music and
 * highest level, writes one-time defaults, and passes typed values straight through. initKey tests
 * only the sound key, so it writes all three defaults only when that key is absent.
 */
using UnityEngine;

namespace EVTETOR
{
    public class DataGame : MonoBehaviour
    {
        public static string sound = "sound";
        public static string music = "music";
        public static string levelmax = "levelmax";

        public static void initKey()
        {
            if (!PlayerPrefs.HasKey(sound))
            {
                // All three start at 1, so a new player sees "Level 1" and sound on.
                PlayerPrefs.SetInt(sound, 1);
                PlayerPrefs.SetInt(music, 1);
                PlayerPrefs.SetInt(levelmax, 1);
            }
        }

        public static void setI_PlayPref(string key, int value)
        {
            PlayerPrefs.SetInt(key, value);
        }

        public static int getI_PlayPref(string key)
        {
            // PlayerPrefs returns 0 for a missing key, so call initKey first; UIGameStart does
            // this in Awake.
            return PlayerPrefs.GetInt(key);
        }

        public static void setF_PlayPref(string key, float value)
        {
            PlayerPrefs.SetFloat(key, value);
        }

        public static float getF_PlayPref(string key)
        {
            return PlayerPrefs.GetFloat(key);
        }

        public static void setS_PlayPref(string key, string value)
        {
            PlayerPrefs.SetString(key, value);
        }

        public static string getS_PlayPref(string key)
        {
            return PlayerPrefs.GetString(key);
        }
    }
}
