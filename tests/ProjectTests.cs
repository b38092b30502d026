/*
 * Tests Project's quote, edit, delete and visualize flows in a loaded mobile scene, where the
 * signed-in customer cu has salesperson s1. Signing-document state is faked by writing a JSON
 * file, and an optional PDF, into DataDirectory. Results are read back from the Firestore
 * collections, the storage folder, the web view mock and the popups. Each flow is started, then
 * Run is called so its coroutines finish before the asserts.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using App;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Vuplex.WebView;
using Xunit;

namespace Tests
{
    public class ProjectTests : Scene
    {
        /// <summary>
        /// A new project per test with the document id d1, which the Document helper writes.
        /// </summary>
        private readonly Project _project = new Project("p1") { Name = "Kitchen", CompanyId = "c1", CustomerId = "cu", QuoteDocumentId = "d1" };

        public ProjectTests()
        {
            LoadMobile();
            // AssociatedUserId s1 is the salesperson id that the quote-request activities below
            // are expected to carry.
            Sm.AuthManager.SetUser(new User("cu") { FirstName = "Ann", Email = "cu@x.y", CompanyId = "c1", AssociatedUserId = "s1" });
        }

        /// <summary>
        /// Finds the first object with a CanvasWebViewPrefab and casts its WebView to MockWebView,
        /// so tests can read its Url and scripts and post messages into it.
        /// </summary>
        private static MockWebView Web => (MockWebView)Engine.AllObjects.Select(o => o.GetComponent<CanvasWebViewPrefab>()).First(w => w != null).WebView;

        /// <summary>The BoldSign document d1, with the pending signers s@x.y and cu@x.y, and its file if given.</summary>
        private void Document(string status, byte[] file = null)
        {
            // The JSON keys the document by d1 and gives it the requested status and both signers
            // as Pending.
            File.WriteAllText(Path.Combine(DataDirectory, "boldsign.json"), $"{{\"d1\": {{\"Status\": \"{status}\", \"Signers\": {{\"s@x.y\": \"Pending\", \"cu@x.y\": \"Pending\"}}}}}}");
            // The folder is created even when no file is written, so the document folder always
            // exists.
            Directory.CreateDirectory(Path.Combine(DataDirectory, "boldsign"));
            if (file != null) File.WriteAllBytes(Path.Combine(DataDirectory, "boldsign", "d1.pdf"), file);
        }

        [Fact]
        public void RequestQuoteSavesTheRequestAndTellsTheSalespersonOnConfirmOnly()
        {
            // Setting the flag first shows that dismissing keeps it true, while confirming resets
            // it to false.
            _project.ProjectRequest_IsMessageSent = true;
            _project.RequestQuote(Sm);
            Sm.Popup_ConfirmationPopup_TitleSubtitle.Button_Dismiss.onClick.Invoke();
            Run();
            // Dismissing leaves the project as Draft and writes nothing, so the Firestore count is
            // 0.
            Assert.Equal((ProjectStatus.Draft, true, 0), (_project.Status, _project.ProjectRequest_IsMessageSent, Firestore.Count));

            // Captured before confirming, so the activity's ScheduledDateTime must fall between
            // this and the time after Run.
            var requestedAt = System.DateTime.UtcNow;
            _project.RequestQuote(Sm);
            Sm.Popup_ConfirmationPopup_TitleSubtitle.Button_Confirm.onClick.Invoke();
            Run();
            var saved = Firestore["Project"]["p1"];
            Assert.Equal(("QuoteRequested", "cu", false), ((string)saved["Status"], (string)saved["CurrentRequesterId"], (bool)saved["ProjectRequest_IsMessageSent"]));
            var activity = ((JObject)Firestore["Activity"]).Properties().Single().Value;
            Assert.Equal(("QUOTE_REQUEST", "s1", "cu", "p1", "c1"), ((string)activity["Type"], (string)activity["SalespersonId"], (string)activity["CustomerId"], (string)activity["ProjectId"], (string)activity["CompanyId"]));
            Assert.InRange((System.DateTime)activity["ScheduledDateTime"], requestedAt, System.DateTime.UtcNow);
            // After confirming, the app is back on the customer projects state and the loading
            // screen is hidden.
            Assert.Equal((Sm.customerProjectsState, false), (Sm.GetCurrentState(), AppManager.instance.LoadingScreen.activeSelf));
        }

        [Fact]
        public void SignQuoteOpensTheSigningPageOnTheLinkOfAnUnsignedQuote()
        {
            Document("InProgress");
            _project.SignQuote(Sm);
            Run();
            // For an unsigned quote the web view opens the local signing page and the home canvas
            // is disabled while it is shown.
            Assert.Equal((true, "streaming-assets://Html/EmbeddedSignatureHtmlNative.html", false, false), (Sm.WebViewManager.isShown, Web.Url, Sm.homeState_Canvas.enabled, AppManager.instance.LoadingScreen.activeSelf));
            // The page gets exactly one script holding the signing URL, with the document id and
            // the signer's email, where @ is encoded as %40.
            Assert.Equal("setTargetUrl('http://127.0.0.1/boldsign/document/sign?documentId=d1&signerEmail=cu%40x.y');", Web.ExecutedScripts.Single());

            Sm.WebViewManager.HideBrowser();
            // Hiding the browser re-enables the home canvas and runs no further script.
            Assert.Equal((false, true, 1), (Sm.WebViewManager.isShown, Sm.homeState_Canvas.enabled, Web.ExecutedScripts.Count));
        }

        [Fact]
        public void SignQuoteOfAUserWhoIsNoPendingSignerShowsTheFailure()
        {
            Document("InProgress");
            Sm.AuthManager.User.Email = "ada@x.y";
            _project.SignQuote(Sm);
            Run();
            Assert.Equal(("ada@x.y is not a pending signer of document d1", false, false), (Shown(Sm.Popup_ErrorMessagePopup), Sm.WebViewManager.isShown, AppManager.instance.LoadingScreen.activeSelf));
        }

        [Theory]
        [InlineData("Completed", "The quote is already signed")]
        [InlineData("Declined", "The quote signature was declined")]
        [InlineData("Expired", "The quote signature has expired")]
        [InlineData("Revoked", "The quote signature was revoked")]
        [InlineData(null, "Could not find the Quote")]
        public void SignQuoteOfAClosedQuoteOrNoDocumentShowsWhy(string status, string message)
        {
            // A null status clears QuoteDocumentId and writes no document, which gives the "Could
            // not find" case.
            if (status == null) _project.QuoteDocumentId = null;
            else Document(status);
            _project.SignQuote(Sm);
            Run();
            Assert.Equal((message, false, false), (Shown(Sm.Popup_ErrorMessagePopup), Sm.WebViewManager.isShown, AppManager.instance.LoadingScreen.activeSelf));
        }

        [Fact]
        public void SigningPageMessagesCompleteTheProjectOrCloseTheBrowser()
        {
            Document("InProgress");
            int signed = 0;
            void Post(string message)
            {
                // Opens the signing page only when it is closed, so a message that keeps the page
                // open is followed by the next message in the same page.
                if (!Sm.WebViewManager.isShown) Player.SceneSetup.SignQuote(Sm, _project, () => signed++);
                Run();
                Web.PostMessage(message);
                Run();
            }

            // A bare string that is not JSON changes nothing: the page stays open and the project
            // stays Draft.
            Post("onDocumentSigned");
            Assert.Equal((true, ProjectStatus.Draft), (Sm.WebViewManager.isShown, _project.Status));
            Post("{\"action\":\"back\"}");
            Assert.False(Sm.WebViewManager.isShown);
            Post("{\"action\":\"onDocumentSigningFailed\"}");
            Assert.Equal((false, "An error occured while signing your quote"), (Sm.WebViewManager.isShown, Shown(Sm.Popup_ErrorMessagePopup)));

            // Only the JSON onDocumentSigned action runs the callback once, closes the page and
            // saves the status Complete.
            Post("{\"action\":\"onDocumentSigned\"}");
            Assert.Equal((false, "Successfully signed quote!", 1, "Complete"), (Sm.WebViewManager.isShown, Shown(Sm.Popup_SuccessMessagePopup), signed, (string)Firestore["Project"]["p1"]["Status"]));

            // A decline writes a QUOTE_REQUEST activity for s1 and shows a success message, but
            // signed stays 1 because the callback is not run.
            Post("{\"action\":\"onDocumentDeclined\"}");
            var activity = ((JObject)Firestore["Activity"]).Properties().Single().Value;
            Assert.Equal(("QUOTE_REQUEST", "p1", "s1"), ((string)activity["Type"], (string)activity["ProjectId"], (string)activity["SalespersonId"]));
            Assert.Equal((false, "You've succesfully declined the quote signature", 1), (Sm.WebViewManager.isShown, Shown(Sm.Popup_SuccessMessagePopup), signed));
        }

        [Fact]
        public void ViewQuoteShowsTheDownloadedQuoteOrThatItIsMissing()
        {
            // Without a document the viewer is never opened and only the missing-file error is
            // shown.
            _project.ViewQuote(Sm);
            Run();
            Assert.Equal(("Could not view quote. File is missing.", false), (Shown(Sm.Popup_ErrorMessagePopup), AppManager.instance.LoadingScreen.activeSelf));

            // The ASCII sample declares /Count 2 and holds two /Page objects, one with no space
            // after /Type; the viewer is expected to report 2 pages.
            Document("Completed", Encoding.ASCII.GetBytes("%PDF-1.4 1 0 obj << /Type /Pages /Count 2 >> 2 0 obj << /Type /Page >> 3 0 obj << /Type/Page >>"));
            _project.ViewQuote(Sm, "s@x.y");
            Run();
            var viewer = Sm.Popup_ViewerPdf;
            Assert.Equal((true, "Project Kitchen Quote", "2 pages", false), (viewer.gameObject.activeSelf, viewer.Text_Title.text, viewer.Text_Pages.text, AppManager.instance.LoadingScreen.activeSelf));
        }

        [Fact]
        public void AddQuoteStoresTheFileAndItsRecordAndPointsTheProjectAtIt()
        {
            var failures = new List<string>();
            // Both failures are reported without Run: a null file fails first, and a file with no
            // document id (the last argument left out) fails next.
            _project.AddQuote(null, "quote.pdf", "s@x.y", "s1", Sm, null, failures.Add, "d2");
            _project.AddQuote(new byte[] { 1 }, "quote.pdf", "s@x.y", "s1", Sm, null, failures.Add);
            Assert.Equal(new[] { "Could not upload quote. File is missing.", "Could not upload quote. BoldSign document ID is missing." }, failures);

            bool added = false;
            _project.AddQuote(new byte[] { 1, 2 }, "quote.pdf", "s@x.y", "s1", Sm, () => added = true, failures.Add, "d2");
            Run();
            // The project's QuoteSharedFileId is what points at the new SharedFile record.
            var file = Firestore["SharedFile"][_project.QuoteSharedFileId];
            // The customer cu is stored as owner and s1, passed as the fifth argument, as
            // collaborator.
            Assert.Equal((true, "p1", "cu", "s1", "quote.pdf"), (added, (string)file["ProjectId"], (string)file["OwnerId"], (string)file["CollaboratorId"], (string)file["GenericFile"]["FileDisplayName"]));
            var project = Firestore["Project"]["p1"];
            Assert.Equal(("Complete", "d2", "s@x.y", _project.QuoteSharedFileId), ((string)project["Status"], (string)project["QuoteDocumentId"], (string)project["QuoteOnBehalfOfEmail"], (string)project["QuoteSharedFileId"]));
            // The storage folder holds exactly one file, and its bytes are the quote's bytes.
            Assert.Equal(new byte[] { 1, 2 }, File.ReadAllBytes(Directory.GetFiles(Path.Combine(DataDirectory, "firebase", "storage"), "*", SearchOption.AllDirectories).Single()));
        }

        [Fact]
        public void DeleteEditAndVisualizeGoToTheirScreensWithTheIdsTheyPick()
        {
            // The project is saved first so the delete has a stored record to remove.
            Sm.StartCoroutine(_project.AddOrUpdateDbWithTask());
            Run();
            _project.Delete(Sm);
            Sm.Popup_ConfirmationPopup_TitleSubtitle.Button_Dismiss.onClick.Invoke();
            Run();
            // After the popup's dismiss button is pressed, the Project collection is empty and the
            // app is on the customer projects state.
            Assert.Equal((0, Sm.customerProjectsState), (((JObject)Firestore["Project"]).Count, Sm.GetCurrentState()));

            _project.Edit(Sm);
            // Edit passes only the project id to the measurement state.
            Assert.Equal((Sm.ARMeasurementState, "p1"), (Sm.GetCurrentState(), Sm.ARMeasurementState.parameters.Single()));

            // Only m1 has a FileName; m2 has none.
            _project.Product = new Product("pr") { Models = { new ProductModel { Id = "m1", FileName = "m1.glb" }, new ProductModel { Id = "m2" } } };
            object[] Visualized(string preferred, string selected)
            {
                _project.PreferredModel = new ProductModel { Id = preferred };
                _project.Visualize(Sm, selected);
                return Sm.aRProjectVisualizationState.parameters;
            }
            // A preferred m1 is used when nothing is selected, a selected m2 overrides it, and
            // preferring m2, which has no file name, gives an empty model id.
            Assert.Equal(new object[] { "p1", "m1" }, Visualized("m1", null));
            Assert.Equal(new object[] { "p1", "m2" }, Visualized("m1", "m2"));
            Assert.Equal(new object[] { "p1", "" }, Visualized("m2", null));
        }

        [Fact]
        public void SharedFilesListShowsEachFileAndDeletesOne()
        {
            var list = Engine.LoadScene<SharedFilesScrollerController>(typeof(SharedFilesScrollerController))[0];
            // Both records are queued and saved by the single Run at 410.
            SharedFile Stored(string name, SharedFile.BoldSignStatus status)
            {
                var file = new SharedFile(new GenericFile("c1", name, null), "cu", "s1", "c1", "p1") { Status = status };
                Sm.StartCoroutine(file.AddOrUpdateDbWithTask());
                return file;
            }
            var plan = Stored("plan.pdf", SharedFile.BoldSignStatus.None);
            var quote = Stored("quote.pdf", SharedFile.BoldSignStatus.InProgress);
            Run();
            int reloads = 0;
            list.SetList(new List<SharedFile> { plan, quote }, _project, () => reloads++);
            var cells = list.scroller.ActiveCellViews.Cast<SharedFilesCellView>().ToList();
            // Only the InProgress quote shows its status label, and its cell is 285 high against
            // 180 for the plain file.
            Assert.Equal(new[] { ("plan.pdf", false, 180f), ("quote.pdf", true, 285f) }, cells.Select(c => (c.Text_FileName.text, c.Text_Status.gameObject.activeSelf, ((RectTransform)c.transform).sizeDelta.y)));

            cells[0].Toggle_DotMenu.isOn = true;
            cells[1].Toggle_DotMenu.isOn = true;
            // Opening the second menu closes the first, and vertical scrolling is off while a menu
            // is open.
            Assert.Equal((false, true, false), (cells[0].DotMenuPanel.activeSelf, cells[1].DotMenuPanel.activeSelf, list.scroller.ScrollRect.vertical));
            cells[1].Button_Delete.onClick.Invoke();
            Run();
            // Deleting calls the reload callback once, leaves one cell, and turns scrolling back
            // on.
            Assert.Equal((1, 1, true), (reloads, list.GetNumberOfCells(), list.scroller.ScrollRect.vertical));
            // Only the plan's record is left in the SharedFile collection.
            Assert.Equal(plan.Id, ((JObject)Firestore["SharedFile"]).Properties().Single().Name);
        }
    }
}
