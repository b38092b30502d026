/*
 * Tests of the AR measuring screens, driven through Sm. Each test gets a freshly loaded mobile
 * scene with customer cu of company c1 signed in. It then moves Sm into an AR state, feeds taps
 * through Tap and clicks through Click. Finally it checks the shown popups and labels and what
 * ended up in Firestore and on disk. Taps come in pairs: the first sets the start point and the
 * second the end. The pair 400 then 700 gives 31.90 in., and 400 then 500 gives 8.67 in.
 */
using System.IO;
using System.Linq;
using App;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.Android;
using UnityEngine.UI;
using UnityEngine.XR.ARFoundation;
using Xunit;

namespace Tests
{
    public class ARTests : Scene
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so no test sees another's scene. CompanyId
        /// c1 and AssociatedUserId s1 are what the shared-file and project checks look for.
        /// </summary>
        public ARTests()
        {
            LoadMobile();
            Run();
            Sm.AuthManager.SetUser(new User("cu") { CompanyId = "c1", AssociatedUserId = "s1", UserType = User.UserTypes.Customer });
        }

        /// <summary>A touch at a screen point; the screens aim 150 px above it. Below y = 1320 it meets the floor.</summary>
        private static void Tap(float x, float y)
        {
            // The same point is passed twice, and Run follows so the screen has reacted before the
            // next tap or assertion.
            Input.Feed(new Vector2(x, y), new Vector2(x, y));
            Run();
        }

        private void SaveProject(params ProjectMeasurement[] measurements)
        {
            // p1 belongs to the user's company, and its product asks for one Width measurement
            // that may only be horizontal. With no arguments p1 has no measurements yet.
            var width = new ProductMeasurement { Name = "Width", AllowedOptions = { MeasuringTypes.Horizontal } };
            new Project("p1") { CompanyId = "c1", Measurements = measurements.ToList(), Product = new Product("pr1") { RequiredMeasurements = { width } } }.AddOrUpdateDb();
            // p2's product has no required measurements; only the last test opens it, to get the
            // refusal.
            new Project("p2") { Product = new Product("pr2") }.AddOrUpdateDb();
            Run();
        }

        /// <summary>
        /// Free style is the straight line, whose length is the root of the other two squared:
        /// sqrt(30.00² + 22.22²) = sqrt(900 + 493.7) ≈ 37.33. Horizontal takes the change in depth
        /// (about 0.76 m, 30 in.) and vertical the rise (about 0.56 m, 22 in.).
        /// </summary>
        [Theory]
        [InlineData(0, "37.33 in.")]
        [InlineData(1, "30.00 in.")]
        [InlineData(2, "22.22 in.")]
        public void InstantMeasureGivesTheDistanceOfTheTwoTappedPointsByType(int type, string inches)
        {
            // A wall 2.5 m ahead: the first tap meets the floor at (0, 0, 1.74), the second the wall at (0, 0.56, 2.5).
            new GameObject("Mesh Wall", typeof(MeshCollider)).GetComponent<MeshCollider>().sharedMesh = new Mesh { vertices = new[] { new Vector3(-5, 0, 2.5f), new Vector3(-5, 3, 2.5f), new Vector3(5, 3, 2.5f), new Vector3(5, 0, 2.5f) }, triangles = new[] { 0, 1, 2, 0, 2, 3 } };
            Sm.ChangeState(Sm.ARInstantMeasurementState);
            Run();
            // The dropdown order fixes the type argument: 0 is free style, 1 horizontal, 2
            // vertical.
            Assert.Equal(new[] { "FREE STYLE", "HORIZONTAL", "VERTICAL" }, Sm.CustomerViewsMeasurementAR_MeasuringDropdown.options.Select(o => o.text));
            Sm.CustomerViewsMeasurementAR_MeasuringDropdown.value = type;
            Tap(540, 400);
            Tap(540, 1000);
            var popup = Sm.CustomerViewsMeasurementAR_Popup_InstantMeasure;
            Assert.Equal((true, "Result", inches), (popup.gameObject.activeSelf, popup.Text_Title.text, popup.Text_Subtitle.text));
            var tapes = new[] { (Sm.CustomerViewsMeasurementAR_DistanceGrp_Yellow, Sm.CustomerViewsMeasurementAR_DistanceLabel_Yellow), (Sm.CustomerViewsMeasurementAR_DistanceGrp_Blue, Sm.CustomerViewsMeasurementAR_DistanceLabel_Blue) };
            // Exactly one tape group is left visible, and its label repeats the result with
            // "inch." in place of "in.".
            Assert.Equal(new[] { inches.Replace("in.", "inch.") }, tapes.Where(t => t.Item1.gameObject.activeSelf).Select(t => t.Item2.text));
        }

        [Fact]
        public void InstantMeasureAsksForAScanOnAMissRetryStartsOverAndExitGoesBack()
        {
            // The state before entering AR, which Dismiss must return to at the end.
            var home = Sm.GetCurrentState();
            Sm.ChangeState(Sm.ARInstantMeasurementState);
            Run();
            // With no wall in this test, y = 1500 aims at 1650, above the floor's limit, so
            // nothing is hit and the scan request opens. Single() below also requires exactly one
            // mesh.
            Tap(540, 1500);
            var mesh = Sm.ARManager.MeshManager.meshes.Single().GetComponent<MeshRenderer>();
            Assert.Equal((true, true), (Sm.Popup_ScanRequiredMessage.gameObject.activeSelf, mesh.enabled));
            // The prompt and the mesh are shown only for a while; no input is needed to hide them.
            Run(4f);
            Assert.Equal((false, false), (Sm.Popup_ScanRequiredMessage.gameObject.activeSelf, mesh.enabled));

            var popup = Sm.CustomerViewsMeasurementAR_Popup_InstantMeasure;
            Tap(540, 400);
            Tap(540, 700);
            // Confirm closes the result and turns the type dropdown back on, so the next pair of
            // taps starts a fresh measurement.
            Click(popup.Button_Confirm);
            Assert.Equal((false, true), (popup.gameObject.activeSelf, Sm.CustomerViewsMeasurementAR_Canvas_MeasuringDropdown.enabled));
            Tap(540, 400);
            Tap(540, 500);
            Assert.Equal("8.67 in.", popup.Text_Subtitle.text);
            // Dismiss leaves AR altogether and resets the session to Ready.
            Click(popup.Button_Dismiss);
            Assert.Equal((home, false, ARSessionState.Ready), (Sm.GetCurrentState(), Sm.CustomerViewsMeasurementAR_Canvas_MainPanel.gameObject.activeSelf, ARSession.state));
        }

        [Fact]
        public void ARWithoutCameraPermissionShowsThePermissionPopupAndCancelGoesBack()
        {
            var home = Sm.GetCurrentState();
            // The refusal is set before entering the state, so the check made on entering already
            // sees it.
            Permission.SetDeviceAnswer(Permission.Camera, false);
            Sm.ChangeState(Sm.ARInstantMeasurementState);
            Run();
            var popup = Sm.Popup_ConfirmationPopup_PermissionRequirement;
            Assert.StartsWith("QuaririaAR needs access to your camera", popup.Text_Title.text);
            Click(popup.Button_Dismiss);
            Assert.Equal(home, Sm.GetCurrentState());
        }

        [Fact]
        public void ScreenshotShareAddsASharedFileAndSaveExportsIt()
        {
            Sm.ChangeState(Sm.ARInstantMeasurementState);
            Run();
            var popup = Sm.Popup_Screenshot;
            Click(Sm.CustomerViewsMeasurementAR_Button_TakeScreenshot);
            Assert.Equal((true, false), (popup.gameObject.activeSelf, Sm.CustomerViewsMeasurementAR_Canvas_MainPanel.gameObject.activeSelf));
            popup.InputField_FileName.text = "Kitchen";
            // Share uploads the capture as one SharedFile record. The user cu owns it, the
            // associated user s1 is the collaborator, and the display name gets the .jpg
            // extension.
            Click(popup.Button_Share);
            var shared = ((JObject)Firestore["SharedFile"]).Properties().Single().Value;
            var file = shared["GenericFile"];
            Assert.Equal(("Kitchen.jpg", "cu", "s1"), ((string)file["FileDisplayName"], (string)shared["OwnerId"], (string)shared["CollaboratorId"]));
            // The stored copy lies under the company id, then the record's Id, then its FileName.
            Assert.True(File.Exists(Path.Combine(DataDirectory, "firebase", "storage", "c1", "SharedFiles", (string)file["Id"], (string)file["FileName"])));
            Assert.Equal(("Screenshot saved to your shared files", true, false), (Sm.Popup_SuccessMessagePopup.Text_Title.text, Sm.CustomerViewsMeasurementAR_Canvas_MainPanel.gameObject.activeSelf, AppManager.instance.LoadingScreen.activeSelf));

            Click(Sm.CustomerViewsMeasurementAR_Button_TakeScreenshot);
            popup.InputField_FileName.text = "Kitchen";
            // Save writes the capture under its display name to the exports folder instead of
            // sharing it.
            Click(popup.Button_Save);
            Assert.Equal((true, false), (File.Exists(Path.Combine(DataDirectory, "exports", "Kitchen.jpg")), AppManager.instance.LoadingScreen.activeSelf));
        }

        [Fact]
        public void ProjectMeasuringSavesConfirmedMeasurementsAndAPhotoThenCompletesTheProject()
        {
            SaveProject();
            Sm.ChangeState(Sm.ARMeasurementState, "p1");
            Run();
            Assert.Equal("Width", Sm.AR_Popup_MeasurementDescription.Text_Title.text);
            // Dismissing the Width description starts measuring it.
            Click(Sm.AR_Popup_MeasurementDescription.Button_Dismiss);
            var measurement = Sm.CustomerViewsMeasurementAR_Popup_Measurement;
            Tap(540, 400);
            Tap(540, 700);
            Assert.Equal(("Width", "31.90 in.", false), (measurement.Text_Title.text, measurement.Text_Subtitle.text, Sm.CustomerViewsMeasurementAR_DistanceGrp_Blue.gameObject.activeSelf));
            // Dismiss discards the 31.90 in. result; the next pair, 400 then 500, is the one
            // confirmed and saved as 8.67.
            Click(measurement.Button_Dismiss);
            Tap(540, 400);
            Tap(540, 500);
            Click(measurement.Button_Confirm);
            Assert.Equal((8.67f, true), ((float)Firestore["Project"]["p1"]["Measurements"][0]["Value"], (bool)Firestore["Project"]["p1"]["Measurements"][0]["IsMeasurementConfirmed"]));

            var question = Sm.Popup_ConfirmationPopup_Title;
            var name = Sm.Popup_ConfirmationPopup_TitleInput;
            Assert.Equal("Do you want to add an extra measurement?", question.Text_Title.text);
            Click(question.Button_Confirm);
            // Each refused name keeps the name popup open with an error: first an empty name, then
            // Width, which p1 already uses.
            foreach (var (refused, error) in new[] { ("", "You must enter a name for your measurement"), ("Width", "That measurement's name is already taken") })
            {
                name.InputField.text = refused;
                Click(name.Button_Confirm);
                Assert.Equal((error, true), (Sm.Popup_ErrorMessagePopup.Text_Title.text, name.gameObject.activeSelf));
            }
            name.InputField.text = "Height";
            Click(name.Button_Confirm);
            Tap(540, 400);
            Tap(540, 700);
            Click(measurement.Button_Confirm);
            // Height is measured with the 400/700 pair; dismissing the question then declines more
            // extras and moves on to the photo question.
            Click(question.Button_Dismiss);

            Assert.Equal("Do you want to take a photo?", question.Text_Title.text);
            Click(question.Button_Confirm);
            Assert.True(Sm.CustomerViewsMeasurementAR_Canvas_Panel_PhotoButton.enabled);
            Click(Sm.CustomerViewsMeasurementAR_Button_PhotoButton);
            var preview = Sm.CustomerViewsMeasurementAR_Popup_ScreenshotPreview;
            var photo = Sm.CustomerViewsMeasurementAR_Canvas_Panel_ScreenshotPreview.GetComponentInChildren<RawImage>().texture;
            // The photo has the screen's size, 1080 by 1920 here, since the capture is a blank
            // picture of that size.
            Assert.Equal((true, 1080, 1920), (preview.gameObject.activeSelf, photo.width, photo.height));
            Click(preview.Button_Confirm);
            // After a confirmed photo the same question returns, so more photos can be taken;
            // dismissing it ends the measuring.
            Assert.Equal("Do you want to take a photo?", question.Text_Title.text);
            Click(question.Button_Dismiss);

            var project = Firestore["Project"]["p1"];
            Assert.Equal(("Complete", "Width Height", "ProjectPhoto0.png"), ((string)project["Status"], string.Join(" ", project["Measurements"].Select(m => (string)m["Name"])), (string)project["Photos"].Single()["FileDisplayName"]));
            Assert.Equal((Sm.customerProjectOverviewNewState, "p1"), (Sm.GetCurrentState(), Sm.customerProjectOverviewNewState.parameters.Single()));
        }

        [Fact]
        public void AMeasurementThatCannotBeSavedIsOfferedForConfirmationAgain()
        {
            SaveProject();
            Sm.ChangeState(Sm.ARMeasurementState, "p1");
            Run();
            Click(Sm.AR_Popup_MeasurementDescription.Button_Dismiss);
            Tap(540, 400);
            Tap(540, 700);
            // The store's file is kept as text so it can be put back after the failing save.
            string saved = File.ReadAllText(FirestoreFile);
            // A lone "{" is not valid JSON, so the save made by Confirm fails.
            File.WriteAllText(FirestoreFile, "{");
            var measurement = Sm.CustomerViewsMeasurementAR_Popup_Measurement;
            Click(measurement.Button_Confirm);
            // A failed save leaves the Width popup open for another Confirm and does not go on to
            // the extra-measurement question.
            Assert.Equal((true, "Width", false), (measurement.gameObject.activeSelf, measurement.Text_Title.text, Sm.Popup_ConfirmationPopup_Title.gameObject.activeSelf));
            File.WriteAllText(FirestoreFile, saved);
            Click(measurement.Button_Confirm);
            Assert.Equal((31.9f, true), ((float)Firestore["Project"]["p1"]["Measurements"][0]["Value"], (bool)Firestore["Project"]["p1"]["Measurements"][0]["IsMeasurementConfirmed"]));
        }

        [Fact]
        public void MeasuringAMeasuredProjectAgainAsksForExtrasAndKeepsItsMeasurements()
        {
            // Width already holds a confirmed 20, so no description popup opens; as a salesperson
            // the user ends on the salesperson overview.
            SaveProject(new ProjectMeasurement("Width", 20, true) { IsMeasured = true, IsMeasurementConfirmed = true });
            Sm.AuthManager.User.UserType = User.UserTypes.Salesperson;
            Sm.ChangeState(Sm.ARMeasurementState, "p1");
            Run();
            var question = Sm.Popup_ConfirmationPopup_Title;
            Assert.Equal(("Do you want to add an extra measurement?", false), (question.Text_Title.text, Sm.AR_Popup_MeasurementDescription.gameObject.activeSelf));
            // The first Dismiss declines extras and the second declines the photo; the stored
            // Width is left untouched.
            Click(question.Button_Dismiss);
            Click(question.Button_Dismiss);
            var measurements = Firestore["Project"]["p1"]["Measurements"];
            Assert.Equal(("Width", 20f), ((string)measurements.Single()["Name"], (float)measurements.Single()["Value"]));
            Assert.Equal(Sm.salespersonProjectOverviewNewState, Sm.GetCurrentState());
        }

        [Fact]
        public void ProjectMeasuringRefusesAMissingOrNonStringIdAndLeavesAProductWithoutRequiredMeasurements()
        {
            SaveProject();
            var home = Sm.GetCurrentState();
            // Neither a missing parameter nor an int id is taken; the state stays at home even
            // before Run.
            Sm.ChangeState(Sm.ARMeasurementState);
            Sm.ChangeState(Sm.ARMeasurementState, 5);
            Assert.Equal(home, Sm.GetCurrentState());
            // p2 is a string id and is opened, but its product requires no measurements, so the
            // error is shown and the state ends at home.
            Sm.ChangeState(Sm.ARMeasurementState, "p2");
            Run();
            Assert.Equal((home, "The product you've selected requires at least 1 required measurement. Please contact your company's representative."), (Sm.GetCurrentState(), Sm.Popup_ErrorMessagePopup.Text_Title.text));
        }
    }
}
