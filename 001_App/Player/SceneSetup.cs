using System;
using App;
using Desktop;
using TMPro;
using UnityEngine;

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
            return (AppStateMachine)roots[0];
        }

        /// <summary>The desktop build: the app manager knows it, the main back button is saved hidden and the
        /// phone's country codes are the dropdown's options.</summary>
        public static DesktopStateMachine Desktop(string dataDirectory)
        {
            Start(dataDirectory);
            var sm = (DesktopStateMachine)Engine.LoadScene(typeof(DesktopStateMachine), typeof(CacheManager))[0];
            HideCanvases();
            foreach (var popup in sm.GetComponentsInChildren<Popup>()) popup.gameObject.SetActive(false);
            sm.AppManager.ErrorMessagePopup = sm.Popup_ErrorMessagePopup;
            sm.AppManager.isDesktop = true;
            sm.MainBackButton.gameObject.SetActive(false);
            foreach (var code in new[] { "+1", "+44", "+49" }) sm.SalespersonRegisterInformation_Dropdown_CountryCode.options.Add(new TMP_Dropdown.OptionData(code));
            return sm;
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
    }
}
