using UnityEngine;

namespace App
{
    /// <summary>
    /// Scene-wide services: which build is running and the loading screen.
    /// </summary>
    public class AppManager : MonoBehaviour
    {
        public static AppManager instance;

        public bool isDesktop;
        public GameObject LoadingScreen;

        private void Awake()
        {
            instance = this;
            LoadingScreen.SetActive(false);
        }

        /// <summary>
        /// Shows or hides the loading screen over the current state.
        /// </summary>
        public static void SetLoadingScreen(bool show)
        {
            instance.LoadingScreen.SetActive(show);
        }
    }
}
