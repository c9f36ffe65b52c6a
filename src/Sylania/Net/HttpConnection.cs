/*
 * Runs HTTP requests through Unity's WWW and dispatches their results from a coroutine once per
 * frame. The constructor starts that coroutine on the host MonoBehaviour. CreateRequest takes a
 * request from the pool or makes a new one, starts it and appends it to the queue. Each frame the
 * coroutine raises the response of every finished request, resets it, and pools it while the pool
 * holds fewer than poolSize. Close tears down every queued request without raising its response.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Sylania.Net
{
    public class HttpConnection
    {
        private int _poolSize;
        private MonoBehaviour _host;
        /// <summary>
        /// Reset requests kept for reuse; _GetRequest takes from the tail, and a poolSize of zero
        /// disables reuse.
        /// </summary>
        private LinkedList<HttpRequest> _pool = new LinkedList<HttpRequest>();
        private LinkedList<HttpRequest> _queue = new LinkedList<HttpRequest>();

        public HttpConnection(MonoBehaviour host, int poolSize)
        {
            _host = host;
            _poolSize = poolSize;
            _host.StartCoroutine(_Update());
        }

        public void OnMemorySuppress()
        {
            _pool.Clear();
        }

        private HttpRequest _GetRequest(string url, WWWForm form, float timeout)
        {
            var node = _pool.Last;
            HttpRequest request;
            if (node != null)
            {
                request = node.Value;
                _pool.RemoveLast();
            }
            else
            {
                request = new HttpRequest();
            }
            request.url = url;
            // A null form is replaced so OnRequest always builds the WWW with a form.
            request.form = form ?? new WWWForm();
            request.timeout = timeout;
            return request;
        }

        public HttpRequest CreateRequest(string url, WWWForm form, float timeout)
        {
            var request = _GetRequest(url, form, timeout);
            request.OnRequest();
            _queue.AddLast(request);
            return request;
        }
        public HttpRequest CreateRequest(string url, WWWForm form, EventHandler handler, float timeout)
        {
            var request = CreateRequest(url, form, timeout);
            // Attaching after the request has started is still in time, because responses are
            // raised only from the coroutine, never inside CreateRequest.
            request.Responsed += handler;
            return request;
        }

        /// <summary>
        /// 关闭
        /// </summary>
        public void Close()
        {
            for (var it = _queue.First; it != null; it = it.Next)
            {
                var request = it.Value;
                request.OnDestroy();
            }
            _queue.Clear();
            _pool.Clear();
        }

        private IEnumerator _Update()
        {
            while (true)
            {
                var it = _queue.First;
                LinkedListNode<HttpRequest> nxt = null;
                while (it != null)
                {
                    var request = it.Value;
                    // Saved before the node may be removed, so the walk can continue past it.
                    nxt = it.Next;
                    if (request.isDone)
                    {
                        _queue.Remove(it);
                        // The response is raised before OnDestroy, which clears the handlers and
                        // disposes the WWW the response reads from.
                        request.OnResponse();
                        request.OnDestroy();
                        if (_pool.Count < _poolSize)
                            _pool.AddLast(request);
                    }
                    it = nxt;
                }
                yield return null;
            }
        }
    }
}
