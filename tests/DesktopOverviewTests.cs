/*
 * Drives the desktop project overview state against a fully prepared data directory. Start writes
 * the auth, preferences, signing and Firestore files, builds the desktop scene, and leaves the
 * remembered admin signed in. Enter switches to the overview with a project id and an optional tab
 * index, then runs long enough for its loads. Click and Answer do the same for buttons and the
 * title input popup. Tests assert labels, counters, canvas group alphas, banners and scroller
 * rows, then read Firestore and the signing file to confirm what each action saved.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using App;
using Desktop;
using EnhancedUI.EnhancedScroller;
using Newtonsoft.Json.Linq;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class DesktopOverviewTests : Scene
    {
        /// <summary>
        /// Built anew by Start in every test, so Start must run before any other helper.
        /// </summary>
        private DesktopStateMachine Dsm;

        /// <summary>The remembered admin a1 (ada@acme.com) and s1; p1 of both, with a quote requested, a file that
        /// waits for a1's signature (BoldSign d1), an archived file and the request's activity; archived p2 of a1;
        /// p3 of s1 only; p4 of a1, editable.</summary>
        private void Start()
        {
            Write("firebase/auth.json", new { Accounts = new[] { new { Uid = "a1", Email = "ada@acme.com", Password = "secret", Verified = true } }, SignedIn = "a1" });
            Write("playerprefs.json", new { RememberUserCredentials = 1 });
            // The signing document behind the pending shared file, with the admin's signature
            // still pending; archiving the project must turn it to Revoked.
            Write("boldsign.json", new { d1 = new { Status = "InProgress", Signers = new Dictionary<string, string> { ["ada@acme.com"] = "Pending" } } });
            Write("firebase/firestore.json", new
            {
                User = new
                {
                    a1 = new { Email = "ada@acme.com", FirstName = "Ada", UserType = "Salesperson", UserRole = "Admin", CompanyId = "c1" },
                    s1 = new { Email = "sam@acme.com", FirstName = "Sam", LastName = "Seller", UserType = "Salesperson", CompanyId = "c1" }
                },
                Project = new
                {
                    p1 = new { Name = "Kitchen", CompanyId = "c1", Contributors = new[] { "a1", "s1" }, Status = "QuoteRequested", CurrentRequesterId = "s1", Product = new { Name = "Cabinet" }, Measurements = new[] { new { Name = "Width", Value = 31.5 } } },
                    p2 = new { Name = "Garage", CompanyId = "c1", Contributors = new[] { "a1" }, IsArchived = true },
                    p3 = new { Name = "Attic", CompanyId = "c1", Contributors = new[] { "s1" } },
                    p4 = new { Name = "Bath", CompanyId = "c1", Contributors = new[] { "a1" }, Measurements = new[] { new { Name = "Width" } } }
                },
                SharedFile = new
                {
                    f1 = new { ProjectId = "p1", CompanyId = "c1", GenericFile = new { FileName = "x.pdf", FileDisplayName = "Quote.pdf" }, Status = "InProgress", BoldSignDocumentId = "d1", SignatureRequesterEmail = "sam@acme.com", Signers = new Dictionary<string, string> { ["ada@acme.com"] = "Pending" } },
                    f2 = new { ProjectId = "p1", CompanyId = "c1", GenericFile = new { FileName = "y.pdf", FileDisplayName = "Old.pdf" }, IsArchived = true }
                },
                Activity = new { r1 = new { Name = "Quote", Type = "QUOTE_REQUEST", ProjectId = "p1", SalespersonId = "a1", ScheduledDateTime = "2030-01-02T10:00:00Z" } }
            });
            // Built only after every file is written, because the scene reads them while it loads;
            // Run then lets sign-in and the first state settle.
            Dsm = Player.SceneSetup.Desktop(DataDirectory);
            Run();
        }

        /// <summary>
        /// The parameters reach the state unchanged: a project id and optionally a tab index, where
        /// 1 selects the shared files tab in the first test. The fixed 0.3 seconds gives the
        /// overview's loads time to finish before asserting.
        /// </summary>
        private void Enter(params object[] parameters)
        {
            Dsm.ChangeState(Dsm.projectOverviewState, parameters);
            Run(0.3f);
        }

        /// <summary>Clicks and lets the overview's reloads settle.</summary>
        private static new void Click(Button button)
        {
            // Because of new, every call to Click in this class gets the same fixed wait after the
            // click.
            button.onClick.Invoke();
            Run(0.3f);
        }

        /// <summary>
        /// Reads the visible text of each active row. Shared-file rows give their file name, and
        /// every other row is cast to a project overview row, so a row of any other type would
        /// throw.
        /// </summary>
        private static IEnumerable<string> Names(EnhancedScroller scroller) => scroller.ActiveCellViews.Select(c => c is SharedFilesCellView f ? f.Text_FileName.text : ((ProjectOverviewCellView)c).Text_Name.text);

        /// <summary>Types into the open input popup and confirms.</summary>
        private void Answer(string text)
        {
            // Fails at once if the popup is not open, so a step that failed to open it is caught
            // here rather than by a later label check.
            Assert.True(Dsm.Popup_ConfirmationPopup_TitleInput.gameObject.activeSelf);
            Dsm.Popup_ConfirmationPopup_TitleInput.InputField.text = text;
            Click(Dsm.Popup_ConfirmationPopup_TitleInput.Button_Confirm);
        }

        [Fact]
        public void EnteringShowsTheProjectAndEachTabItsListAndTheActionEntersQuoting()
        {
            Start();
            // An unknown id must send the user back to the salesperson home state with an error
            // popup.
            Enter("none");
            Assert.Equal((Dsm.salespersonHomeState, "Could not find the specified project"), (Dsm.GetCurrentState(), Shown(Dsm.Popup_ErrorMessagePopup)));
            Enter("p1");
            // One measurement and two contributors, and one file because the archived file is not
            // counted.
            Assert.Equal(("Kitchen", "Cabinet", "1", "2", "1"), (Dsm.ProjectOverviewProjectNameLabel.text, Dsm.ProjectOverviewProjectProductCategoryNameLabel.text, Dsm.ProjectOverviewMeasurementsCounter.text, Dsm.ProjectOverviewContributorsCounter.text, Dsm.ProjectOverviewFilesCounter.text));
            Assert.Equal(new[] { "Width" }, Names(Dsm.ProjectMeasurements_ScrollerController.scroller));
            // The photos counter's parent is hidden while the project has no photos.
            Assert.Equal((1f, false), (Dsm.ProjectOverviewMainCanvasGroup.alpha, Dsm.ProjectOverviewPhotosCounter.transform.parent.gameObject.activeSelf));
            // Switching tabs sets the measurement group's alpha to 0 and the contributor group's
            // to 1. Contributor names join first and last name, and a contributor with only a
            // first name shows just that.
            Dsm.ProjectOverviewContributorsToggle.isOn = true;
            Run(0.3f);
            Assert.Equal((0f, 1f), (Dsm.ProjectOverviewMeasurementCanvasGroup.alpha, Dsm.ProjectOverviewContributorsCanvasGroup.alpha));
            Assert.Equal(new[] { "Ada", "Sam Seller" }, Names(Dsm.ProjectContributors_ScrollerController.scroller));
            // Only the non-archived shared file is listed.
            Assert.Equal(new[] { "Quote.pdf" }, Names(Dsm.ProjectSharedFiles_ScrollerController.scroller));

            // Tab index 1 opens the shared files tab directly, and the loading screen must be
            // hidden once the overview has entered.
            Enter("p1", 1);
            Assert.Equal((true, 1f, 0f, false), (Dsm.ProjectOverviewFilesSharedToggle.isOn, Dsm.ProjectOverviewSharedFilesCanvasGroup.alpha, Dsm.ProjectOverviewMeasurementCanvasGroup.alpha, Dsm.AppManager.LoadingScreen.activeSelf));
            // The requested quote makes the action read Process Quote. Clicking it must enter the
            // quoting state with the project id as its only parameter.
            Assert.Equal("Process Quote", Dsm.ProjectOverviewActionLabel.text);
            Click(Dsm.ProjectActionButton);
            Assert.Equal((Dsm.salespersonProcessQuotingState, "p1", false), (Dsm.GetCurrentState(), Dsm.salespersonProcessQuotingState.parameters.Single(), Dsm.AppManager.LoadingScreen.activeSelf));
        }

        [Fact]
        public void BannersTellReadOnlyArchivedAndSignatureWaiting()
        {
            Start();
            // Reduces the banners to the yellow title, the word green, or null when neither panel
            // shows; yellow is checked first.
            string Banner() => Dsm.YellowInfoPanel.gameObject.activeSelf ? Dsm.YellowInfoTitleLabel.text : Dsm.GreenInfoPanel.gameObject.activeSelf ? "green" : null;
            // A project the signed-in user does not contribute to is read-only: rename is disabled
            // and there is no action button.
            Enter("p3");
            Assert.Equal(("Project is in read-only mode for you", false, false), (Banner(), Dsm.ProjectRenameButton.interactable, Dsm.ProjectActionButton.gameObject.activeSelf));
            // An archived project shows restore and hides archive.
            Enter("p2");
            Assert.Equal(("This project is archived", true, false), (Banner(), Dsm.ProjectRestoreButton.gameObject.activeSelf, Dsm.ProjectArchiveButton.gameObject.activeSelf));
            // The file awaiting the signed-in user's signature brings the green banner, and the
            // action button stays visible.
            Enter("p1");
            Assert.Equal(("green", true), (Banner(), Dsm.ProjectActionButton.gameObject.activeSelf));
            // An editable project of the user with nothing pending shows no banner.
            Enter("p4");
            Assert.Null(Banner());
        }

        [Fact]
        public void RenameArchiveAndRestoreSaveAndReload()
        {
            Start();
            Enter("p1");
            Click(Dsm.ProjectRenameButton);
            // A name of only whitespace is rejected with an error, and the input keeps the current
            // name for the next try.
            Answer(" ");
            Assert.Equal(("The name can't be empty", "Kitchen"), (Shown(Dsm.Popup_ErrorMessagePopup), Dsm.Popup_ConfirmationPopup_TitleInput.InputField.text));
            Answer("Big kitchen");
            // The new name must appear on the label and be saved to the store.
            Assert.Equal(("Big kitchen", "Big kitchen"), (Dsm.ProjectOverviewProjectNameLabel.text, (string)Firestore["Project"]["p1"]["Name"]));

            Click(Dsm.ProjectArchiveButton);
            // Archiving is confirmed in the reverted-colors popup. It records who archived the
            // project, clears the sub status and current requester, revokes the pending signature
            // with a fixed message, and completes the project's activity.
            Click(Dsm.Popup_ConfirmationPopup_Title_ColorsReverted.Button_Confirm);
            var project = Firestore["Project"]["p1"];
            Assert.Equal((true, "a1", "None", ""), ((bool)project["IsArchived"], (string)project["ArchivedById"], (string)project["SubStatus"], (string)project["CurrentRequesterId"]));
            var document = JObject.Parse(File.ReadAllText(Path.Combine(DataDirectory, "boldsign.json")))["d1"];
            Assert.Equal(("Revoked", "Project is Archived", true), ((string)document["Status"], (string)document["RevokeMessage"], (bool)Firestore["Activity"]["r1"]["IsCompleted"]));
            Assert.Equal(("This project is archived", true, false), (Dsm.YellowInfoTitleLabel.text, Dsm.ProjectRestoreButton.gameObject.activeSelf, Dsm.ProjectActionButton.gameObject.activeSelf));

            // Restoring is confirmed in the plain title popup. It clears ArchivedById, brings back
            // the archive button, and shows a success popup.
            Click(Dsm.ProjectRestoreButton);
            Click(Dsm.Popup_ConfirmationPopup_Title.Button_Confirm);
            Assert.Equal((false, "", true), ((bool)Firestore["Project"]["p1"]["IsArchived"], (string)Firestore["Project"]["p1"]["ArchivedById"], Dsm.ProjectArchiveButton.gameObject.activeSelf));
            Assert.StartsWith("<b>This project has been restored.</b>", Shown(Dsm.Popup_SuccessMessagePopup));
        }

        [Fact]
        public void AddingAMeasurementAPhotoAndAFileSavesAndListsThem()
        {
            Start();
            Enter("p4");
            // Names are checked for empty and for duplicates among the project's existing
            // measurements before saving, so only Depth is appended after Width.
            Click(Dsm.ProjectMeasurements_Button_AddMeasurement);
            Answer("");
            Assert.Equal("You must enter a name for your measurement", Shown(Dsm.Popup_ErrorMessagePopup));
            Answer("Width");
            Assert.Equal("That measurement's name is already taken", Shown(Dsm.Popup_ErrorMessagePopup));
            Answer("Depth");
            Assert.Equal(new[] { "Width", "Depth" }, Names(Dsm.ProjectMeasurements_ScrollerController.scroller));
            Assert.Equal("Depth", (string)Firestore["Project"]["p4"]["Measurements"][1]["Name"]);

            // Writes the bytes to a file in the data directory and returns its path for the file
            // pickers.
            string file(string name, byte[] bytes)
            {
                File.WriteAllBytes(Path.Combine(DataDirectory, name), bytes);
                return Path.Combine(DataDirectory, name);
            }
            // Picking a photo saves a record on the project with its display name and uploader.
            // The file is stored under the company's ProjectPhotos folder by photo id and stored
            // file name, with 0.5 seconds allowed for the upload.
            Dsm.ProjectPhotos_FilePicker.OnFilePicked(file("room.png", new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 0, 4, 0, 0, 0, 3 }));
            Run(0.5f);
            var photo = Firestore["Project"]["p4"]["Photos"].Single();
            Assert.Equal(("room.png", "a1"), ((string)photo["FileDisplayName"], (string)photo["UserId"]));
            Assert.True(File.Exists(Path.Combine(DataDirectory, "firebase", "storage", "c1", "ProjectPhotos", (string)photo["Id"], (string)photo["FileName"])));
            Assert.Equal(("room.png", "1", false), (Names(Dsm.ProjectPhotos_ScrollerController.scroller).Single(), Dsm.ProjectOverviewPhotosCounter.text, Dsm.ProjectPhotos_NoPhotosPanel.activeSelf));

            // A shared file becomes its own SharedFile document linked to the project and owned by
            // the user. Its bytes are stored under SharedFiles by the generic file's id.
            Dsm.ProjectSharedFiles_FilePicker.OnFilePicked(file("Notes.txt", new byte[] { 1, 2, 3 }));
            Run(0.3f);
            // Found by project id because the store also holds the two prepared files of p1.
            var shared = ((JObject)Firestore["SharedFile"]).Properties().Single(p => (string)p.Value["ProjectId"] == "p4").Value;
            Assert.Equal(("Notes.txt", "a1", "c1"), ((string)shared["GenericFile"]["FileDisplayName"], (string)shared["OwnerId"], (string)shared["CompanyId"]));
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(DataDirectory, "firebase", "storage", "c1", "SharedFiles", (string)shared["GenericFile"]["Id"], (string)shared["GenericFile"]["FileName"])));
            Assert.Equal(("Notes.txt", "1"), (Names(Dsm.ProjectSharedFiles_ScrollerController.scroller).Single(), Dsm.ProjectOverviewFilesCounter.text));
        }
    }
}
