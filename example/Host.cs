using System.Linq;
using System.Reflection;
using DesktopEditorGizmo;
using SplinePathLibrary;
using SupportLibrary;
using UnityEngine;
using Varwin;
using Varwin.Core.Behaviours.ConstructorLib;
using Varwin.Public;
using Varwin.Types;
using Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2;
using Varwin.Types.SplineManager_6d11c21a166e4adc94eb6cc21fe6c52c;

namespace Example
{
    /// <summary>
    /// The host's part: spawns objects as the platform would from their prefabs, and loads a
    /// scene with its logic.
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

        /// <summary>
        /// Loads scene 178 as the platform would from its scene data: its objects, then its
        /// logic, and runs frames until the logic's Setup and Events have run. Returns the
        /// scene's objects under their ids.
        /// </summary>
        public static WrappersCollection LoadScene178()
        {
            var scene = new WrappersCollection();
            scene.Add(2, new Player(new GameObject("player 2")));
            foreach (var id in new[] { 33, 37, 39, 41, 43, 45, 50, 52, 54 })
            {
                scene.Add(id, new Panel(new GameObject($"panel {id}"), false));
            }
            scene.Add(35, new Panel(new GameObject("panel 35"), true, "Кнопка 1"));
            scene.Add(103, new Panel(new GameObject("menu 103"), true,
                "Кнопка 1", "Кнопка 2", "Кнопка 3", "Кнопка 4", "Кнопка 5", "Выполнено 0 из 4"));
            foreach (var id in new[] { 46, 47, 48 })
            {
                scene.Add(id, new Switch(new GameObject($"switch {id}")));
            }
            scene.Add(59, new Switch(new GameObject("indicator 59")));
            scene.Add(55, new PlayableObject(new GameObject("sound or animation 55")));
            scene.Add(98, new PlayableObject(new GameObject("sound or animation 98")));
            var robot = new GameObject("robot 60");
            robot.AddComponent<MotionBehaviour>();
            scene.Add(60, new SceneObject(robot));
            // The robot's route, one unit apart along x.
            var waypoints = new[] { 61, 6 }.Concat(Enumerable.Range(0, 17).Select(i => 65 + 2 * i)).ToArray();
            for (var i = 0; i < waypoints.Length; i++)
            {
                var waypoint = new GameObject($"waypoint {waypoints[i]}");
                waypoint.transform.position = new Vector3(i + 1, 0f, 0f);
                scene.Add(waypoints[i], new SceneObject(waypoint));
            }

            new GameObject("logic of scene 178").AddComponent<LogicOfScene178>().Launch(scene);
            // PrepareScene takes one frame; Setup and Events run at its end.
            World.RunFrame();
            return scene;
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
