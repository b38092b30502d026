// Stand-in for the Unity engine (UnityEngine.Android): the device's permissions. Each is granted unless the
// Player or a test sets the device's answer otherwise; a request gets that answer.
using System;
using System.Collections.Generic;

namespace UnityEngine.Android
{
    public struct Permission
    {
        public const string Camera = "android.permission.CAMERA";
        public const string Microphone = "android.permission.RECORD_AUDIO";

        private static readonly Dictionary<string, bool> Answers = new Dictionary<string, bool>();

        /// <summary>Sets the device's answer for a permission (not Unity's: the Player and the tests set it).</summary>
        public static void SetDeviceAnswer(string permission, bool granted) => Answers[permission] = granted;

        internal static void Reset() => Answers.Clear();

        public static bool HasUserAuthorizedPermission(string permission) => !Answers.TryGetValue(permission, out var granted) || granted;

        public static void RequestUserPermission(string permission, PermissionCallbacks callbacks) => callbacks.Answer(permission, HasUserAuthorizedPermission(permission));
    }

    public class PermissionCallbacks
    {
        public event Action<string> PermissionGranted;
        public event Action<string> PermissionDenied;

        internal void Answer(string permission, bool granted) => (granted ? PermissionGranted : PermissionDenied)?.Invoke(permission);
    }
}
