// Host side of the Unity stand-in, not a Unity API: the engine's frame loop and scene loading,
// which example/ and the tests drive in place of the Unity player.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        // The live objects, in the order they were made.
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static float frameLength = 1f / 60f;
        // Builds the scene of the given name; set by the host.
        public static Action<string> buildScene;
        // Set by Application.Quit.
        public static bool quit;

        internal static double clock;
        internal static KeyCode? key;
        internal static string sceneToLoad;
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        static KeyCode? pressed;
        static readonly HashSet<Component> started = new HashSet<Component>();

        internal class Invocation
        {
            public MonoBehaviour target;
            public string method;
            public double due;
        }

        // Presses the key in the next frame.
        public static void Press(KeyCode keyCode)
        {
            pressed = keyCode;
        }

        // One frame: the pending scene load, then Start (once) and Update of every component on an
        // active object, then the Invokes that are due.
        public static void Frame()
        {
            key = pressed;
            pressed = null;
            if (sceneToLoad != null)
            {
                string scene = sceneToLoad;
                sceneToLoad = null;
                objects.RemoveAll(gameObject => !gameObject.root.kept);
                invokes.RemoveAll(invocation => !objects.Contains(invocation.target.gameObject));
                buildScene(scene);
            }
            clock += Time.deltaTime;
            for (int i = 0; i < objects.Count; i++)
            {
                GameObject gameObject = objects[i];
                for (int j = 0; j < gameObject.components.Count && gameObject.activeSelf; j++)
                {
                    Component component = gameObject.components[j];
                    if (started.Add(component))
                    {
                        Call(component, "Start");
                    }
                    Call(component, "Update");
                }
            }
            foreach (Invocation invocation in invokes.ToArray())
            {
                if (invocation.due <= clock && invokes.Remove(invocation) && objects.Contains(invocation.target.gameObject))
                {
                    Call(invocation.target, invocation.method);
                }
            }
            key = null;
        }

        // Destroys every object and sets time, audio, input and prefs back to their start.
        public static void Reset()
        {
            objects.Clear();
            invokes.Clear();
            started.Clear();
            PlayerPrefs.values.Clear();
            Random.generator = new System.Random(0);
            Time.timeScale = 1f;
            AudioListener.pause = false;
            clock = 0;
            key = pressed = null;
            sceneToLoad = null;
            quit = false;
        }

        // Calls the component's method of that name, if it has one; an exception is logged and
        // the frame goes on.
        internal static void Call(Component component, string method)
        {
            MethodInfo info = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try
            {
                if (info != null)
                {
                    info.Invoke(component, null);
                }
            }
            catch (TargetInvocationException exception)
            {
                Debug.Log(exception.InnerException);
            }
        }
    }
}
