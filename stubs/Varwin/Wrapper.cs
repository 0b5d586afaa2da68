// Stand-in for the platform's base of object wrappers, through which visual logic calls an
// object: not the platform, a plain replacement written from what this project calls.
using UnityEngine;

namespace Varwin
{
    public abstract class Wrapper
    {
        protected Wrapper(GameObject gameObject)
        {
        }
    }
}
