// Stand-in for the Unity engine's player loop: the stand-in's own frame loop, which the host
// drives. It runs simulated time in fixed frames and never sleeps.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class World
    {
        public const float FrameLength = 0.02f;

        private static readonly List<GameObject> GameObjects = new List<GameObject>();
        private static readonly List<MonoBehaviour> Unstarted = new List<MonoBehaviour>();
        private static readonly List<Coroutine> Coroutines = new List<Coroutine>();
        private static int _frame;

        internal static void Add(GameObject gameObject)
        {
            GameObjects.Add(gameObject);
        }

        internal static void AddBehaviour(MonoBehaviour behaviour)
        {
            Unstarted.Add(behaviour);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var coroutine = new Coroutine(owner, routine);
            coroutine.MoveNext(_frame);
            if (!coroutine.IsDone) Coroutines.Add(coroutine);
            return coroutine;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (var coroutine in Coroutines.Where(coroutine => coroutine.Owner == owner)) coroutine.IsDone = true;
        }

        /// <summary>Runs as many frames as fit in the given simulated seconds.</summary>
        public static void Run(float seconds)
        {
            for (var i = (int)Math.Round(seconds / FrameLength); i > 0; i--) RunFrame();
        }

        /// <summary>
        /// One frame: Start on the behaviours added since the last frame, then the clock and the
        /// coroutines, then the render pass (OnRenderObject).
        /// </summary>
        public static void RunFrame()
        {
            _frame++;
            var starting = Unstarted.ToArray();
            Unstarted.Clear();
            foreach (var behaviour in starting)
            {
                if (Call(behaviour, "Start") is IEnumerator routine) behaviour.StartCoroutine(routine);
            }

            Time.deltaTime = FrameLength;
            Time.realtimeSinceStartup = _frame * FrameLength;
            foreach (var coroutine in Coroutines.ToArray()) coroutine.Resume(_frame);
            Coroutines.RemoveAll(coroutine => coroutine.IsDone);

            GL.ClearLines();
            foreach (var behaviour in GameObjects.ToArray().SelectMany(g => g.Components).OfType<MonoBehaviour>())
            {
                Call(behaviour, "OnRenderObject");
            }
        }

        /// <summary>Empties the world: objects, coroutines, the clock and the drawn lines.</summary>
        public static void Clear()
        {
            GameObjects.Clear();
            Unstarted.Clear();
            Coroutines.Clear();
            _frame = 0;
            Time.deltaTime = 0f;
            Time.realtimeSinceStartup = 0f;
            GL.ClearLines();
        }

        // The engine calls these messages whether the behaviour declares them public or private.
        private static object Call(MonoBehaviour behaviour, string message)
        {
            var method = behaviour.GetType().GetMethod(message,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            return method?.Invoke(behaviour, null);
        }
    }
}
