// Stand-in for the Unity engine: one scene at a time, no renderer or audio device, a printed line for what a player would see or hear.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public class Object
    {
        internal static List<GameObject> scene = new List<GameObject>();

        public string name { get; set; }

        /// <summary>
        /// This stub only prints, then returns an empty GameObject named with (Clone) and ignores
        /// the position and rotation, unlike Unity, which copies the original's components and
        /// places the copy.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Console.WriteLine("Instantiated " + original.name + " at " + position);
            return new GameObject(original.name + "(Clone)");
        }

        public static void Destroy(Object obj)
        {
            // Removal happens at once and a component passed here is ignored, unlike Unity, which
            // destroys at the end of the frame and can remove a single component.
            scene.Remove(obj as GameObject);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            (target as GameObject ?? ((Component)target).gameObject).kept = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return scene.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>().FirstOrDefault();
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        /// <summary>
        /// This stub only sets the flag; Unity also calls OnEnable or OnDisable on the object's
        /// scripts.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// This stub does not call Awake here, unlike Unity, which calls it at once on a component
        /// added to an active object; in this stub, Awake runs only for objects created during a
        /// scene load.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Animator : Component
    {
        public void SetFloat(string name, float value)
        {
            if (gameObject.activeSelf)
                Console.WriteLine(gameObject.name + " " + name + " = " + value);
        }
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop;
        public bool playOnAwake;
        public float volume = 1f;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            // A placeholder clip has no length, so only a looping one goes on playing.
            isPlaying = loop;
            Console.WriteLine("Playing " + clip.name + (loop ? " (loop)" : "") + " at volume " + volume);
        }

        public void Stop()
        {
            if (isPlaying)
                Console.WriteLine("Stopped " + clip.name);
            isPlaying = false;
        }
    }

    public class AudioClip : Object
    {
    }

    public class Sprite : Object
    {
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ", " + z + ")";
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity;
    }

    public class ContextMenu : Attribute
    {
        public ContextMenu(string itemName)
        {
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    /// <summary>
    /// Kept in a plain file in the working directory, read and written on each call.
    /// </summary>
    public static class PlayerPrefs
    {
        const string path = "PlayerPrefs.json";

        static Dictionary<string, string> load()
        {
            return File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) : new Dictionary<string, string>();
        }

        static T get<T>(string key, T unset)
        {
            return load().TryGetValue(key, out string value) ? (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture) : unset;
        }

        static void set(string key, object value)
        {
            Dictionary<string, string> prefs = load();
            prefs[key] = Convert.ToString(value, CultureInfo.InvariantCulture);
            File.WriteAllText(path, JsonSerializer.Serialize(prefs));
        }

        public static bool HasKey(string key) { return load().ContainsKey(key); }
        public static int GetInt(string key) { return get(key, 0); }
        public static float GetFloat(string key) { return get(key, 0f); }
        public static string GetString(string key) { return get(key, ""); }
        public static void SetInt(string key, int value) { set(key, value); }
        public static void SetFloat(string key, float value) { set(key, value); }
        public static void SetString(string key, string value) { set(key, value); }
    }

    public static class Application
    {
        /// <summary>
        /// The build's scene list: each scene's name and the code that creates its objects.
        /// </summary>
        public static List<(string name, Action create)> levels = new List<(string name, Action create)>();

        public static int loadedLevel { get; private set; }

        public static void LoadLevelAsync(string name)
        {
            LoadLevelAsync(levels.FindIndex(level => level.name == name));
        }

        public static void LoadLevelAsync(int index)
        {
            Object.scene.RemoveAll(o => !o.kept);
            int first = Object.scene.Count;
            levels[index].create();
            loadedLevel = index;
            Console.WriteLine("Scene " + levels[index].name + " loaded");
            List<MonoBehaviour> scripts = Object.scene.Skip(first).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour script in scripts)
                call(script, "Awake");
            foreach (MonoBehaviour script in scripts)
                if (Object.scene.Contains(script.gameObject))
                    call(script, "Start");
        }

        static void call(MonoBehaviour script, string method)
        {
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        string shown;

        public string text
        {
            get { return shown; }
            set
            {
                shown = value;
                Console.WriteLine(gameObject.name + ": " + value);
            }
        }
    }

    public class Image : MonoBehaviour
    {
        Sprite shown;

        public Sprite sprite
        {
            get { return shown; }
            set
            {
                shown = value;
                Console.WriteLine(gameObject.name + " shows " + value.name);
            }
        }
    }
}
