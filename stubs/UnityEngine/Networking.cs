// Stand-in for the Unity engine (UnityEngine.Networking): UnityWebRequest over real HTTP (System.Net.Http).
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;

namespace UnityEngine.Networking
{
    public class UploadHandler
    {
        public byte[] data { get; protected set; }
    }

    public class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data) => this.data = data;
    }

    public class DownloadHandler
    {
        public byte[] data { get; internal set; } = Array.Empty<byte>();
        public string text => Encoding.UTF8.GetString(data);
    }

    public class DownloadHandlerBuffer : DownloadHandler { }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }
    }

    public class UnityWebRequest : IDisposable
    {
        public enum Result { InProgress, Success, ConnectionError, ProtocolError, DataProcessingError }

        /// <summary>
        /// Every request here times out after 30 seconds, unlike Unity, whose requests have no
        /// timeout unless one is set.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        private readonly Dictionary<string, string> _headers = new Dictionary<string, string>();

        public string url;
        public string method;
        public UploadHandler uploadHandler;
        public DownloadHandler downloadHandler;
        public Result result { get; private set; } = Result.InProgress;
        public string error { get; private set; }
        public long responseCode { get; private set; }
        public bool isDone => result != Result.InProgress;

        public UnityWebRequest(string url, string method)
        {
            this.url = url;
            this.method = method;
        }

        public static UnityWebRequest Get(string url) => new UnityWebRequest(url, "GET") { downloadHandler = new DownloadHandlerBuffer() };

        public void SetRequestHeader(string name, string value) => _headers[name] = value;

        /// <summary>Sends the request on a worker thread; the operation completes on the main thread.</summary>
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            // A second call sends the request again here, unlike Unity, which throws once a
            // request has been sent.
            var operation = new UnityWebRequestAsyncOperation { webRequest = this };
            var request = new HttpRequestMessage(new HttpMethod(method), url);
            if (uploadHandler?.data != null)
            {
                request.Content = new ByteArrayContent(uploadHandler.data);
                if (_headers.TryGetValue("Content-Type", out var type)) request.Content.Headers.TryAddWithoutValidation("Content-Type", type);
            }
            foreach (var h in _headers) if (h.Key != "Content-Type") request.Headers.TryAddWithoutValidation(h.Key, h.Value);
            Client.SendAsync(request).ContinueWith(t =>
            {
                Result outcome;
                byte[] body = Array.Empty<byte>();
                if (t.IsFaulted || t.IsCanceled)
                {
                    outcome = Result.ConnectionError;
                    error = t.Exception?.GetBaseException().Message ?? "Request timeout";
                }
                else
                {
                    responseCode = (long)t.Result.StatusCode;
                    body = t.Result.Content.ReadAsByteArrayAsync().Result;
                    outcome = t.Result.IsSuccessStatusCode ? Result.Success : Result.ProtocolError;
                    if (outcome != Result.Success) error = $"HTTP/1.1 {responseCode} {t.Result.ReasonPhrase}";
                }
                Engine.Post(() =>
                {
                    if (downloadHandler != null) downloadHandler.data = body;
                    result = outcome;
                    operation.Complete();
                });
            });
            return operation;
        }

        /// <summary>
        /// Dispose does nothing here; in Unity it releases the request's native resources.
        /// </summary>
        public void Dispose() { }
    }
}
