using System;
using System.Collections;
using System.Collections.Generic;
using App;
using Desktop;
using TMPro;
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
            var roots = Engine.LoadScene(typeof(AppStateMachine), typeof(CacheManager), typeof(FilterActivitiesStateMachine), typeof(SelectDateStateMachine));
            HideCanvases();
            var sm = (AppStateMachine)roots[0];
            SetPopups(sm);
            SetActivityListPrefabs(sm);
            PutUnder(sm.CustomerViewsMain_Label_MessagesCounter, "CustomerViewsMain_MessagesBadge");
            PutUnder(sm.SalespersonViewsMain_Label_MessagesCounter, "SalespersonViewsMain_Badge_MessagesCounter");
            SetAR(sm);
            return sm;
        }

        /// <summary>The desktop build: the app manager knows it, the main back button is saved hidden, the
        /// phone's country codes are the dropdown's options and the company settings' choices are toggle groups.</summary>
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
            Group("AdminHomeScreenCTAState_Toggles", sm.AdminHomeScreenCTAState_CallToggle, sm.AdminHomeScreenCTAState_ProjectToggle);
            Group("AdminAutoLogoutSettings_Toggles", sm.AdminAutoLogoutSettings_NeverToggle, sm.AdminAutoLogoutSettings_15MinToggle, sm.AdminAutoLogoutSettings_30MinToggle, sm.AdminAutoLogoutSettings_1HToggle);
            SetProjectOverview(sm);
            return sm;
        }

        /// <summary>The absent project screen's Sign button: the signing page's messages reach the project's handler
        /// while the browser that SignQuote opens is shown, and no longer once it hides (or never shows).</summary>
        public static void SignQuote(AppStateMachine sm, Project project, Action onDocumentSign = null)
        {
            Action<string> onMessage = message => project.HandleInAppBrowserSignedQuoteCallback(sm, message, onDocumentSign);
            sm.WebViewManager.OnMessageFromJS += onMessage;
            project.SignQuote(sm);
            sm.StartCoroutine(Unsubscribe());
            IEnumerator Unsubscribe()
            {
                yield return new WaitWhile(() => AppManager.instance.LoadingScreen.activeSelf);
                yield return new WaitWhile(() => sm.WebViewManager.isShown);
                sm.WebViewManager.OnMessageFromJS -= onMessage;
            }
        }

        /// <summary>The overview's counters sit on their badges, the photo picker on its panel; the dot menu is saved
        /// closed and the tabs are one toggle group saved on Measurements, the other tabs' content hidden.</summary>
        private static void SetProjectOverview(DesktopStateMachine sm)
        {
            foreach (var counter in new[] { sm.ProjectOverviewMeasurementsCounter, sm.ProjectOverviewContributorsCounter, sm.ProjectOverviewPhotosCounter, sm.ProjectOverviewFilesCounter })
                PutUnder(counter, counter.name + "Badge");
            PutUnder(sm.ProjectPhotos_FilePicker, "ProjectPhotos_AddPhotoPanel");
            sm.MenuPanel.SetActive(false);
            Group("ProjectOverviewTabs", sm.ProjectOverviewMeasurementToggle, sm.ProjectOverviewContributorsToggle, sm.ProjectOverviewPhotosToggle, sm.ProjectOverviewFilesSharedToggle);
            sm.ProjectOverviewMeasurementToggle.SetIsOnWithoutNotify(true);
            foreach (var content in new[] { sm.ProjectOverviewContributorsCanvasGroup, sm.ProjectOverviewPhotosCanvasGroup, sm.ProjectOverviewSharedFilesCanvasGroup })
                (content.alpha, content.interactable, content.blocksRaycasts) = (0f, false, false);
        }

        /// <summary>Toggles saved in one toggle group: one turning on turns the others off.</summary>
        private static void Group(string name, params Toggle[] toggles)
        {
            var group = new GameObject(name).AddComponent<ToggleGroup>();
            foreach (var toggle in toggles) toggle.group = group;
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

        /// <summary>The activity list's cell prefabs in their order (task, scheduled call, quote request).</summary>
        private static void SetActivityListPrefabs(AppStateMachine sm)
        {
            sm.SalespersonActivityListScroller_Scroller_Controller.CellViewPrefabs = new List<SalespersonActivityListScroller.CellViewActivity>
            {
                Prefab<SalespersonActivityListScroller.CellViewActivityTask>(),
                Prefab<SalespersonActivityListScroller.CellViewActivityScheduledCall>(),
                Prefab<SalespersonActivityListScroller.CellViewActivityAction>()
            };
        }

        /// <summary>A prefab asset: an inactive object whose fields are filled as a scene's are.</summary>
        public static T Prefab<T>() where T : Component
        {
            var prefab = (T)Engine.LoadScene(typeof(T))[0];
            prefab.gameObject.SetActive(false);
            return prefab;
        }

        /// <summary>An element sits on a parent of its own: an unread-messages counter on its badge, which the menu
        /// hides; a picker on its panel.</summary>
        private static void PutUnder(Component element, string parentName)
        {
            var parent = new GameObject(parentName);
            parent.transform.SetParent(element.transform.parent, false);
            element.transform.SetParent(parent.transform, false);
        }

        /// <summary>The AR camera is the main camera; the photo preview panel holds the picture; the placed models'
        /// parent sits in a hidden root of its own; the model strip's cell is a prefab.</summary>
        private static void SetAR(AppStateMachine sm)
        {
            sm.ARManager.Camera.gameObject.tag = "MainCamera";
            new GameObject("RawImage_Photo", typeof(RawImage), typeof(AspectRatioFitter)).transform.SetParent(sm.CustomerViewsMeasurementAR_Canvas_Panel_ScreenshotPreview.transform);
            var models = new GameObject("CustomerViewsARProjectVisualization_GameObject_Models");
            sm.CustomerViewsARProjectVisualization_GameObject_ProductParent.transform.SetParent(models.transform, false);
            models.SetActive(false);
            sm.CustomerViewsARProjectVisualization_ModelScrollController.CellViewPrefab.gameObject.SetActive(false);
        }
    }
}
