// Stand-in for the Unity engine API (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement),
// which can't run here: only the members that these scripts and the example host call. Nothing is
// drawn and there is no sound device: a sound is printed. Messages (Awake, OnEnable, Start, ...)
// are sent by name, as Unity sends them.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        private bool destroyed;

        public static implicit operator bool(Object o)
        {
            return !ReferenceEquals(o, null) && !o.destroyed;
        }

        /// <summary>
        /// A destroyed object, and a destroyed GameObject's components, count as null from then on.
        /// </summary>
        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            if (obj is GameObject go)
                foreach (Component component in go.GetComponents<Component>())
                    component.destroyed = true;
        }

        public static void DontDestroyOnLoad(Object target) { }

        /// <summary>
        /// Copies a GameObject with its components; the copies are woken as added ones are.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.transform.position = source.transform.position;
            copy.SetActive(source.activeSelf);
            foreach (Component component in source.GetComponents<Component>())
                copy.Attach((Component)component.MemberwiseClone());
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Transform parent;
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
        }

        /// <summary>
        /// Sends Awake, then OnEnable when the object is active.
        /// </summary>
        public T AddComponent<T>() where T : Component
        {
            return (T)Attach((Component)Activator.CreateInstance(typeof(T), true));
        }

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            Send(component, "Awake");
            if (activeSelf)
                Send(component, "OnEnable");
            return component;
        }

        public T GetComponent<T>()
        {
            return GetComponents<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        /// <summary>
        /// Turning an inactive object on sends OnEnable.
        /// </summary>
        public void SetActive(bool value)
        {
            bool wasActive = activeSelf;
            activeSelf = value;
            if (value && !wasActive)
                SendMessage("OnEnable");
        }

        /// <summary>
        /// Calls the method of that name, with no arguments, on each enabled component that has one.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (Component component in components.ToArray())
                if (!(component is Behaviour behaviour) || behaviour.enabled)
                    Send(component, methodName);
        }

        private static void Send(Component component, string methodName)
        {
            MethodInfo method = component.GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method != null)
                method.Invoke(component, null);
        }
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

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

    /// <summary>
    /// Kept in a file under Application.persistentDataPath, one key=value a line, so the values
    /// last from one run to the next.
    /// </summary>
    public static class PlayerPrefs
    {
        private static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); }
        }

        private static Dictionary<string, string> Read()
        {
            if (!File.Exists(FilePath))
                return new Dictionary<string, string>();
            return File.ReadAllLines(FilePath).Select(line => line.Split('=', 2)).ToDictionary(p => p[0], p => p[1]);
        }

        private static void Write(string key, string value)
        {
            Dictionary<string, string> prefs = Read();
            prefs[key] = value;
            File.WriteAllLines(FilePath, prefs.Select(p => p.Key + "=" + p.Value));
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Read().TryGetValue(key, out string value) && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int result) ? result : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Write(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            return Read().TryGetValue(key, out string value) && float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out float result) ? result : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            Write(key, value.ToString("R", CultureInfo.InvariantCulture));
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        /// <summary>
        /// The folder that PERSISTENT_DATA_PATH names, else ./persistent; created when missing.
        /// </summary>
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
                return Directory.CreateDirectory(string.IsNullOrEmpty(path) ? "persistent" : path).FullName;
            }
        }

        /// <summary>
        /// There is no browser: the address is printed.
        /// </summary>
        public static void OpenURL(string url)
        {
            Debug.Log("Application.OpenURL " + url);
        }
    }

    public static class Time
    {
        /// <summary>
        /// Set by whoever runs the frames.
        /// </summary>
        public static float deltaTime;
    }

    public static class Resources
    {
        /// <summary>
        /// What the host placed under each path, as a build's Resources folder holds it.
        /// </summary>
        public static readonly Dictionary<string, Object> placed = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            return placed.TryGetValue(path, out Object found) ? found : null;
        }
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier
        {
            get { return Environment.MachineName; }
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public void Play() { Report("Play", clip); }
        public void UnPause() { Report("UnPause", clip); }
        public void Stop() { Report("Stop", clip); }
        public void PlayOneShot(AudioClip oneShot) { Report("PlayOneShot", oneShot); }

        private void Report(string call, AudioClip played)
        {
            Debug.Log("AudioSource " + gameObject.name + ": " + call + " " + (played ? played.name : "no clip"));
        }
    }

    public class AudioClip : Object { }

    public class Sprite : Object { }

    public class Texture2D : Object
    {
        private byte[] data = new byte[0];
        public int width;
        public int height;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        /// <summary>
        /// Keeps the bytes and reads the size from the PNG header; false when they are no PNG.
        /// </summary>
        public bool LoadImage(byte[] bytes)
        {
            if (bytes.Length < 24 || bytes[1] != 'P' || bytes[2] != 'N' || bytes[3] != 'G')
                return false;
            data = bytes;
            width = BinaryPrimitives.ReadInt32BigEndian(bytes.AsSpan(16));
            height = BinaryPrimitives.ReadInt32BigEndian(bytes.AsSpan(20));
            return true;
        }

        public byte[] EncodeToPNG()
        {
            return data;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class TextAreaAttribute : Attribute { }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Sprite sprite;

        /// <summary>
        /// Nothing is laid out here.
        /// </summary>
        public void SetNativeSize() { }
    }

    public class Text : MonoBehaviour
    {
        public string text;
    }

    public class Button : MonoBehaviour
    {
        public bool interactable = true;
    }
}

namespace UnityEngine.SceneManagement
{
}
