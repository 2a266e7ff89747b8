// Stand-in for the engine's coroutines and yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        private readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        private object m_Waiting;
        private int m_YieldFrame;
        private float m_WakeTime;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            MethodName = methodName;
            m_Stack.Push(routine);
        }

        internal string MethodName { get; set; }

        internal bool IsDone { get; private set; }

        internal void Stop() => IsDone = true;

        internal bool IsReady(bool endOfFrame)
        {
            if (IsDone)
            {
                return false;
            }
            switch (m_Waiting)
            {
                case WaitForEndOfFrame _:
                    return endOfFrame;
                case WaitForSeconds _:
                    return !endOfFrame && Time.time >= m_WakeTime;
                case Coroutine other:
                    return !endOfFrame && other.IsDone;
                case AsyncOperation operation:
                    return !endOfFrame && operation.isDone;
                default:
                    return !endOfFrame && Time.frameCount > m_YieldFrame;
            }
        }

        /// <summary>Runs the routine up to its next yield; nested routines run inside it.</summary>
        internal void Advance()
        {
            while (!IsDone)
            {
                IEnumerator top = m_Stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    IsDone = true;
                    Debug.LogException(e);
                    return;
                }
                if (!moved)
                {
                    m_Stack.Pop();
                    if (m_Stack.Count == 0)
                    {
                        IsDone = true;
                    }
                    continue;
                }
                object current = top.Current;
                if (current is IEnumerator nested)
                {
                    m_Stack.Push(nested);
                    continue;
                }
                m_Waiting = current;
                m_YieldFrame = Time.frameCount;
                if (current is WaitForSeconds wait)
                {
                    m_WakeTime = Time.time + wait.Seconds;
                }
                return;
            }
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float Seconds;

        public WaitForSeconds(float seconds) => Seconds = seconds;
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    /// <summary>An operation that completes in a later frame; isDone tells when.</summary>
    public class AsyncOperation : YieldInstruction
    {
        private bool m_IsDone;

        public bool isDone => m_IsDone;

        /// <summary>
        /// Handlers added after Complete has already run are never called in this stub. Unity calls
        /// a handler that is registered after completion straight away.
        /// </summary>
        public event Action<AsyncOperation> completed;

        internal void Complete()
        {
            m_IsDone = true;
            completed?.Invoke(this);
        }
    }
}
