using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Android;

namespace App
{
    /// <summary>
    /// Checks the device permissions that a job needs, asking for those not granted yet.
    /// </summary>
    public class PermissionManager : MonoBehaviour
    {
        private const string PushNotifications = "android.permission.POST_NOTIFICATIONS";

        public void CheckCameraPermissions(Action onGranted, Action onDenied)
        {
            Check(onGranted, onDenied, Permission.Camera);
        }

        public void CheckCallPermissions(Action onGranted, Action onDenied)
        {
            Check(onGranted, onDenied, Permission.Camera, Permission.Microphone);
        }

        public void CheckPushNotificationsPermissions(Action<bool> onResult)
        {
            Check(() => onResult(true), () => onResult(false), PushNotifications);
        }

        /// <summary>
        /// Asks for the first permission missing and goes on once it is granted; one refusal ends in onDenied.
        /// </summary>
        private void Check(Action onGranted, Action onDenied, params string[] permissions)
        {
            string missing = permissions.FirstOrDefault(p => !Permission.HasUserAuthorizedPermission(p));
            if (missing == null)
            {
                onGranted();
                return;
            }
            var callbacks = new PermissionCallbacks();
            callbacks.PermissionGranted += _ => Check(onGranted, onDenied, permissions);
            callbacks.PermissionDenied += _ => onDenied();
            Permission.RequestUserPermission(missing, callbacks);
        }
    }
}
