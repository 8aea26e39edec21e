// Stand-in for the Unity engine (a host program): only what the plug-in and the example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        private static readonly List<GameObject> sceneObjects = new();
        public string name;
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            sceneObjects.Add(this);
        }

        // As in Unity, inactive objects are skipped.
        public static GameObject Find(string name) => sceneObjects.Find(o => o.activeSelf && o.name == name);

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            // Only a non-public Awake is run, and OnEnable and Start never are; Unity calls Awake
            // whatever its access, then OnEnable and later Start.
            typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
            return component;
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class MonoBehaviour
    {
        private static readonly List<(MonoBehaviour owner, IEnumerator routine, float due)> waiting = new();
        private static float time;

        public void StartCoroutine(IEnumerator routine) => Resume(this, routine);

        public void StopAllCoroutines() => waiting.RemoveAll(w => w.owner == this);

        // For the host: lets game time pass and resumes each coroutine whose wait is over.
        public static void PassTime(int seconds)
        {
            for (int i = 0; i < seconds; i++)
            {
                time++;
                foreach (var entry in waiting.FindAll(w => w.due <= time))
                {
                    waiting.Remove(entry);
                    Resume(entry.owner, entry.routine);
                }
            }
        }

        private static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                waiting.Add((owner, routine, time + ((WaitForSeconds)routine.Current).seconds));
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static void LoadScene(string sceneName) => sceneLoaded?.Invoke(new Scene { name = sceneName }, LoadSceneMode.Single);
    }
}
