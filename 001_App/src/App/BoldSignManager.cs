using System;
using System.Collections;
using System.Threading.Tasks;
using BoldSign.Api;
using BoldSign.Model;
using UnityEngine;

namespace App
{
    /// <summary>
    /// Quote documents in BoldSign: their status, the embedded signing link, the file, and the messages of
    /// the signing page. A failed call hides the loading screen and shows the error; on success the caller
    /// hides it.
    /// </summary>
    public class BoldSignManager : MonoBehaviour
    {
        public static BoldSignManager instance;

        private readonly DocumentClient _documentClient = new DocumentClient();

        private void Awake()
        {
            instance = this;
        }

        public IEnumerator GetDocumentProperties(string documentId, Action<DocumentProperties> onSuccess, bool showLoadingScreen = false)
        {
            return Run(() => _documentClient.GetPropertiesAsync(documentId), onSuccess, showLoadingScreen, false);
        }

        /// <summary>
        /// The signing link of the signed-in user, who must be a pending signer of the document.
        /// </summary>
        public IEnumerator CreateEmbeddedSignatureLink(string documentId, Action<EmbeddedSigningLink> onSuccess, bool showLoadingScreen = false)
        {
            string signerEmail = AppManager.instance.AuthManager.User.Email;
            return Run(() => _documentClient.GetEmbeddedSignLinkAsync(documentId, signerEmail), onSuccess, showLoadingScreen, false);
        }

        /// <summary>
        /// Gives the document's file, or null without a message when there is none.
        /// </summary>
        public IEnumerator DownloadDocument(string documentId, Action<byte[]> onDownloaded, string onBehalfOf = null, bool showLoadingScreen = false)
        {
            return Run(() => _documentClient.DownloadDocumentAsync(documentId, onBehalfOf), onDownloaded, showLoadingScreen, true);
        }

        /// <summary>
        /// Revokes a document under signing, on behalf of its sender.
        /// </summary>
        public IEnumerator RevokeDocument(string documentId, string message, string onBehalfOf = null)
        {
            return Run(async () =>
            {
                await _documentClient.RevokeDocumentAsync(documentId, message, onBehalfOf);
                return documentId;
            }, _ => { }, false, false);
        }

        /// <summary>
        /// Reads a message of the signing page, {"action": eventName}; false when it is none.
        /// </summary>
        public bool TryParseAction(string message, out string eventName, out WebActionMessage webActionMessage)
        {
            try
            {
                webActionMessage = JsonUtility.FromJson<WebActionMessage>(message);
            }
            catch (Exception)
            {
                webActionMessage = null;
            }

            eventName = webActionMessage?.action;
            return !string.IsNullOrEmpty(eventName);
        }

        private IEnumerator Run<T>(Func<Task<T>> request, Action<T> onSuccess, bool showLoadingScreen, bool defaultOnFailure)
        {
            if (showLoadingScreen) AppManager.SetLoadingScreen(true);
            Task<T> task = request();
            yield return task;
            if (task.IsFaulted)
            {
                string error = task.Exception.GetBaseException().Message;
                Debug.LogError("[BoldSign] " + error);
                AppManager.SetLoadingScreen(false);
                if (defaultOnFailure) onSuccess(default);
                else AppManager.instance.ErrorMessagePopup.Display(error, 3f);
                yield break;
            }
            onSuccess(task.Result);
        }
    }
}
