/*
 * Shows a captured texture with an editable file name and sends Share, Save and Close to the
 * callbacks of the latest Display call. Each button goes through Press, which hides the popup
 * before running its action. Share and Save then turn on the loading screen and pass on the
 * field's current text.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace App
{
    /// <summary>
    /// A screenshot and the name to give it: Share and Save hand the name on, without extension,
    /// with the loading screen shown; Close only closes.
    /// </summary>
    public class ScreenshotPopup : Popup
    {
        public RawImage Image_Screenshot;
        public TMP_InputField InputField_FileName;
        public Button Button_Share;
        public Button Button_Save;
        public Button Button_Close;

        private Action<string> _onShare;
        private Action<string> _onSave;
        private Action _onClose;

        private void Awake()
        {
            Button_Share.onClick.AddListener(() => Press(() => HandName(_onShare)));
            Button_Save.onClick.AddListener(() => Press(() => HandName(_onSave)));
            Button_Close.onClick.AddListener(() => Press(_onClose));
        }

        public void Display(Texture2D photo, Action<string> onShare, Action<string> onSave, Action onClose)
        {
            Image_Screenshot.texture = photo;
            // The name uses local time, with dots rather than colons between hours, minutes and
            // seconds; the user may edit it before pressing.
            InputField_FileName.text = "Screenshot " + DateTime.Now.ToString("yyyy-MM-dd HH.mm.ss");
            _onShare = onShare;
            _onSave = onSave;
            _onClose = onClose;
            Show("Screenshot");
        }

        private void HandName(Action<string> action)
        {
            // The loading screen is shown before the action runs and is not hidden here.
            AppManager.SetLoadingScreen(true);
            action(InputField_FileName.text);
        }
    }
}
