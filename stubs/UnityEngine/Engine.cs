// Stand-in for the Unity engine's player loop, scene loading, time, logging and Application
// (UnityEngine, UnityEngine.SceneManagement). Not Unity: simulated time advances by a fixed step a frame, and
// the Engine class is the host's side, which a start program or a test uses to build a scene and run frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 1f / 30;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();

        /// <summary>Everything Debug.Log, print and the stand-ins printed, errors prefixed "error: ".</summary>
        public static readonly List<string> Log = new List<string>();

        /// <summary>The build settings: scene names by build index.</summary>
        public static List<string> Scenes = new List<string>();

        public static string SceneName;
        public static bool QuitRequested;

        internal static float time;
        internal static bool inEndOfFrame;
        static int frameCount;
        static string pendingScene;

        internal class Invocation
        {
            internal MonoBehaviour owner;
            internal string method;
            internal float at;
        }

        /// <summary>Empties the world and starts the first of the given scenes with fresh PlayerPrefs.</summary>
        public static void Reset(params string[] scenes)
        {
            foreach (GameObject go in objects.ToList())
            {
                Destroy(go);
            }
            coroutines.Clear();
            invokes.Clear();
            Log.Clear();
            PlayerPrefs.Clear();
            Scenes = scenes.ToList();
            SceneName = scenes.FirstOrDefault();
            pendingScene = null;
            QuitRequested = false;
            time = 0;
            Time.timeScale = 1;
        }

        /// <summary>Takes an object out of the scene, as a prefab asset: it is not found, loaded or updated.</summary>
        public static GameObject Prefab(GameObject go)
        {
            objects.Remove(go);
            foreach (Transform child in go.transform.children)
            {
                Prefab(child.gameObject);
            }
            return go;
        }

        /// <summary>One frame: Start, Update, due invokes, coroutines, end of frame, then a requested scene load.</summary>
        public static void Frame()
        {
            frameCount++;
            time += Time.deltaTime;
            foreach (MonoBehaviour script in ActiveScripts())
            {
                if (script != null && script.awoken && !script.started)
                {
                    script.started = true;
                    Call(script, "Start");
                }
            }
            foreach (MonoBehaviour script in ActiveScripts())
            {
                if (script != null && script.started)
                {
                    Call(script, "Update");
                }
            }
            foreach (Invocation due in invokes.Where(i => i.at <= time).ToList())
            {
                invokes.Remove(due);
                if (due.owner != null)
                {
                    Call(due.owner, due.method);
                }
            }
            Resume(c => c.waitFor is WaitForSeconds ? time >= c.resumeAt
                : c.waitFor is WWW www ? www.isDone && c.frame < frameCount
                : !(c.waitFor is WaitForEndOfFrame) && c.frame < frameCount);
            inEndOfFrame = true;
            Resume(c => c.waitFor is WaitForEndOfFrame);
            inEndOfFrame = false;
            if (pendingScene != null)
            {
                LoadPendingScene();
            }
        }

        /// <summary>
        /// Runs frames until no coroutine, invoke or scene load is pending and a further second has passed
        /// (fades are done by then); downloads are waited for in real time.
        /// </summary>
        public static void Settle(int maxFrames = 20000)
        {
            float quietSince = time;
            for (int i = 0; i < maxFrames && !QuitRequested; i++)
            {
                invokes.RemoveAll(due => due.owner == null);
                if (coroutines.Count > 0 || invokes.Count > 0 || pendingScene != null)
                {
                    quietSince = time;
                }
                else if (time - quietSince >= 1)
                {
                    return;
                }
                if (coroutines.Any(c => c.waitFor is WWW www && !www.isDone))
                {
                    Thread.Sleep(5);
                }
                Frame();
            }
        }

        internal static IEnumerable<GameObject> ActiveObjects()
        {
            return objects.Where(go => go.activeInHierarchy).ToList();
        }

        static List<MonoBehaviour> ActiveScripts()
        {
            return ActiveObjects().SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
        }

        /// <summary>Calls Awake on the scripts of an active object and its children that have not had it.</summary>
        internal static void Awaken(GameObject go)
        {
            if (!go.activeInHierarchy || go.destroyed)
            {
                return;
            }
            foreach (MonoBehaviour script in go.components.OfType<MonoBehaviour>().ToList())
            {
                if (!script.awoken)
                {
                    script.awoken = true;
                    Call(script, "Awake");
                }
            }
            foreach (Transform child in go.transform.children.ToList())
            {
                Awaken(child.gameObject);
            }
        }

        /// <summary>
        /// Calls a script's method by name, converting the arguments to its parameter types. An exception in
        /// the script is logged and the engine goes on, as in Unity. False when the script has no such method.
        /// </summary>
        internal static bool Call(MonoBehaviour script, string method, params object[] args)
        {
            MethodInfo info = script.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.Name == method && m.GetParameters().Length == args.Length);
            if (info == null)
            {
                return false;
            }
            ParameterInfo[] parameters = info.GetParameters();
            try
            {
                info.Invoke(script, args.Select((a, i) => Convert.ChangeType(a, parameters[i].ParameterType)).ToArray());
            }
            catch (TargetInvocationException e)
            {
                LogException(e.InnerException);
            }
            return true;
        }

        static void LogException(Exception e)
        {
            Debug.LogError(e.GetType().Name + ": " + e.Message);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine coroutine = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(coroutine);
            Step(coroutine);
            return coroutine;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine coroutine in coroutines.Where(c => c.owner == owner))
            {
                coroutine.done = true;
            }
        }

        static void Resume(Func<Coroutine, bool> due)
        {
            foreach (Coroutine coroutine in coroutines.ToList())
            {
                if (!coroutine.done && coroutine.owner != null && coroutine.owner.gameObject.activeInHierarchy && due(coroutine))
                {
                    Step(coroutine);
                }
            }
            coroutines.RemoveAll(c => c.done || c.owner == null || !c.owner.gameObject.activeInHierarchy);
        }

        static void Step(Coroutine coroutine)
        {
            bool more;
            try
            {
                more = coroutine.routine.MoveNext();
            }
            catch (Exception e)
            {
                LogException(e);
                more = false;
            }
            if (!more)
            {
                coroutine.done = true;
                return;
            }
            coroutine.waitFor = coroutine.routine.Current;
            coroutine.frame = frameCount;
            if (coroutine.waitFor is WaitForSeconds wait)
            {
                coroutine.resumeAt = time + wait.seconds;
            }
        }

        internal static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToList())
                {
                    Destroy(child.gameObject);
                }
                go.transform.SetParent(null);
                foreach (Component component in go.components)
                {
                    component.destroyed = true;
                }
                go.transform.destroyed = true;
                objects.Remove(go);
            }
            else if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
            }
            obj.destroyed = true;
        }

        /// <summary>A copy of the object, its scripts' fields and its children, named as Unity names clones.</summary>
        internal static GameObject Copy(GameObject original, string suffix = "(Clone)")
        {
            GameObject copy = new GameObject(original.name + suffix) { tag = original.tag, activeSelf = original.activeSelf };
            foreach (Component component in original.components)
            {
                Component part = component.CopyTo(copy);
                if (part is MonoBehaviour script)
                {
                    script.awoken = script.started = false;
                }
                copy.components.Add(part);
            }
            foreach (Transform child in original.transform.children)
            {
                Copy(child.gameObject, "").transform.SetParent(copy.transform);
            }
            return copy;
        }

        internal static void RequestScene(string name)
        {
            if (!Scenes.Contains(name))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            pendingScene = name;
        }

        static void LoadPendingScene()
        {
            SceneName = pendingScene;
            pendingScene = null;
            foreach (GameObject go in objects.Where(go => go.transform.parent == null && !go.keepOnLoad).ToList())
            {
                Destroy(go);
            }
            foreach (MonoBehaviour script in ActiveScripts())
            {
                Call(script, "OnLevelWasLoaded", Scenes.IndexOf(SceneName));
            }
        }
    }

    public static class Time
    {
        public static float timeScale = 1;

        public static float deltaTime
        {
            get { return Engine.FrameTime * timeScale; }
        }

        public static float time
        {
            get { return Engine.time; }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.Log.Add(message == null ? "Null" : message.ToString());
        }

        public static void LogError(object message)
        {
            Engine.Log.Add("error: " + message);
        }
    }

    public static class Application
    {
        /// <summary>The package name from the player settings; the host sets it.</summary>
        public static string identifier;

        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL " + url);
        }

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            PlayerPrefs.Save();
            Engine.QuitRequested = true;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>As in Unity, the scene changes at the end of the frame.</summary>
        public static void LoadScene(string sceneName)
        {
            Engine.RequestScene(sceneName);
        }
    }
}
