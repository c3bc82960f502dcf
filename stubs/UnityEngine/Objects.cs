// Stand-in for the Unity engine's scene objects (UnityEngine.Object, GameObject, Component,
// MonoBehaviour, Transform). Unity is not rebuilt here: these hold only what the game calls, and
// Host.cs runs their Awake, Start, Update and Invoke the way the engine's frame loop does.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // Keeps the whole hierarchy of the target's root object through SceneManager.LoadScene.
        public static void DontDestroyOnLoad(Object target)
        {
            (target as GameObject ?? ((Component)target).gameObject).root.kept = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        public readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Host.objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        // The top of the hierarchy this object is in.
        internal GameObject root
        {
            get { return transform.parent == null ? this : transform.parent.gameObject.root; }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            Host.Call(component, "Awake");
            return component;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Host.objects.Find(gameObject => gameObject.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }

    public class MonoBehaviour : Component
    {
        // Calls the named method after time seconds of scaled time.
        public void Invoke(string methodName, float time)
        {
            Host.invokes.Add(new Host.Invocation { target = this, method = methodName, due = Host.clock + time });
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    // Rotations are kept as Euler angles that add up, which is exact for turns about one axis.
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;
        public Transform parent;

        public void Rotate(Vector3 eulers)
        {
            eulerAngles = eulerAngles + eulers;
        }
    }
}
