// Stand-in for the platform's base of object wrappers, through which visual logic calls an
// object: not the platform, a plain replacement written from what this project calls.
using UnityEngine;

namespace Varwin
{
    public abstract class Wrapper
    {
        protected Wrapper(GameObject gameObject)
        {
            GameObject = gameObject;
        }

        internal GameObject GameObject { get; }

        /// <summary>The component of that type on the object, or null.</summary>
        public T GetBehaviour<T>()
        {
            return GameObject.GetComponent<T>();
        }

        // The library objects log each change they make under their object's name.
        internal void Log(string change)
        {
            Debug.Log($"{GameObject.name}: {change}");
        }
    }
}
