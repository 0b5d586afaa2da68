// Stand-in for the platform's desktop editor components (the object's icon and its preview):
// empty, since nothing here calls into them.
using UnityEngine;

namespace DesktopEditorGizmo
{
    public class IconGizmoBehaviour : MonoBehaviour
    {
    }

    public class BaseEditorPreviewBehaviour : MonoBehaviour
    {
    }
}
