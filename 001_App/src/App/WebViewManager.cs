/*
 * Wraps a Vuplex canvas web view shown over the app to display HTML, local files or URLs, and
 * passes on JavaScript messages and page-load completion as events. Start waits for the web view
 * to initialize, subscribes to its events and hides it. Until then _initialized is false and every
 * show, load and script call returns without doing anything. Showing the browser hides the app's
 * own UI and hiding it brings that UI back.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Vuplex.WebView;

namespace App
{
public class WebViewManager : MonoBehaviour
{
    [SerializeField] private CanvasWebViewPrefab webViewPrefab;
    [SerializeField] private CanvasGroup canvasGroup;
    [SerializeField] private RectTransform webViewRectTransform;
    [SerializeField] private Button backButton;
    public Button BackButton => backButton;

    public event Action<string> OnMessageFromJS;
    public event Action OnPageLoaded;

    /// <summary>
    /// Mirrors the last ShowBrowser or HideBrowser call that ran after initialization.
    /// </summary>
    [HideInInspector] public bool isShown;

    private float _showBackButtonOffset = 250;
    private float _hideBackButtonOffset = 30;
	private bool _initialized;

    private async void Start()
    {
        if (webViewPrefab == null)
        {
            Debug.LogError("WebViewPrefab is not assigned.");
            return;
        }

         // Passes true when not running on desktop.
         Web.SetUserAgent(!AppManager.instance.isDesktop);
        // The view is kept invisible while initialization is awaited.
        webViewPrefab.Visible = false;
        await webViewPrefab.WaitUntilInitialized();

        webViewPrefab.WebView.MessageEmitted += HandleJsMessage;
        webViewPrefab.WebView.LoadProgressChanged += HandleLoadProgress;
        _initialized = true;

        // Runs only after _initialized is set, because HideBrowser returns early before that.
        HideBrowser();
    }

    #region Control

    public void ShowBrowser()
    {
        if (!_initialized)
        {
            return;
        }
        
        webViewPrefab.Visible = true;
        canvasGroup.alpha = 1f;
        canvasGroup.blocksRaycasts = true;
        canvasGroup.interactable = true;
        ShowUI(false);
        isShown = true;
    }

    public void HideBrowser()
    {
        if (!_initialized)
        {
            return;
        }
        
        // Blanking the page means the previous content is not shown again when ShowBrowser next
        // runs.
        webViewPrefab.WebView.LoadUrl("about:blank");
        webViewPrefab.Visible = false;
        canvasGroup.alpha = 0f;
        canvasGroup.blocksRaycasts = false;
        canvasGroup.interactable = false;
        ShowUI(true);
        isShown = false;
    }

    private void ShowBackButton(bool show)
    {
        backButton.gameObject.SetActive(show);
    }

    private void SetWebViewHeightOffsetsPosition(float offset)
    {
        // Example: an offset of 30 sets offsetMax.y to -30 and offsetMin.y to 30, insetting the
        // top and bottom by 30 each; x is left unchanged.
        webViewRectTransform.offsetMax = new Vector2(webViewRectTransform.offsetMax.x, -offset);
        webViewRectTransform.offsetMin = new Vector2(webViewRectTransform.offsetMin.x, offset);
    }

    #endregion

    #region Content Loading

    public void LoadHtmlString(string html)
    {
        if (!_initialized)
        {
            return;
        }
        
        // Each load method calls ShowBrowser first, which also hides the app UI through
        // ShowUI(false).
        ShowBrowser();
        webViewPrefab.WebView.LoadHtml(html);
    }

    public void LoadFromStreamingAssets(string relativePath)
    {
        if (!_initialized)
        {
            return;
        }
        
        ShowBrowser();
        
        // Ensure correct URL formatting for Streaming Assets
        var localPath = relativePath.Replace("\\", "/");
        string fileUrl = $"streaming-assets://{localPath}";
        
        Debug.Log("Loading from StreamingAssets: " + fileUrl);
        webViewPrefab.WebView.LoadUrl(fileUrl);
    }

    public void LoadFromAbsolutePath(string absolutePath)
    {
        if (!_initialized)
        {
            return;
        }
        
        ShowBrowser();
        
        // Ensure correct URL formatting with spaces handled
        string normalizedPath = absolutePath.Replace("\\", "/");
        string fileUrl = "file://" + normalizedPath.Replace(" ", "%20");
        
        Debug.Log("Loading local file: " + fileUrl);
        webViewPrefab.WebView.LoadUrl(fileUrl);
    }

    public void LoadUrl(string url)
    {
        if (!_initialized)
        {
            return;
        }
        
        ShowBrowser();
        webViewPrefab.WebView.LoadUrl(url);
    }

    public void ExecuteJS(string js)
    {
        if (!_initialized)
        {
            return;
        }
        
        // The script is started without waiting for it or reading its result.
        webViewPrefab.WebView.ExecuteJavaScript(js);
    }

    public void Dispose()
    {
        // The guard makes calls before initialization, and repeated calls, do nothing.
        if (_initialized && webViewPrefab.WebView != null && !webViewPrefab.WebView.IsDisposed)
        {
            webViewPrefab.WebView.Dispose();
        }
    }

    #endregion

    #region JS Communication

    private void HandleJsMessage(object sender, EventArgs<string> e)
    {
        Debug.Log("[WebViewManager] JS message: " + e.Value);
        // The message string is passed to subscribers unchanged.
        OnMessageFromJS?.Invoke(e.Value);
    }

    #endregion

    #region Load Progress

    private void HandleLoadProgress(object sender, ProgressChangedEventArgs e)
    {
        // Only the Finished progress type raises OnPageLoaded; intermediate progress updates are
        // ignored.
        if (e.Type == ProgressChangeType.Finished)
        {
            Debug.Log("[WebViewManager] Page loaded");
            OnPageLoaded?.Invoke();
        }
    }

    #endregion
    
    /// <summary>
    /// On desktop this toggles the DesktopStateMachine main panel; on other platforms it toggles
    /// the AppStateMachine UI.
    /// </summary>
    private void ShowUI(bool show)
    {
        if (AppManager.instance.isDesktop)
        {
            Desktop.DesktopStateMachine.Instance.ShowMainPanel(show);
        }
        else
        {
            AppStateMachine.Instance.ShowUI(show);
        }
    }
}
}
