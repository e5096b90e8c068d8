// Stand-in for the Unity engine's player loop, the parts that Unity does not show to scripts: the
// frame, the input that the example feeds it, and the builder that makes a level's objects.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal const float step = 0.02f;
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal static readonly List<Object> destroying = new List<Object>();
        internal static string levelToLoad;
        internal static bool mouseWasHeld;
        internal static KeyCode lastKey;
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        // Makes the objects of the named level.
        public static Action<string> builder;
        public static string level;
        public static bool quit;

        public static Vector3 mousePosition;
        public static bool mouseHeld;
        public static KeyCode key;

        public static IEnumerable<GameObject> objects { get { return all; } }

        public static IEnumerable<Component> ComponentsOf(GameObject o) { return o.components; }

        // The builder makes the level's objects, and every object of the last level goes; statics stay.
        public static void Load(string name)
        {
            List<GameObject> last = all.ToList();
            all.Clear();
            Physics.Clear();
            level = name;
            builder(name);
            foreach (GameObject o in last)
                o.destroyed = true;
        }

        public static void Frame()
        {
            Time.frameCount++;
            for (bool started = true; started; )
            {
                started = false;
                foreach (MonoBehaviour script in Active<MonoBehaviour>())
                    if (!script.started && Runs(script))
                    {
                        script.started = started = true;
                        Call(script, "Start", null);
                    }
            }
            if (Time.timeScale > 0)
            {
                Each("FixedUpdate");
                Physics.Step();
            }
            RaycastHit hit;
            if (mouseHeld && !mouseWasHeld && Camera.main != null && Physics.Raycast(Camera.main.ScreenPointToRay(mousePosition), out hit))
                Send(hit.collider.gameObject, "OnMouseDown", null);
            Each("Update");
            Each("LateUpdate");
            Each("OnGUI");
            foreach (AudioSource source in Active<AudioSource>())
                if (source.enabled)
                    source.Advance();
            foreach (Object o in destroying)
                o.destroyed = true;
            destroying.Clear();
            all.RemoveAll(Gone);
            mouseWasHeld = mouseHeld;
            lastKey = key;
            if (levelToLoad != null)
            {
                string name = levelToLoad;
                levelToLoad = null;
                Load(name);
            }
        }

        static bool Gone(GameObject o)
        {
            return o.destroyed = o.destroyed || (o.transform.parent != null && Gone(o.transform.parent.gameObject));
        }

        static bool Runs(MonoBehaviour script)
        {
            return script.enabled && !script.destroyed && script.gameObject.activeInHierarchy;
        }

        static void Each(string message)
        {
            foreach (MonoBehaviour script in Active<MonoBehaviour>())
                if (Runs(script))
                    Call(script, message, null);
        }

        // The components of that type on active objects, as they stand now.
        internal static List<T> Active<T>()
        {
            return all.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();
        }

        // To every script on the object, enabled or not.
        internal static void Send(GameObject o, string message, object argument)
        {
            foreach (MonoBehaviour script in o.components.OfType<MonoBehaviour>().ToList())
                Call(script, message, argument);
        }

        // As in the engine, a script that throws is logged and the frame goes on.
        static void Call(MonoBehaviour script, string message, object argument)
        {
            MethodInfo method;
            if (!messages.TryGetValue((script.GetType(), message), out method))
                messages[(script.GetType(), message)] = method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                method?.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
        }
    }
}
