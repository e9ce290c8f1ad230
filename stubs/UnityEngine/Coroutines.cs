// Stand-in for Unity's coroutine types (YieldInstruction, Coroutine, WaitForSeconds, WaitForEndOfFrame, CustomYieldInstruction, AsyncOperation); engine not rebuilt, they run in UnityEngine.Engine.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal enum Wait { Frame, Seconds, EndOfFrame, Coroutine, Operation, Custom }

        internal readonly MonoBehaviour _owner;
        internal readonly IEnumerator _routine;
        internal readonly Stack<IEnumerator> _stack = new Stack<IEnumerator>();
        internal bool _done;
        internal Wait _wait;
        internal object _waitObj;
        internal int _frame;
        internal double _until;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            _owner = owner;
            _routine = routine;
            _stack.Push(routine);
        }

        internal void Finish()
        {
            _done = true;
            _stack.Clear();
            _waitObj = null;
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;

        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public void Reset() { }
    }

    /// <summary>
    /// Nothing here completes the operation on its own: isDone and progress change only through
    /// their internal setters, and there is no completed event as Unity's has.
    /// </summary>
    public class AsyncOperation : YieldInstruction
    {
        private volatile bool _isDone;
        private float _progress;

        public bool isDone
        {
            get { return _isDone; }
            internal set { _isDone = value; if (value) _progress = 1f; }
        }

        public float progress
        {
            get { return _progress; }
            internal set { _progress = value; }
        }

        public bool allowSceneActivation { get; set; } = true;
        public int priority { get; set; }
    }
}
