// Stand-in for the engine's Networking.UnityWebRequest: a real HTTP GET handed on to HttpClient, its state read back.
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        private static readonly HttpClient s_Client = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };
        private long m_Length = -1;
        private long m_Received;
        private volatile bool m_Done;
        private readonly CancellationTokenSource m_Abort = new CancellationTokenSource();

        /// <summary>
        /// Every request built here, even by this constructor, gets a DownloadHandler that buffers
        /// the body. Unity's constructor that takes only a URL attaches no download handler; Get is
        /// what adds a buffering one.
        /// </summary>
        public UnityWebRequest(string url)
        {
            this.url = url;
        }

        public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri);

        public string url { get; }

        /// <summary>Seconds before the request is given up; 0 waits for ever.</summary>
        public int timeout { get; set; }

        public DownloadHandler downloadHandler { get; } = new DownloadHandler();

        public bool isDone => m_Done;

        public long responseCode { get; private set; }

        public string error { get; private set; }

        /// <summary>Bytes received over the body's announced length; 0 while it is unknown, 1 once done.</summary>
        public float downloadProgress
        {
            get
            {
                long length = Interlocked.Read(ref m_Length);
                return m_Done ? 1f : length > 0 ? (float)Interlocked.Read(ref m_Received) / length : 0f;
            }
        }

        /// <summary>
        /// Each call here starts one more transfer on a thread-pool task, which appends into the
        /// same handler and progress counters. Unity allows one send per request and throws if
        /// SendWebRequest is called a second time.
        /// </summary>
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            var operation = new UnityWebRequestAsyncOperation();
            Task.Run(() => Send(operation));
            return operation;
        }

        private async Task Send(UnityWebRequestAsyncOperation operation)
        {
            using var cancel = CancellationTokenSource.CreateLinkedTokenSource(m_Abort.Token);
            if (timeout > 0)
            {
                cancel.CancelAfter(TimeSpan.FromSeconds(timeout));
            }
            try
            {
                using HttpResponseMessage response = await s_Client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, cancel.Token);
                responseCode = (long)response.StatusCode;
                Interlocked.Exchange(ref m_Length, response.Content.Headers.ContentLength ?? -1);
                using Stream body = await response.Content.ReadAsStreamAsync(cancel.Token);
                var buffer = new byte[8192];
                int read;
                while ((read = await body.ReadAsync(buffer, cancel.Token)) > 0)
                {
                    downloadHandler.Append(buffer, read);
                    Interlocked.Add(ref m_Received, read);
                }
                if (responseCode >= 400)
                {
                    error = $"HTTP/1.1 {responseCode} {response.ReasonPhrase}";
                }
            }
            catch (OperationCanceledException)
            {
                error = "Request timeout";
            }
            catch (Exception e)
            {
                error = e.Message;
            }
            m_Done = true;
            operation.Complete();
        }

        /// <summary>Aborts a transfer still running.</summary>
        public void Dispose() => m_Abort.Cancel();
    }

    public class DownloadHandler
    {
        private readonly MemoryStream m_Data = new MemoryStream();

        internal void Append(byte[] buffer, int count)
        {
            lock (m_Data)
            {
                m_Data.Write(buffer, 0, count);
            }
        }

        /// <summary>The bytes received so far.</summary>
        public byte[] data
        {
            get
            {
                lock (m_Data)
                {
                    return m_Data.ToArray();
                }
            }
        }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
    }
}
