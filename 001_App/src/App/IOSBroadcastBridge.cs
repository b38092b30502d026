namespace App
{
    /// <summary>
    /// Whether the iOS screen is being recorded or broadcast; no other platform captures it.
    /// </summary>
    public static class IOSBroadcastBridge
    {
#if UNITY_IOS && !UNITY_EDITOR
        [System.Runtime.InteropServices.DllImport("__Internal")]
        private static extern bool _IsScreenCaptured();

        public static bool CheckIfScreenIsCaptured() => _IsScreenCaptured();
#else
        public static bool CheckIfScreenIsCaptured() => false;
#endif
    }
}
