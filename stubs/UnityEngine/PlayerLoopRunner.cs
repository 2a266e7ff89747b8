// Stand-in for the engine's player loop: the host and the tests step frames through this class.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace UnityEngine
{
    public static class PlayerLoopRunner
    {
        public const float DefaultDeltaTime = 1f / 60f;

        internal static readonly List<GameObject> SceneObjects = new List<GameObject>();
        private static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        private static readonly List<(Object target, float time)> s_destroyQueue = new List<(Object, float)>();

        /// <summary>Set by Application.Quit; the host stops stepping when it is set.</summary>
        public static bool QuitRequested { get; internal set; }

        internal static void Register(MonoBehaviour behaviour) => s_behaviours.Add(behaviour);

        internal static void Unregister(MonoBehaviour behaviour) => s_behaviours.Remove(behaviour);

        internal static void QueueDestroy(Object target, float time) => s_destroyQueue.Add((target, time));

        /// <summary>Runs the given number of frames of the default length, each waiting out what is left of that
        /// length, so the game clock keeps pace with the wall clock.</summary>
        public static void Run(int frames)
        {
            var clock = Stopwatch.StartNew();
            for (int i = 0; i < frames && !QuitRequested; i++)
            {
                Step();
                TimeSpan left = TimeSpan.FromSeconds((i + 1) * (double)DefaultDeltaTime) - clock.Elapsed;
                if (left > TimeSpan.Zero)
                {
                    Thread.Sleep(left);
                }
            }
        }

        /// <summary>One frame: Start, Update, coroutines, LateUpdate, end-of-frame coroutines, then destroys.</summary>
        public static void Step(float deltaTime = DefaultDeltaTime)
        {
            Application.isPlaying = true;
            Time.Advance(deltaTime);
            foreach (MonoBehaviour b in Live())
            {
                if (!b.Started)
                {
                    b.Started = true;
                    Messages.Send(b, "Start");
                }
            }
            foreach (MonoBehaviour b in Live())
            {
                if (b.Started)
                {
                    Messages.Send(b, "Update");
                }
            }
            StepCoroutines(false);
            foreach (MonoBehaviour b in Live())
            {
                if (b.Started)
                {
                    Messages.Send(b, "LateUpdate");
                }
            }
            StepCoroutines(true);
            DestroyDue();
        }

        /// <summary>Calls a message (OnGUI, OnDrawGizmos, OnValidate, ...) on every active script that has it.</summary>
        public static void SendToAll(string message)
        {
            foreach (MonoBehaviour b in Live())
            {
                Messages.Send(b, message);
            }
        }

        /// <summary>A mouse press at a GUI point (origin top left): one OnGUI pass, in which the GUI.Button holding it returns true.</summary>
        public static void Click(Vector2 guiPoint)
        {
            GUI.PendingClick = guiPoint;
            SendToAll("OnGUI");
            GUI.PendingClick = null;
        }

        /// <summary>Destroys every object of the scene at once and sets the clock back to zero.</summary>
        public static void Reset()
        {
            foreach (GameObject go in SceneObjects.ToArray())
            {
                if (Object.IsAlive(go) && go.transform.parent == null)
                {
                    go.DestroyNow();
                }
            }
            SceneObjects.Clear();
            s_behaviours.Clear();
            s_destroyQueue.Clear();
            QuitRequested = false;
            Time.Reset();
        }

        private static IEnumerable<MonoBehaviour> Live()
        {
            return s_behaviours.ToArray().Where(b => Object.IsAlive(b) && b.enabled && b.gameObject.activeInHierarchy);
        }

        private static void StepCoroutines(bool endOfFrame)
        {
            foreach (MonoBehaviour b in s_behaviours.ToArray())
            {
                foreach (Coroutine c in b.Coroutines.ToArray())
                {
                    if (Object.IsAlive(b) && c.IsReady(endOfFrame))
                    {
                        c.Advance();
                    }
                    if (c.IsDone)
                    {
                        b.Coroutines.Remove(c);
                    }
                }
            }
        }

        private static void DestroyDue()
        {
            var due = s_destroyQueue.Where(d => d.time <= Time.time).ToList();
            s_destroyQueue.RemoveAll(d => d.time <= Time.time);
            foreach (var (target, _) in due)
            {
                if (Object.IsAlive(target))
                {
                    target.DestroyNow();
                }
            }
        }
    }
}
