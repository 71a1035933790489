// A plain stand-in for the Unity engine, which is not on these machines: only what the scripts and example/ call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine)
        {
            // Runs the whole coroutine at once, ignoring what it yields, unlike Unity, which
            // resumes it across frames.
            while (routine.MoveNext())
            {
            }
        }
    }

    public class GameObject : Object
    {
        public List<Component> components = new List<Component>();
        public Transform transform;
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public void SendMessage(string methodName)
        {
            foreach (Component component in components.ToArray())
            {
                // A component without the method is skipped silently, unlike Unity, which by
                // default reports a message with no receiver.
                component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(component, null);
            }
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }
    }

    public class Animator : Component
    {
        public string trigger;

        public void SetTrigger(string name)
        {
            trigger = name;
        }
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
        public byte[] bytes;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Random
    {
        public static int RandomRange(int min, int max)
        {
            return System.Random.Shared.Next(min, max);
        }
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit()
        {
            quitting?.Invoke();
        }
    }
}

namespace UnityEngine.SceneManagement
{
}

namespace UnityEngine.Windows
{
}

namespace UnityEngine.UI
{
    public class RawImage : Component
    {
        public Texture texture;
    }
}

namespace TMPro
{
    public class TMP_Text : UnityEngine.Component
    {
        public string text;
    }

    public class TMP_InputField : UnityEngine.Component
    {
        public string text;
    }
}

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        public string url;
        public byte[] data;
        public string error;
        public bool isNetworkError;
        public bool isHttpError;

        public UnityWebRequest SendWebRequest()
        {
            try
            {
                // Reads a local file synchronously and returns itself, unlike Unity, which fetches
                // the URL and returns an asynchronous operation.
                data = File.ReadAllBytes(url);
            }
            catch (Exception e)
            {
                error = e.Message;
                isNetworkError = true;
            }
            return this;
        }

        public void Dispose()
        {
        }
    }

    public static class UnityWebRequestTexture
    {
        public static UnityWebRequest GetTexture(string uri)
        {
            return new UnityWebRequest { url = uri };
        }
    }

    public static class DownloadHandlerTexture
    {
        public static Texture2D GetContent(UnityWebRequest www)
        {
            return new Texture2D { name = www.url, bytes = www.data };
        }
    }
}
