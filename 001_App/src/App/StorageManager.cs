using System;
using System.Collections;
using System.IO;
using Firebase.Storage;
using UnityEngine;

namespace App
{
    /// <summary>
    /// Uploads files to Firebase Storage and downloads them into the local cache.
    /// </summary>
    public class StorageManager : MonoBehaviour
    {
        /// <summary>
        /// Shown where a file is missing; shared, so never destroyed.
        /// </summary>
        public Texture2D DefaultIcon;

        public IEnumerator Upload(byte[] data, string firebaseStoragePath, string fileDisplayName, Action onSuccess = null, Action<string> onFailure = null, bool showLoadingScreen = false, bool mustSucceed = false)
        {
            if (showLoadingScreen) AppManager.SetLoadingScreen(true);
            var task = FirebaseStorage.DefaultInstance.GetReference(firebaseStoragePath).PutBytesAsync(data);
            yield return task;
            if (showLoadingScreen) AppManager.SetLoadingScreen(false);
            if (task.IsFaulted)
            {
                Report($"Could not upload {fileDisplayName}: {task.Exception.GetBaseException().Message}", mustSucceed);
                onFailure?.Invoke(task.Exception.GetBaseException().Message);
                yield break;
            }
            onSuccess?.Invoke();
        }

        /// <summary>
        /// Gives the local path of the file, downloading it unless it is cached already.
        /// </summary>
        public IEnumerator Download(string firebaseStoragePath, string localPath, string fileDisplayName, Action<string> onSuccess, Action<string> onFailure, Action<string, float> onProgress, bool showLoadingScreen, bool showPopupError)
        {
            if (!File.Exists(localPath))
            {
                if (showLoadingScreen) AppManager.SetLoadingScreen(true);
                var task = FirebaseStorage.DefaultInstance.GetReference(firebaseStoragePath).GetFileAsync(localPath);
                yield return task;
                if (showLoadingScreen) AppManager.SetLoadingScreen(false);
                if (task.IsFaulted)
                {
                    Report($"Could not download {fileDisplayName}: {task.Exception.GetBaseException().Message}", showPopupError);
                    onFailure?.Invoke(task.Exception.GetBaseException().Message);
                    yield break;
                }
            }
            onProgress?.Invoke(fileDisplayName, 1f);
            onSuccess?.Invoke(localPath);
        }

        public void DestroyTexture(Texture2D texture)
        {
            if (texture != DefaultIcon) Destroy(texture);
        }

        /// <summary>
        /// A file that must load, or whose failure the caller wants shown, ends in the error popup.
        /// </summary>
        private static void Report(string error, bool showPopup)
        {
            if (showPopup) AppManager.instance.LogErrorPopup(error);
            else Debug.LogWarning(error);
        }
    }
}
