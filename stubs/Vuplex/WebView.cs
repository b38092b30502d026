// Stand-in for Vuplex 3D WebView (Vuplex.WebView): a web view that renders nothing. It loads a URL or an HTML
// string and raises its load events; streaming-assets:// and file:// pages are looked for on disk (a missing one
// fails). It records (and logs) the JavaScript it is asked to run, and PostMessage plays the page posting a message
// (window.vuplex.postMessage), which the Player's page command and the tests call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using UnityEngine;

namespace Vuplex.WebView
{
    public enum ProgressChangeType { Started, Updated, Finished, Failed }

    public class EventArgs<T> : EventArgs
    {
        public readonly T Value;
        public EventArgs(T value) => Value = value;
    }

    public class ProgressChangedEventArgs : EventArgs
    {
        public readonly ProgressChangeType Type;
        public ProgressChangedEventArgs(ProgressChangeType type) => Type = type;
    }

    public static class Web
    {
        public static void SetUserAgent(bool mobile) { }
    }

    public interface IWebView
    {
        event EventHandler<EventArgs<string>> MessageEmitted;
        event EventHandler<ProgressChangedEventArgs> LoadProgressChanged;
        bool IsDisposed { get; }
        void LoadUrl(string url);
        void LoadHtml(string html);
        Task<string> ExecuteJavaScript(string javaScript);
        void Dispose();
    }

    public class MockWebView : IWebView
    {
        public event EventHandler<EventArgs<string>> MessageEmitted;
        public event EventHandler<ProgressChangedEventArgs> LoadProgressChanged;
        public bool IsDisposed { get; private set; }
        public string Url { get; private set; }
        public readonly List<string> ExecutedScripts = new List<string>();

        public void LoadUrl(string url)
        {
            Url = url;
            string path = url.StartsWith("streaming-assets://") ? Path.Combine(Application.streamingAssetsPath, url.Substring("streaming-assets://".Length))
                : url.StartsWith("file://") ? Uri.UnescapeDataString(url.Substring("file://".Length)) : null;
            if (path != null && !File.Exists(path))
            {
                Debug.LogError("[web view] no page at " + url);
                LoadProgressChanged?.Invoke(this, new ProgressChangedEventArgs(ProgressChangeType.Failed));
                return;
            }
            Load();
        }

        public void LoadHtml(string html)
        {
            Url = "about:blank";
            Load();
        }

        public Task<string> ExecuteJavaScript(string javaScript)
        {
            ExecutedScripts.Add(javaScript);
            Debug.Log("[web view] run " + javaScript);
            return Task.FromResult<string>(null);
        }

        /// <summary>The page posts a message to the app.</summary>
        public void PostMessage(string message) => MessageEmitted?.Invoke(this, new EventArgs<string>(message));

        public void Dispose() => IsDisposed = true;

        private void Load()
        {
            LoadProgressChanged?.Invoke(this, new ProgressChangedEventArgs(ProgressChangeType.Started));
            LoadProgressChanged?.Invoke(this, new ProgressChangedEventArgs(ProgressChangeType.Finished));
        }
    }

    /// <summary>The web view's prefab on a canvas; shown or hidden with its object.</summary>
    public class CanvasWebViewPrefab : MonoBehaviour
    {
        public IWebView WebView { get; private set; }

        public bool Visible
        {
            get => gameObject.activeSelf;
            set => gameObject.SetActive(value);
        }

        public Task WaitUntilInitialized()
        {
            WebView ??= new MockWebView();
            return Task.CompletedTask;
        }
    }
}
