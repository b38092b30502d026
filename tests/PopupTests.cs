using System;
using System.Collections.Generic;
using System.Threading;
using App;
using UnityEngine;
using UnityEngine.Android;
using Xunit;

namespace Tests
{
    public class PopupTests : Scene
    {
        [Fact]
        public void ConfirmationPopupClosesThenRunsThePressedButtonsAction()
        {
            LoadMobile();
            var popup = Sm.Popup_ConfirmationPopup_Title;
            var pressed = new List<string>();
            Assert.False(popup.gameObject.activeSelf);

            popup.Display(false, false, "No", "Yes", "Do you want to take a photo?", () => pressed.Add("no"), () => pressed.Add("yes"));
            Assert.True(popup.gameObject.activeSelf);
            Assert.Equal(("Do you want to take a photo?", "No", "Yes"), (popup.Text_Title.text, popup.Text_Dismiss.text, popup.Text_Confirm.text));
            popup.Button_Dismiss.onClick.Invoke();
            Assert.False(popup.gameObject.activeSelf);

            // An action may open the popup again, as the rename and measurement-name checks do.
            popup.Display(false, false, "No", "Yes", "Again?", null, () => { pressed.Add("yes"); popup.Display(false, false, "No", "Yes", "Again?", null, null); });
            popup.Button_Confirm.onClick.Invoke();
            Assert.Equal(new[] { "no", "yes" }, pressed);
            Assert.True(popup.gameObject.activeSelf);
        }

        [Fact]
        public void InputPopupHandsBackTheTypedTextCutToItsLimit()
        {
            LoadMobile();
            var popup = Sm.Popup_ConfirmationPopup_TitleInput;
            string named = null;
            popup.Display(true, false, "Cancel", "Save", "Edit project's name", "Kitchen", null, null, text => named = text, true, 8);
            Assert.Equal("Kitchen", popup.InputField.text);
            popup.InputField.text = "Kitchen remodel";
            popup.Button_Confirm.onClick.Invoke();
            Assert.Equal("Kitchen ", named);
            Assert.False(popup.gameObject.activeSelf);

            popup.Display(true, false, "Back", "OK", "Name your measurement", "", null, null, text => named = text);
            popup.InputField.text = "Window width left";
            popup.Button_Confirm.onClick.Invoke();
            Assert.Equal("Window width left", named);
        }

        [Fact]
        public void MessagePopupClosesAfterItsDuration()
        {
            LoadMobile();
            var popup = Sm.Popup_ErrorMessagePopup;
            popup.Display("Could not find the Quote", 2f);
            Assert.Equal("Could not find the Quote", popup.Text_Title.text);
            Run(1.9f);
            Assert.True(popup.gameObject.activeSelf);
            Run(0.2f);
            Assert.False(popup.gameObject.activeSelf);
        }

        [Fact]
        public void CountdownRaisesItsEventOnceAtTheTargetFromUpdate()
        {
            LoadMobile();
            Sm.AuthManager.SetUser(new User("u1"));
            var countdown = Engine.LoadScene<Countdown>(typeof(Countdown))[0];
            int reached = 0;
            countdown.ReachedTargetDateTime.AddListener(() => reached++);

            countdown.ShowAndUpdateCountdown(DateTime.Now.AddMinutes(90));
            Assert.Equal("01:29:59", countdown.Label.text);
            countdown.ShowAndUpdateCountdown(DateTime.Now.AddMilliseconds(300));
            Run();
            Assert.Equal(0, reached);
            Thread.Sleep(350);
            Run();
            Run();
            Assert.Equal(1, reached);

            countdown.ShowAndUpdateCountdown(DateTime.Now.AddHours(-1));
            Assert.Equal(1, reached);
            Run();
            Assert.Equal(2, reached);
        }

        [Fact]
        public void DeniedPermissionReachesOnDenied()
        {
            LoadMobile();
            Permission.SetDeviceAnswer(Permission.Microphone, false);
            var answers = new List<string>();
            Sm.PermissionManager.CheckCallPermissions(onGranted: () => answers.Add("call"), onDenied: () => answers.Add("no call"));
            Sm.PermissionManager.CheckCameraPermissions(() => answers.Add("camera"), () => answers.Add("no camera"));
            Assert.Equal(new[] { "no call", "camera" }, answers);
        }
    }
}
