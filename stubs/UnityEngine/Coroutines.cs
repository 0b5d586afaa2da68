// Stand-in for the Unity engine's coroutines and yield instructions: not the engine, a plain
// replacement written from what this project calls. World steps the coroutines once a frame.
using System;
using System.Collections;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public abstract class CustomYieldInstruction
    {
        public abstract bool keepWaiting { get; }
    }

    public sealed class WaitForSecondsRealtime : CustomYieldInstruction
    {
        private readonly float _until;

        public WaitForSecondsRealtime(float time)
        {
            _until = Time.realtimeSinceStartup + time;
        }

        public override bool keepWaiting => Time.realtimeSinceStartup < _until;
    }

    public sealed class WaitWhile : CustomYieldInstruction
    {
        private readonly Func<bool> _predicate;

        public WaitWhile(Func<bool> predicate)
        {
            _predicate = predicate;
        }

        public override bool keepWaiting => _predicate();
    }

    public sealed class Coroutine : YieldInstruction
    {
        private readonly IEnumerator _routine;
        private object _current;
        private int _resumeFrame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Owner = owner;
            _routine = routine;
        }

        internal MonoBehaviour Owner { get; }

        internal bool IsDone { get; set; }

        // A coroutine waits for what it yielded: another coroutine's end, a custom instruction,
        // or for any other value the next frame.
        internal void Resume(int frame)
        {
            if (IsDone || frame < _resumeFrame) return;
            if (_current is Coroutine other && !other.IsDone) return;
            if (_current is CustomYieldInstruction instruction && instruction.keepWaiting) return;
            MoveNext(frame);
        }

        // As in the engine, an exception ends the coroutine and is logged, and waiting on a
        // coroutine that has already ended goes straight on.
        internal void MoveNext(int frame)
        {
            try
            {
                while (_routine.MoveNext())
                {
                    _current = _routine.Current;
                    _resumeFrame = frame + 1;
                    if (IsDone || !(_current is Coroutine other && other.IsDone)) return;
                }
            }
            catch (Exception exception)
            {
                Debug.LogError(exception);
            }
            IsDone = true;
        }
    }
}
