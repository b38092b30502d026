using System;
using Aldalix;
using UnityEngine;
using UnityEngine.UI;

namespace App
{
    /// <summary>
    /// An image from Firebase Storage, downloaded unless cached; the default icon while none is set or when it fails.
    /// </summary>
    public class IconImage : MonoBehaviour
    {
        public RawImage Image;

        /// <summary>
        /// onLoaded gets the texture shown once the download ends, the default icon when it failed.
        /// </summary>
        public void SetIcon(string firebaseStoragePath, string localStoragePath, string fileDisplayName, Action<Texture> onLoaded = null)
        {
            StorageManager storageManager = AppManager.instance.isDesktop ? Desktop.DesktopStateMachine.Instance.StorageManager : AppStateMachine.Instance.StorageManager;
            void Show(Texture texture)
            {
                SetTexture(texture);
                onLoaded?.Invoke(texture);
            }
            StopAllCoroutines();
            StartCoroutine(storageManager.Download(firebaseStoragePath, localStoragePath, fileDisplayName,
                path => StartCoroutine(path.LoadTextureFromFileNonReadable(texture => Show(texture ?? storageManager.DefaultIcon))),
                _ => Show(storageManager.DefaultIcon), null, false, false));
        }

        public void SetDefaultIcon()
        {
            StopAllCoroutines();
            SetTexture((AppManager.instance.isDesktop ? Desktop.DesktopStateMachine.Instance.StorageManager : AppStateMachine.Instance.StorageManager).DefaultIcon);
        }

        public void SetTexture(Texture texture)
        {
            Image.texture = texture;
        }
    }
}
