/*
 * Queues URL downloads behind a lazily built singleton and merges requests for the same URL into
 * one DownloadTask, whose callbacks all fire when it succeeds. New tasks go on one of two stacks.
 * CheckDo starts at most one task per call while fewer than three run, and it takes from the
 * normal stack before the isDynaSil stack. Each DownloadTask runs a UnityWebRequest coroutine on
 * KSGame.Instance, optionally writes the bytes to targetFile and runs its callbacks. It then hands
 * control back to the manager, which forgets the URL, frees the slot and calls CheckDo for the
 * next task.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using System;
using System.Collections.Concurrent;
using CodeCore;
using KSFramework;

namespace HotUpdate
{
    public class DownloadTaskMgr
    {
        private static DownloadTaskMgr _ins;

        public static DownloadTaskMgr Ins
        {
            get
            {
                if (_ins == null)
                {
                    _ins = new DownloadTaskMgr();
                }

                return _ins;
            }
        }

        /// <summary>
        /// Disposes the current instance and drops it, so the next Ins access builds a fresh
        /// manager with empty collections.
        /// </summary>
        public static void Clear()
        {
            if (_ins != null)
            {
                _ins.Dispose();
                _ins = null;
            }
        }

        /// <summary>
        /// Clear drops the singleton so the next Ins builds a new one. Downloads already running
        /// still finish, and their completion checks taskMap and taskList for null.
        /// </summary>
        public void Dispose()
        {
            taskMap = null;
            taskList = null;
            dynaSilTaskList = null;
        }

        /// <summary>
        /// Concurrency cap: CheckDo returns early once doingCount reaches this, so at most three
        /// downloads are in flight.
        /// </summary>
        private int maxDoingCount = 3;

        /// <summary>
        /// Holds each task from its first AddTask until its download completes, so a repeat AddTask
        /// for a queued or running URL only adds callbacks; the targetFile and isDynaSil of the
        /// repeat call are ignored.
        /// </summary>
        Dictionary<string, DownloadTask> taskMap = new Dictionary<string, DownloadTask>();
        /// <summary>
        /// Stacks, so the most recently added task starts first; e.g. adding A, B and C while all
        /// three slots are busy later runs C, then B, then A.
        /// </summary>
        Stack<DownloadTask> taskList = new Stack<DownloadTask>();
        Stack<DownloadTask> dynaSilTaskList = new Stack<DownloadTask>();

        public DownloadTaskMgr()
        {
        }

        /// <summary>
        /// Returns without queuing when cb is null, so every queued task starts with at least one
        /// completion callback; pg is optional and only called from the progress check.
        /// </summary>
        public void AddTask(string url, Action cb, Action pg = null, string targetFile = null, bool isDynaSil = false)
        {
            if (cb == null)
            {
                return;
            }

            DownloadTask task;
            if (taskMap.ContainsKey(url))
            {
                task = taskMap[url];
            }
            else
            {
                task = new DownloadTask(url, targetFile);
                taskMap[url] = task;
                if (isDynaSil)
                {
                    dynaSilTaskList.Push(task);
                }
                else
                {
                    taskList.Push(task);
                }
            }

            task.AddCb(cb, pg);
            CheckDo();
        }

        /// <summary>
        /// Starts at most one task per call; because it runs after every AddTask and after every
        /// completion, the running count still climbs to the cap and stays there while work is
        /// queued.
        /// </summary>
        public void CheckDo()
        {
            if (doingCount >= maxDoingCount || taskList == null)
            {
                return;
            }

            if (taskList.Count > 0)
            {
                DoTask(taskList.Pop());
                return;
            }

            if (dynaSilTaskList.Count > 0)
            {
                DoTask(dynaSilTaskList.Pop());
            }
        }

        private int doingCount;

        /// <summary>
        /// The completion callback disposes the task and removes its URL from taskMap, so a later
        /// AddTask for the same URL starts a new download instead of joining a finished one.
        /// </summary>
        public void DoTask(DownloadTask task)
        {
            doingCount++;
            task.Do(() =>
            {
                task.Dispose();
                if (taskMap != null)
                {
                    taskMap.Remove(task.url);
                }
                doingCount--;
                CheckDo();
            });
        }

        /// <summary>
        /// Removes a callback pair from a known task; if every cb is removed before the task
        /// starts, Do finishes it without sending a request. Unknown URLs and a null cb are
        /// ignored.
        /// </summary>
        public void DelTask(string url, Action cb, Action pg = null)
        {
            if (cb == null)
            {
                return;
            }

            if (taskMap.ContainsKey(url))
            {
                taskMap[url].DelCb(cb, pg);
            }
        }
    }


    /// <summary>
    /// One download of one URL with completion callbacks (cbs) and progress callbacks (pgs); the
    /// HashSets mean that registering the same delegate twice still runs it once.
    /// </summary>
    public class DownloadTask
    {
        public string url;
        string targetFile;
        HashSet<Action> cbs = new HashSet<Action>();
        HashSet<Action> pgs = new HashSet<Action>();
        Action finishCb;

        public void Dispose()
        {
            cbs = null;
            pgs = null;
        }

        public DownloadTask(string s, string t = null)
        {
            url = s;
            if (t != null)
            {
                targetFile = t;
            }
        }

        public void AddCb(Action cb, Action pg)
        {
            cbs.Add(cb);
            if (pg != null)
            {
                pgs.Add(pg);
            }
        }

        public void DelCb(Action cb, Action pg)
        {
            cbs.Remove(cb);
            if (pg != null)
            {
                pgs.Remove(pg);
            }
        }

        public bool IsEmpty()
        {
            return cbs.Count == 0;
        }

        /// <summary>
        /// cb is the manager's completion hook, stored in finishCb and called after success or
        /// failure; with no completion callbacks left it is called at once and nothing is
        /// downloaded.
        /// </summary>
        public void Do(Action cb)
        {
            if (IsEmpty())
            {
                cb();
                return;
            }

            finishCb = cb;
            KSGame.Instance.StartCoroutine(request());
        }

        public IEnumerator request()
        {
            UnityWebRequest req = UnityWebRequest.Get(url);
            req.timeout = 300;
            req.SendWebRequest();
            //Delay until the next frame (when the request is possibly created).
            yield return null;
            // Stall check: every 10 frames, once more than 10 s of fixedTime has passed, progress
            // must have grown by 0.0001 or the task fails. Progress callbacks fire at most once
            // per window, and their exceptions are logged.
            int count = 0;
            var beginTime = Time.fixedTime;
            var lastProgress = 0f;
            while (!req.isDone)
            {
                count++;
                if (count >= 10)
                {
                    var curTime = Time.fixedTime;
                    if (curTime - beginTime > 10)
                    {
                        var p = req.downloadProgress;
                        // e.g. progress 0.40 at the previous check needs more than 0.4001 now, or
                        // the request is aborted and handled as a failure.
                        if (p - lastProgress < 0.0001)
                        {
                            req.Dispose();
                            DownFail("slow download");
                            yield break;
                        }

                        beginTime = curTime;
                        lastProgress = p;
                        foreach (var pg in pgs)
                        {
                            try
                            {
                                pg();
                            }
                            catch (Exception e)
                            {
                                Debug.LogException(e);
                            }
                        }
                    }

                    count = 0;
                }

                yield return null;
            }

            //Check for HTTP protocol errors (i.e. “404”, “403” etc) and connection errors (code 0)
            if (req.responseCode >= 300 || !string.IsNullOrEmpty(req.error))
            {
                DownFail(req.error);
                req.Dispose();
                yield break;
            }

            //The data is available in the Handler.
            var data = req.downloadHandler.data; //Binary form
            req.Dispose();
            DownSuccess(data);
        }

        /// <summary>
        /// Logs the URL and reason and calls finishCb only, so the manager frees the slot; the
        /// registered completion callbacks are not run on failure.
        /// </summary>
        public void DownFail(string reason)
        {
            if (string.IsNullOrEmpty(reason))
            {
                reason = "unknown error";
            }

            Debug.LogWarning("download failed: " + url + " reason: " + reason);
            if (finishCb != null)
            {
                finishCb();
            }
        }

        /// <summary>
        /// Writes the bytes to targetFile first when one was given, so completion callbacks run
        /// after the file call; each callback is wrapped in try/catch so one that throws does not
        /// skip the rest, and finishCb runs last.
        /// </summary>
        public void DownSuccess(Byte[] data)
        {
            if (!string.IsNullOrEmpty(targetFile))
            {
                CoreUtil.WriteDocFile(targetFile, data);
            }

            foreach (var cb in cbs)
            {
                try
                {
                    cb();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
            if (finishCb != null)
            {
                finishCb();
            }
        }
    }
}
