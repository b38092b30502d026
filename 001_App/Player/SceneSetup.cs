using System;
using App;
using UnityEngine;
using UnityEngine.UI;

namespace Player
{
    /// <summary>
    /// Loads a scene the way the Unity player would: sets the data folder, makes the root objects that the
    /// code expects to exist and sets what a saved scene holds that the field types cannot tell.
    /// The Player and the tests both start the app through it.
    /// </summary>
    public static class SceneSetup
    {
        public static AppStateMachine Mobile(string dataDirectory)
        {
            Start(dataDirectory);
            var roots = Engine.LoadScene(typeof(AppStateMachine), typeof(CacheManager));
            HideCanvases();
            SetPopups((AppStateMachine)roots[0]);
            SetAR((AppStateMachine)roots[0]);
            return (AppStateMachine)roots[0];
        }

        private static void Start(string dataDirectory)
        {
            Engine.Reset();
            Application.persistentDataPath = dataDirectory;
        }

        /// <summary>Every screen's canvas starts off: the state machine turns on the current one.</summary>
        private static void HideCanvases()
        {
            foreach (var o in Engine.AllObjects)
                if (o.GetComponent<Canvas>() is Canvas canvas) canvas.enabled = false;
        }

        /// <summary>Popups are saved hidden, and the app manager's error popup is the scene's.</summary>
        private static void SetPopups(AppStateMachine sm)
        {
            foreach (var popup in sm.GetComponentsInChildren<Popup>()) popup.gameObject.SetActive(false);
            sm.AppManager.ErrorMessagePopup = sm.Popup_ErrorMessagePopup;
        }

        /// <summary>The AR camera is the main camera; the photo preview panel holds the picture.</summary>
        private static void SetAR(AppStateMachine sm)
        {
            sm.ARManager.Camera.gameObject.tag = "MainCamera";
            new GameObject("RawImage_Photo", typeof(RawImage), typeof(AspectRatioFitter)).transform.SetParent(sm.CustomerViewsMeasurementAR_Canvas_Panel_ScreenshotPreview.transform);
        }
    }
}
