// Stand-in for the platform's object components: VarwinObject, the base of an object type's
// main component, and VarwinObjectDescriptor, which lists the components that the host
// registered under their names when it spawned the object.
using System.Collections.Generic;
using UnityEngine;

namespace Varwin.Public
{
    public class VarwinObject : MonoBehaviour
    {
    }

    public class VarwinObjectDescriptor : MonoBehaviour
    {
        public readonly List<ComponentReference> Components = new List<ComponentReference>();
    }

    public class ComponentReference
    {
        public string Name;
        public Component Component;
    }
}
