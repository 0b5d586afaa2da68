// Stand-in for the Unity engine's object model (Object, Component, MonoBehaviour, GameObject,
// Transform): not the engine, a plain replacement written from what this project calls.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        // As in the engine, an object reference tests false when there is no object.
        public static implicit operator bool(Object exists)
        {
            return !ReferenceEquals(exists, null);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        // Searches this object first, then its children depth first; every object counts as
        // active here, so includeInactive changes nothing.
        public T GetComponentInChildren<T>(bool includeInactive)
        {
            var found = GetComponent<T>();
            if (found != null) return found;
            foreach (var child in transform.Children)
            {
                found = child.GetComponentInChildren<T>(includeInactive);
                if (found != null) return found;
            }
            return default;
        }
    }

    public class MonoBehaviour : Component
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return World.StartCoroutine(this, routine);
        }

        public void StopAllCoroutines()
        {
            World.StopCoroutines(this);
        }
    }

    public sealed class GameObject : Object
    {
        private readonly List<Component> _components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            World.Add(this);
        }

        public string name { get; set; }

        public Transform transform { get; }

        internal IEnumerable<Component> Components => _components;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            _components.Add(component);
            if (component is MonoBehaviour behaviour) World.AddBehaviour(behaviour);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (var component in _components)
            {
                if (component is T found) return found;
            }
            return default;
        }
    }

    public sealed class Transform : Component
    {
        private Transform _parent;

        internal readonly List<Transform> Children = new List<Transform>();

        public Vector3 position { get; set; }

        public Transform parent
        {
            get => _parent;
            set
            {
                _parent?.Children.Remove(this);
                _parent = value;
                _parent?.Children.Add(this);
            }
        }
    }
}
