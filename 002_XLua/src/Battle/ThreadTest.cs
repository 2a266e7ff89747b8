/*
 * Runs a wait-for-all demo on the thread pool. Two workers each sleep a random 1000–4999 ms and
 * then signal their own ManualResetEvent, while a third worker blocks in WaitAll until both are
 * set and then logs. The class also keeps a per-type callback registry: AddEvent creates an
 * EventHandler<T> the first time a type is used, and Broadcast builds a new T, lets the caller
 * fill it and passes it to each callback registered for that exact type.
 */
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

namespace Battle
{
    public partial class ThreadTest : MonoBehaviour
    {
        /// <summary>
        /// Keyed by the payload type; AddEvent only ever stores an EventHandler&lt;T&gt; under
        /// typeof(T), which is what the casts in AddEvent and Broadcast rely on.
        /// </summary>
        public Dictionary<System.Type, IEventHandler> eventHandlers = new Dictionary<System.Type, IEventHandler>();

        public class BaseEvent
        {

        }

        public class TimeEvent : BaseEvent
        {
            public int id;
            public int num;
        }
        public class ThreadParam
        {
            public int id;
            public int time;
        }

        public class EventHandler<T> : IEventHandler
        {
            public List<System.Action<T>> cbs = new List<System.Action<T>>();

            public void Add(System.Action<T> cb)
            {
                cbs.Add(cb);
            }

            public void Broadcast(T param)
            {
                foreach (System.Action<T> action in cbs)
                {
                    action( param);
                }
            }
        }

        /// <summary>
        /// Slot i is signalled by the worker whose ThreadParam.id is i, so the ids queued in Start
        /// must stay below this array's length of 2.
        /// </summary>
        public ManualResetEvent[] _doEvents = new ManualResetEvent[2];


        public void Start()
        {
            for (int i = 0; i < _doEvents.Length; ++i)
            {
                _doEvents[i] = new ManualResetEvent(false);
            }

            ThreadPool.QueueUserWorkItem(ThreadFunc, new ThreadParam { id = 0, time = Random.Range(1000, 5000) });
            ThreadPool.QueueUserWorkItem(ThreadFunc, new ThreadParam { id = 1, time = Random.Range(1000, 5000) });
            ThreadPool.QueueUserWorkItem(ThreadFunc2);
        }

        void ThreadFunc(object info)
        {
            var param = info as ThreadParam;
            Debug.Log(string.Format("Thread {0} wait {1}ms", param.id, param.time));
            Thread.Sleep(param.time);
            _doEvents[param.id].Set();
        }

        void ThreadFunc2(object info)
        {
            Debug.Log("Ready.....");
            // Because the events are manual-reset, a worker that finishes before this wait starts
            // still counts, so the order in which the workers finish does not matter.
            WaitHandle.WaitAll(_doEvents);
            Debug.Log("over");

        }

        void AddEvent<T>(System.Action<T> cb)
        {

            IEventHandler eventHandler;
            if (!eventHandlers.TryGetValue(typeof(T), out eventHandler))
            {
                eventHandler = new EventHandler<T>();
                eventHandlers.Add(typeof(T), eventHandler);
            }

            EventHandler<T> handler = eventHandler as EventHandler<T>;
            // If a handler of another type were stored under typeof(T), the cast would give null
            // and the callback would be dropped without an error.
            handler?.Add(cb);
        }

        // 需要确保类型T可以被实例化
        void Broadcast<T>(System.Action<T> onInit = null) where T : new()
        {
            T param = new T();
            onInit?.Invoke(param);

            IEventHandler eventHandler;
            if (eventHandlers.TryGetValue(typeof(T), out eventHandler))
            {
                EventHandler<T> handler = eventHandler as EventHandler<T>;
                handler?.Broadcast(param);
            }

        }


        private void TestAction(int a, int b)
        {

        }

        public void Update()
        {

        }
    }
}
