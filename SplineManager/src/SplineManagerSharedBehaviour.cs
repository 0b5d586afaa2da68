using UnityEngine;

namespace SupportLibrary
{
    /// <summary>
    /// The spline manager's updater component; nothing calls into it.
    /// </summary>
    public class SplineManagerSharedBehaviour : MonoBehaviour
    {
    }
}
