// Stand-in for the platform's scene logic runtime: SceneLogic, the base of a scene's generated
// logic, with its objects (WrappersCollection) and variables (LogicVariable); LogicUtils, which
// binds the logic's handlers to the objects' events; and Scene, the change of scene. Not the
// platform, a plain replacement written from what this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using UnityEngine;

namespace Varwin
{
    public abstract class SceneLogic : MonoBehaviour
    {
        internal static SceneLogic Running;

        protected WrappersCollection Collection { get; private set; }

        protected abstract IEnumerator PrepareScene();

        protected abstract void Setup();

        protected abstract void Events();

        protected abstract void OnPlatformModeChangedToVr();

        protected abstract void OnPlatformModeChangedToDesktop();

        public virtual IEnumerator Init()
        {
            yield break;
        }

        public virtual IEnumerator Start()
        {
            yield break;
        }

        /// <summary>
        /// The host's call once the logic is on a GameObject: hands it the scene's objects,
        /// creates its variables, then runs PrepareScene to its end, Setup and Events.
        /// </summary>
        public void Launch(WrappersCollection collection)
        {
            Running = this;
            Scene.LoadedSceneId = null;
            Collection = collection;
            foreach (var field in GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                         .Where(field => field.FieldType == typeof(LogicVariable)))
            {
                field.SetValue(this, new LogicVariable(this));
            }
            StartCoroutine(Begin());
        }

        private IEnumerator Begin()
        {
            yield return StartCoroutine(PrepareScene());
            Setup();
            Events();
        }

        public class LogicVariable
        {
            private readonly SceneLogic _logic;
            private dynamic _value;

            internal LogicVariable(SceneLogic logic)
            {
                _logic = logic;
            }

            public event Func<object, object, IEnumerator> ValueChanged;

            public dynamic Value
            {
                get => _value;
                set
                {
                    var oldValue = _value;
                    _value = value;
                    if (ValueChanged == null) return;
                    foreach (Func<object, object, IEnumerator> handler in ValueChanged.GetInvocationList())
                    {
                        _logic.StartCoroutine(handler(oldValue, value));
                    }
                }
            }

            public bool Equal(object value)
            {
                return VCompare.Equals(_value, value);
            }
        }
    }

    /// <summary>The scene's objects under their ids.</summary>
    public class WrappersCollection
    {
        private readonly Dictionary<int, Wrapper> _wrappers = new Dictionary<int, Wrapper>();

        public void Add(int id, Wrapper wrapper)
        {
            _wrappers.Add(id, wrapper);
        }

        public dynamic Get(int id)
        {
            return _wrappers.TryGetValue(id, out var wrapper) ? wrapper : throw new KeyNotFoundException($"The scene has no object {id}");
        }
    }

    public static class LogicUtils
    {
        /// <summary>
        /// Subscribes the logic's method handlerName to the target's event eventName; each time
        /// the event fires, the method's IEnumerator runs as a coroutine on the logic.
        /// </summary>
        public static void AddEventHandler(SceneLogic logic, object target, string eventName, string handlerName)
        {
            var eventInfo = target.GetType().GetEvent(eventName);
            var method = logic.GetType().GetMethod(handlerName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            Action<object[]> run = arguments => logic.StartCoroutine((IEnumerator)method.Invoke(logic, arguments));
            var parameters = eventInfo.EventHandlerType.GetMethod("Invoke").GetParameters()
                .Select(parameter => Expression.Parameter(parameter.ParameterType, parameter.Name)).ToArray();
            var arguments = Expression.NewArrayInit(typeof(object), parameters.Select(parameter => Expression.Convert(parameter, typeof(object))));
            var handler = Expression.Lambda(eventInfo.EventHandlerType, Expression.Invoke(Expression.Constant(run), arguments), parameters);
            eventInfo.AddEventHandler(target, handler.Compile());
        }
    }

    public static class Scene
    {
        /// <summary>The scene that the running logic asked to load, or null.</summary>
        public static string LoadedSceneId { get; internal set; }

        /// <summary>Leaves the running scene, whose logic stops, for the scene with that id.</summary>
        public static void Load(string sceneId)
        {
            Debug.Log($"scene {sceneId} loads");
            LoadedSceneId = sceneId;
            SceneLogic.Running?.StopAllCoroutines();
            
        }
    }
}
