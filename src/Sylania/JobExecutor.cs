using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SLua;
using System.Threading;

namespace Sylania
{
    /// <summary>
    /// job executor, to support thread job
    /// </summary>
    public class JobExecutor
    {
        private MonoBehaviour _host;
        private Coroutine _self;
        private int _mainThreadId;
        private LinkedList<IEnumerator> _jobs = new LinkedList<IEnumerator>();
        private List<Action> _asyncCalls = new List<Action>(10);

        /// <summary>
        /// constructor
        /// </summary>
        public JobExecutor(MonoBehaviour host)
        {
            // Captured here, so the executor must be built on the main thread; Invoke compares
            // against this id to decide whether to queue.
            _mainThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            _host = host;
            // This drain loop is not stored in _self, so Stop leaves it running for the host's
            // lifetime.
            _host.StartCoroutine(_UpdateAsyncTask());
        }

        // async task
        IEnumerator _UpdateAsyncTask()
        {
            while (true)
            {
                if (_asyncCalls.Count > 0)
                {
                    lock (_asyncCalls)
                    {
                        while (true)
                        {
                            int c = _asyncCalls.Count;
                            if (c == 0)
                                break;

                            // Taking from the front runs the calls in the order they were posted.
                            // Calls run while the lock is held, so a worker posting meanwhile
                            // waits until the drain ends.
                            var action = _asyncCalls[0];
                            _asyncCalls.RemoveAt(0);
                            action();
                        }
                    }
                }
                yield return null;
            }
        }
        /// <summary>
        /// Performs an action on the main thread.
        /// if action if performed in worker thread, it will be post to worker queue, it will execute on the next frame.
        /// </summary>
        public EventHandler<TEventArgs> CreateAsyncEventHandler<TEventArgs>(EventHandler<TEventArgs> handler) where TEventArgs:EventArgs
        {
            // Only the raise is marshalled: handler always runs on the main thread, a frame or
            // more later when raised from a worker.
            return (sender, args) => Invoke(() => handler(sender, args));
        }

        /// <summary>
        /// invoke action
        /// </summary>
        public void Invoke(Action action)
        {
            if (Thread.CurrentThread.ManagedThreadId != _mainThreadId)
            {
                lock (_asyncCalls)
                {
                    _asyncCalls.Add(action);
                }
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// stop
        /// </summary>
        public void Stop()
        {
            // Stops only the job runner; the job in progress is dropped, while queued jobs stay
            // and resume on the next CreateJob.
            if (_self != null)
            {
                _host.StopCoroutine(_self);
                _self = null;
            }
        }
        /// <summary>
        /// start host coroutine
        /// </summary>
        public void StartCoroutine(IEnumerator job)
        {
            // Starts at once and outside the job queue, so Stop does not affect it.
            _host.StartCoroutine(job);
        }

        void SetUpdate()
        {
            if(_self == null)
            {
                // _self is null only while no runner exists, so at most one runner drains _jobs.
                _self = _host.StartCoroutine(_OnUpdateJobs());
            }
        }
        /// <summary>
        /// create job for host
        /// </summary>
        public void CreateJob(IEnumerator job)
        {
            _jobs.AddLast(job);
            SetUpdate();
        }
        /// <summary>
        /// create job for host
        /// </summary>
        public void CreateJob(Action callback)
        {
            CreateJob(_CreateJob(callback));
        }
        static IEnumerator _CreateJob(Action callback)
        {
            // Runs on the first MoveNext, so the callback happens on a later frame than CreateJob.
            callback();
            yield break;
        }

        IEnumerator _OnUpdateJobs()
        {
            while (true)
            {
                yield return null;
                var node = _jobs.First;
                if (node == null)
                {
                    // Cleared so that the next CreateJob starts a fresh runner.
                    _self = null;
                    break;
                }

                var job = node.Value;
                _jobs.RemoveFirst();
                while (true)
                {
                    // A job that throws is logged and dropped, so the runner goes on to the next one.
                    try
                    {
                        if (!job.MoveNext())
                            break;
                    }
                    catch (Exception e)
                    {
                        Debug.LogException(e);
                        break;
                    }
                    // The job's yielded value is discarded, so every step takes exactly one frame
                    // and a WaitForSeconds inside a job does not wait.
                    yield return null;
                }
            }
        }
    }
}
