using System.Reflection;
using DesktopEditorGizmo;
using SplinePathLibrary;
using SupportLibrary;
using UnityEngine;
using Varwin.Public;
using Varwin.Types.SplineManager_6d11c21a166e4adc94eb6cc21fe6c52c;

namespace Example
{
    /// <summary>
    /// The host's part: spawns objects as the platform would from their prefabs.
    /// </summary>
    public static class Host
    {
        /// <summary>
        /// Spawns the spline object on a path of four points, 10, 20 and 10 units apart, and
        /// returns the wrapper through which logic calls it.
        /// </summary>
        public static SplineManagerWrapper SpawnSplineManager()
        {
            var gameObject = new GameObject("SplineManager");
            var descriptor = gameObject.AddComponent<VarwinObjectDescriptor>();
            var manager = gameObject.AddComponent<SplineManager>();
            var container = gameObject.AddComponent<SplinePathContainer>();
            container.Path.Add(Point(new Vector3(0f, 0f, 0f), 90f, 1f));
            container.Path.Add(Point(new Vector3(10f, 0f, 0f), 45f, 2f));
            container.Path.Add(Point(new Vector3(10f, 0f, 20f), 0f, 1f));
            container.Path.Add(Point(new Vector3(0f, 0f, 20f), 270f, 0.5f));
            var renderer = gameObject.AddComponent<SplineRenderer>();
            renderer.VisibleInPlayMode = true;
            var updater = gameObject.AddComponent<SplineManagerSharedBehaviour>();
            var icon = gameObject.AddComponent<IconGizmoBehaviour>();
            var preview = gameObject.AddComponent<BaseEditorPreviewBehaviour>();

            SetSerializedField(manager, "_splinePathContainer", container);
            SetSerializedField(renderer, "_splinePathContainer", container);
            SetSerializedField(renderer, "_material", new Material());

            Register(descriptor, "SplinePathHolder_0", container);
            Register(descriptor, "SplineRenderer_0", renderer);
            Register(descriptor, "SplineManagerUpdater_0", updater);
            Register(descriptor, "IconGizmoBehaviour_0", icon);
            Register(descriptor, "BaseEditorPreviewBehaviour_0", preview);
            return new SplineManagerWrapper(gameObject);
        }

        private static SplineTransform Point(Vector3 position, float yaw, float speedModifier)
        {
            return new SplineTransform
            {
                Position = position,
                SplineRotation = Quaternion.Euler(0f, yaw, 0f),
                SpeedModifier = speedModifier
            };
        }

        // As the engine's loader sets a private [SerializeField] field from the prefab.
        private static void SetSerializedField(object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }

        private static void Register(VarwinObjectDescriptor descriptor, string name, Component component)
        {
            descriptor.Components.Add(new ComponentReference { Name = name, Component = component });
        }
    }
}
