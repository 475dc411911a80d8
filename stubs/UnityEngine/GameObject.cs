// Stand-in for the Unity engine's objects and components: GameObject, Component, Transform, MonoBehaviour, Renderer, Material.
// Unity is not rebuilt here: only the members that the game's scripts and stand-ins call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // A copy of the object, its renderer's material included, placed in the active scene at the position given.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source=(GameObject)original;
            var copy=new GameObject(source.name+"(Clone)"){layer=source.layer, tag=source.tag};
            copy.SetActive(source.activeSelf);
            copy.transform.position=position;
            var renderer=source.GetComponent<Renderer>();
            if(renderer!=null) copy.AddComponent<Renderer>().sharedMaterial=renderer.sharedMaterial;
            return copy;
        }
    }

    public class GameObject : Object
    {
        public int layer;
        public string tag="Untagged";
        public readonly Transform transform;
        public bool activeSelf { get; private set; }=true;
        internal readonly List<Component> Components=new List<Component>();

        public GameObject(string name)
        {
            this.name=name;
            transform=AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent==null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelf=value;
        }

        public T GetComponent<T>()
        {
            return Components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component=new T{gameObject=this};
            Components.Add(component);
            return component;
        }

        // An active object by its name, or by a path of names such as "Panel/Child".
        public static GameObject Find(string name)
        {
            var path=name.Split('/');
            return Engine.Objects.FirstOrDefault(o=>o.activeInHierarchy && On_Path(o.transform, path, path.Length-1));
        }

        static bool On_Path(Transform at, string[] path, int i)
        {
            return at.gameObject.name==path[i] && (i==0 || at.parent!=null && On_Path(at.parent, path, i-1));
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag=value; }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 forward=Vector3.forward;   // the direction it faces, kept level: it does not roll
        public Transform parent;

        public Vector3 TransformDirection(Vector3 direction)
        {
            var right=Vector3.Cross(Vector3.up, forward).normalized;
            return right*direction.x+Vector3.Cross(forward, right)*direction.y+forward*direction.z;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool Started;

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Start_Coroutine(routine);
        }

        // The script's own method of that name (Awake, Start, Update), if it has one.
        internal Action Message(string method_name)
        {
            var method=GetType().GetMethod(method_name, BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic);
            return method?.CreateDelegate<Action>(this);
        }
    }

    public class Renderer : Component
    {
        public Material sharedMaterial;
    }

    public class Material : Object
    {
        public Material(string name)
        {
            this.name=name;
        }
    }
}
