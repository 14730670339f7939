/*
 * Keeps one audio player alive across scene loads and plays the game's music and sound effects.
 * Awake claims the static instance or destroys a duplicate, then adds one AudioSource per clip.
 * The first numberMaxMusicBackground clips loop, and the rest play once. The play methods use
 * fixed slots: 0 is the level music, 1 is the click and 2 is the lose sound, so lstClip must be in
 * that order. Each play sets the volume from the saved sound int, so 1 plays at full volume and 0
 * mutes.
 */
using UnityEngine;
namespace EVTETOR
{
    public class SingletonSound : MonoBehaviour
    {
        /// <summary>
        /// One source per clip, at the same index as in lstClip.
        /// </summary>
        AudioSource[] lstSound;
        /// <summary>
        /// Number of leading clips that loop; it must not exceed lstClip.Length.
        /// </summary>
        public int numberMaxMusicBackground;
        public AudioClip[] lstClip;

        private static SingletonSound _instance = null;
        public static SingletonSound instance
        {
            get
            {
                // The lazy lookup lets a caller reach the player before its own Awake has run.
                if (_instance == null)
                {
                    _instance = GameObject.FindObjectOfType<SingletonSound>();
                    DontDestroyOnLoad(_instance.gameObject);
                }
                return _instance;
            }
        }
        // Use this for initialization
        void Awake()
        {
            if (_instance == null)
            {
                _instance = this;
                DontDestroyOnLoad(this);
            }
            else
            {
                // A copy brought in by a newly loaded scene removes its whole GameObject, so the
                // first player stays.
                if (this != _instance)
                    Destroy(this.gameObject);
            }
            createSound();
        }

        void createSound()
        {
            // Example: with 3 clips and numberMaxMusicBackground 1, slot 0 loops and slots 1 and 2
            // play once.
            lstSound = new AudioSource[lstClip.Length];
            for (int i = 0; i < numberMaxMusicBackground; i++)
            {
                lstSound[i] = AddAudio(true, lstClip[i]);
            }
            for (int i = numberMaxMusicBackground; i < lstClip.Length; i++)
            {
                lstSound[i] = AddAudio(false, lstClip[i]);
            }
        }
        #region func play music background
        public void StopAllMusic()
        {
            for (int i = 0; i < lstSound.Length; i++)
                if (lstSound[i].isPlaying == true)
                {
                    lstSound[i].Stop();
                }
        }

        public void playMusicGameLevel()
        {
            lstSound[0].volume = DataGame.getI_PlayPref(DataGame.sound);
            lstSound[0].Play();

        }

        public void stopMusicGameLevel()
        {
            lstSound[0].Stop();
        }

        #endregion

        #region func play sound

        public void playSoundClick()
        {
            lstSound[1].volume = DataGame.getI_PlayPref(DataGame.sound);
            lstSound[1].Play();
        }

        public void playSoundLose()
        {
            lstSound[2].volume = DataGame.getI_PlayPref(DataGame.sound);
            lstSound[2].Play();
        }

        #endregion

        AudioSource AddAudio(bool loop, AudioClip clip)
        {
            AudioSource newAudio = this.gameObject.AddComponent<AudioSource>();
            newAudio.clip = clip;
            newAudio.loop = loop;
            // Sources stay silent until a play method calls Play.
            newAudio.playOnAwake = false;
            return newAudio;
        }
    }

}
