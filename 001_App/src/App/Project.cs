/*
 * Firestore-mapped record of a customer project (measurements, photos, chosen product and model,
 * status, and the quote's file and BoldSign ids) together with the UI flows that change it.
 * Requesting a quote asks the user to confirm, sets Status to QuoteRequested so IsEditable turns
 * false, saves, and then writes an Activity. Adding a quote uploads the bytes to storage, saves a
 * SharedFile, then points the project at it and saves again. Signing checks the BoldSign document
 * status and opens an embedded signing page in the web view, whose messages come back through
 * HandleInAppBrowserSignedQuoteCallback. Photo uploads keep their pending photo and callbacks in
 * instance fields that AddPhoto sets and the upload handlers read.
 */
using BoldSign.Model;
using Cysharp.Threading.Tasks;
using Firebase.Firestore;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using Aldalix;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace App
{
    /// <summary>
    /// The Firestore SDK maps each property marked FirestoreProperty to and from a document field;
    /// IsEditable and the photo-upload fields further down carry no attribute, so they exist in
    /// memory only.
    /// </summary>
    [FirestoreData]
    public class Project : FirestoreCollection
    {
        [FirestoreProperty]
        public string CustomerId { get; set; } = string.Empty;

        [FirestoreProperty]
        public string CreatorId { get; set; } = string.Empty;

        [FirestoreProperty]
        public string CurrentRequesterId { get; set; } = string.Empty;

        [FirestoreProperty]
        public List<string> Contributors { get; set; } = new List<string>();

        [FirestoreProperty]
        public List<ProjectMeasurement> Measurements { get; set; } = new List<ProjectMeasurement>();

        [FirestoreProperty]
        public List<ProjectPhoto> Photos { get; set; } = new List<ProjectPhoto>();

        /// <summary>
        /// Converted through FirestoreEnumNameConverter rather than stored directly; a project
        /// built in code starts at RequestQuote.
        /// </summary>
        [FirestoreProperty(ConverterType = typeof(FirestoreEnumNameConverter<ProjectCTA>))]
        public ProjectCTA ProjectCta { get; set; } = ProjectCTA.RequestQuote;

        [FirestoreProperty]
        public string ArchivedById { get; set; } = string.Empty;

        /// <summary>
        /// Firestore deserialization needs a parameterless constructor; it leaves the lists empty,
        /// the id strings with initializers empty, and strings without an initializer, such as
        /// Name, null.
        /// </summary>
        public Project() { }

        /// <summary>
        /// Only the id is set; every other property keeps its initializer value until loaded.
        /// </summary>
        public Project(string id) : base(id) { Id = id; }
        public Project(
            string productID,
            string companyID,
            string customerID,
            string name,
            Product product)
        {
            // New ids are a GUID with its dashes removed, 32 hex characters:
            // "1b4e28ba-2fa1-11d2-883f-0016d3cca427" becomes "1b4e28ba2fa111d2883f0016d3cca427".
            // Status is left at its enum default here.
            Id = Guid.NewGuid().ToString().Replace("-", "");

            ProductId = productID;
            CompanyId = companyID;
            CustomerId = customerID;
            Name = name;
            Product = product;
        }

        [FirestoreProperty]
        public string Name { get; set; }

        [FirestoreProperty(ConverterType = typeof(FirestoreEnumNameConverter<ProjectStatus>))]
        public ProjectStatus Status { get; set; }

        [FirestoreProperty(ConverterType = typeof(FirestoreEnumNameConverter<ProjectSubStatus>))]
        public ProjectSubStatus SubStatus { get; set; }

        [FirestoreProperty]
        public bool ProjectRequest_IsDocumentUploaded { get; set; }

        [FirestoreProperty]
        public bool ProjectRequest_IsSignatureRequested { get; set; }

        [FirestoreProperty]
        public bool ProjectRequest_IsMessageSent { get; set; }

        [FirestoreProperty]
        public string ProductId { get; set; }

        [FirestoreProperty]
        public string CompanyId { get; set; }

        [FirestoreProperty]
        public string QuoteSharedFileId { get; set; }

        [FirestoreProperty]
        public string QuoteSignedSharedFileId { get; set; }

        [FirestoreProperty]
        public string QuoteDocumentId { get; set; }

        [FirestoreProperty]
        public string QuoteOnBehalfOfEmail { get; set; }

        [FirestoreProperty]
        public Product Product { get; set; }

        [FirestoreProperty]
        public bool IsPreferredModelUndecided { get; set; }

        [FirestoreProperty]
        public ProductModel PreferredModel { get; set; }

        // Not in DB, but used to lock data manipulation if project is being reviewed already.
        public bool IsEditable => Status != ProjectStatus.QuoteRequested;

        /// <summary>
        /// True only when every measurement has a Value above zero, so a zero or negative value
        /// counts as not yet taken; an empty list yields true. It checks all entries, not only the
        /// required ones.
        /// </summary>
        public bool AreMeasurementsDone()
        {
            foreach (ProjectMeasurement projectMeasurement in Measurements)
            {
                if (!(projectMeasurement.Value > 0f))
                    return false;
            }

            return true;
        }

        // Measurements that require AR need taking.
        public int GetRequiredMeasurementsCount()
        {
            int output = 0;
            // A null Measurements list yields 0 instead of throwing. Only IsRequired decides the
            // count, not whether a value was taken: three measurements of which two are required
            // give 2.
            if (Measurements == null)
                return output;

            foreach (ProjectMeasurement projectMeasurement in Measurements)
            {
                if (projectMeasurement.IsRequired)
                    output++;
            }

            return output;
        }

        /// <summary>
        /// An explicit selectedModelId wins. Otherwise the preferred model is used, but only if
        /// it is still in Product.Models and has a file name. If neither applies, the visualization
        /// state gets an empty id.
        /// </summary>
        public void Visualize(AppStateMachine sm, string selectedModelId = null)
        {
            string preferredModelId = PreferredModel != null ? PreferredModel.Id : string.Empty;
            if (!string.IsNullOrWhiteSpace(preferredModelId))
            {
                // FirstOrDefault yields null when the preferred id is no longer in Product.Models;
                // the ?. then makes a missing model and a model without a FileName both clear
                // preferredModelId.
                ProductModel matchedModel = Product.Models.FirstOrDefault(x => x.Id.Equals(preferredModelId));
                if (string.IsNullOrWhiteSpace(matchedModel?.FileName))
                {
                    preferredModelId = string.Empty;
                }
            }

            // Whitespace-only input counts as no selection, so the ternary falls back to the
            // preferred model: selected "  " with a preferred "m1" that has a FileName opens "m1",
            // while selected "m2" opens "m2" whatever the preferred model is.
            if (string.IsNullOrWhiteSpace(selectedModelId))
                selectedModelId = string.Empty;

            string modelIdToSelectFirst =
                string.IsNullOrWhiteSpace(selectedModelId) ?
                preferredModelId : selectedModelId;
            // The AR visualization state receives this project's Id and the model to show first;
            // an empty model id is passed through as is.
            sm.ChangeState(sm.aRProjectVisualizationState, Id, modelIdToSelectFirst);
        }

        public void Delete(AppStateMachine _sm)
        {
            // Nothing is deleted until the user confirms; once DeleteFromDb reports back, the
            // loading screen is hidden and the app returns to the customer's project list.
            _sm.Popup_ConfirmationPopup_TitleSubtitle.Display(
                false, false,
                "Delete", "Cancel",
                "Are you sure that you want to delete the project?",
                Name,
                () =>
                {
                    DeleteFromDb(() =>
                    {
                        AppManager.SetLoadingScreen(false);
                        _sm.ChangeState(_sm.customerProjectsState);
                    });
                });
        }

        public void Edit(AppStateMachine _sm)
        {
            // Opens the AR measurement state for this project, identified by Id.
            _sm.ChangeState(_sm.ARMeasurementState, Id);
        }

        public void SignQuote(AppStateMachine _sm)
        {
            // QuoteDocumentId is set by AddQuote; without it there is no BoldSign document to
            // sign, so a 3-second error popup is shown instead.
            if (this == null || string.IsNullOrEmpty(QuoteDocumentId))
            {
                _sm.Popup_ErrorMessagePopup.Display(title: "Could not find the Quote", duration: 3);
                return;
            }

            // The status lookup runs as a coroutine on the state machine with the loading screen
            // shown; each handled status hides it again, the InProgress and Draft path only after
            // the signing link arrives.
            _sm.StartCoroutine(_sm.BoldSignManager.GetDocumentProperties(QuoteDocumentId, (documentProperties) =>
            {
                switch (documentProperties.Status)
                {
                    // InProgress and Draft are the two cases that open the embedded signer; the
                    // finished states below only show a message.
                    case DocumentStatus.InProgress:
                    case DocumentStatus.Draft:
                        {
                            _sm.StartCoroutine(_sm.BoldSignManager.CreateEmbeddedSignatureLink(QuoteDocumentId, (embeddedSigningLink) =>
                            {
                                AppManager.SetLoadingScreen(false);
                                // The handler is declared before it is assigned so the lambda can
                                // unsubscribe itself, which makes it act on the first page load
                                // only; it is attached before LoadFromStreamingAssets so a load
                                // event raised during loading is not missed, and it then hands the
                                // sign link to the page's setTargetUrl function.
                                Action onPageLoaded = null;
                                onPageLoaded = () =>
                                {
                                    _sm.WebViewManager.OnPageLoaded -= onPageLoaded;
                                    _sm.WebViewManager.ExecuteJS("setTargetUrl('" + embeddedSigningLink.SignLink + "');");
                                };
                                _sm.WebViewManager.OnPageLoaded += onPageLoaded;
                                _sm.WebViewManager.LoadFromStreamingAssets("Html/EmbeddedSignatureHtmlNative.html");
                            }));
                            break;
                        }
                    case DocumentStatus.Completed:
                        {
                            _sm.Popup_ErrorMessagePopup.Display("The quote is already signed", 3f);
                            AppManager.SetLoadingScreen(false);
                            break;
                        }
                    case DocumentStatus.Declined:
                        {
                            _sm.Popup_ErrorMessagePopup.Display("The quote signature was declined", 3f);
                            AppManager.SetLoadingScreen(false);
                            break;
                        }
                    case DocumentStatus.Expired:
                        {
                            _sm.Popup_ErrorMessagePopup.Display("The quote signature has expired", 3f);
                            AppManager.SetLoadingScreen(false);
                            break;
                        }
                    case DocumentStatus.Revoked:
                        {
                            _sm.Popup_ErrorMessagePopup.Display("The quote signature was revoked", 3f);
                            AppManager.SetLoadingScreen(false);
                            break;
                        }
                }

            }, showLoadingScreen: true));

        }

        /// <summary>
        /// Interprets messages sent back by the embedded signing page. Strings TryParseAction
        /// cannot parse, and event names not listed below, are ignored without closing the browser.
        /// Success paths save the project before reporting; failure paths only close the browser
        /// and show an error, leaving Status unchanged.
        /// </summary>
        public void HandleInAppBrowserSignedQuoteCallback(
            AppStateMachine _sm,
            string callback,
            Action onDocumentSign = null)
        {
            bool parsedCallback = _sm.BoldSignManager.TryParseAction(callback, out string eventName, out WebActionMessage webActionMessage);

            if (!parsedCallback)
                return;

            switch (eventName)
            {
                case "onDocumentSigned":
                    {
                        // Signing finishes the project; the save completes before the browser
                        // closes and onDocumentSign runs.
                        Status = ProjectStatus.Complete;

                        AddOrUpdateDb(() =>
                        {
                            AppManager.SetLoadingScreen(false);

                            _sm.WebViewManager.HideBrowser();

                            _sm.Popup_SuccessMessagePopup.Display("Successfully signed quote!", 3f);
                            onDocumentSign?.Invoke();
                        });

                        break;
                    }
                case "onDocumentSigningFailed":
                    {
                        _sm.WebViewManager.HideBrowser();

                        AppManager.instance.LogErrorPopup("An error occured while signing your quote");
                        break;
                    }
                case "onDocumentDeclined":
                    {
                        _sm.WebViewManager.HideBrowser();

                        // A declined signature also sets Status to Complete; here the browser is
                        // closed before the save rather than after it.
                        Status = ProjectStatus.Complete;

                        AddOrUpdateDb(() =>
                        {
                            User user = _sm.AuthManager.User;

                            // The Activity is stamped with the current time with Kind set to Utc
                            // and linked to this project's Id, the signed-in user and the company
                            // read from that user.
                            DateTime dateTimeNowUTC = DateTime.SpecifyKind(DateTime.UtcNow, DateTimeKind.Utc);
                            Activity activity = new Activity(
                                $"<b>{user.FullNameOrEmail}</b>{Environment.NewLine}made a request",
                                ActivityTypes.QUOTE_REQUEST,
                                user.Get<string>(nameof(User.CompanyId)),
                                user.Id,
                                user.AssociatedUserId,
                                Id,
                                null, dateTimeNowUTC);

                            // The success message and hiding the loading screen wait until the
                            // Activity itself has been saved.
                            _sm.StartCoroutine(activity.AddOrUpdateDbWithTask(() =>
                            {
                                _sm.Popup_SuccessMessagePopup.Display(
                                    $"You've succesfully declined the quote signature",
                                    3f);

                                AppManager.SetLoadingScreen(false);
                            }));
                        });
                        break;
                    }
                case "onDocumentDecliningFailed":
                    {
                        _sm.WebViewManager.HideBrowser();

                        AppManager.instance.LogErrorPopup("An error occured while declining your quote's signature");
                        break;
                    }
                // Reassignment changes nothing on the project; only the browser is closed and a
                // message shown.
                case "onDocumentReassigned":
                    {
                        _sm.WebViewManager.HideBrowser();
                        _sm.Popup_SuccessMessagePopup.Display(
                                    $"You've succesfully reassigned the quote signature",
                                    3f);
                        break;
                    }
                case "onDocumentReassigningFailed":
                    {
                        _sm.WebViewManager.HideBrowser();
                        AppManager.instance.LogErrorPopup("An error occured while reassigning your quote's signature");
                        break;
                    }
                case "back":
                    {
                        _sm.WebViewManager.HideBrowser();
                        break;
                    }
            }
        }

        public void RequestQuote(AppStateMachine _sm, Action onQuoteRequested = null)
        {
            // Confirmation is asked because the request locks editing: the private overload sets
            // Status to QuoteRequested, which IsEditable rejects. The signed-in user becomes the
            // requester.
            _sm.Popup_ConfirmationPopup_TitleSubtitle.Display(
                true, false,
                "Cancel", "Confirm",
                "Are you sure that you want to request it?",
                "You won't be able to edit this project once you've requested it.",
                onConfirm: () => RequestQuote(_sm.AuthManager.User, _sm, onQuoteRequested));
        }

        private void RequestQuote(User customer, AppStateMachine _sm, Action onQuoteRequested = null)
        {
            // Status, requester and the cleared request flags are all set before the single save,
            // so one write stores them together.
            Status = ProjectStatus.QuoteRequested;
            CurrentRequesterId = customer.Id;

            ResetProjectRequest();

            AddOrUpdateDb(() =>
            {
                DateTime dateTimeNowUTC = DateTime.SpecifyKind(DateTime.UtcNow, DateTimeKind.Utc);
                Activity activity = new Activity(
                    $"<b>{customer.FullNameOrEmail}</b>{Environment.NewLine}made a request",
                    ActivityTypes.QUOTE_REQUEST,
                    customer.Get<string>(nameof(customer.CompanyId)),
                    customer.Id,
                    customer.AssociatedUserId,
                    Id,
                    null, dateTimeNowUTC);

                // The Activity is written only after the project save reports back. A supplied
                // onQuoteRequested replaces the default navigation to the customer's project list
                // rather than running in addition to it.
                _sm.StartCoroutine(activity.AddOrUpdateDbWithTask(() =>
                {
                    if (onQuoteRequested == null)
                    {
                        _sm.ChangeState(_sm.customerProjectsState);
                    }
                    else
                    {
                        onQuoteRequested.Invoke();
                    }
                }));
            }, showLoadingScreen: true);
        }

        public void ViewQuote(AppStateMachine stateMachine, string onBehalfOf = null)
        {
            // Downloads the BoldSign document named by QuoteDocumentId, passing onBehalfOf
            // through, and shows it in the PDF viewer titled, for Name "Kitchen", "Project Kitchen
            // Quote"; a null file is logged and reported in a 3-second error popup.
            stateMachine.StartCoroutine(stateMachine.BoldSignManager.DownloadDocument(
                    QuoteDocumentId,
                    (file) =>
                    {
                        if (file == null)
                        {
                            string errorMessage = "Could not view quote. File is missing.";
                            Debug.LogError(errorMessage);
                            stateMachine.Popup_ErrorMessagePopup.Display(errorMessage, 3);
                            return;
                        }

                        stateMachine.Popup_ViewerPdf.Display(file, title: "Project " + Name + " Quote");
                        AppManager.SetLoadingScreen(false);
                    }, onBehalfOf: onBehalfOf, showLoadingScreen: true));
        }

        /// <summary>
        /// Same flow for the desktop state machine, which supplies its own BoldSignManager and
        /// popups.
        /// </summary>
        public void ViewQuote(Desktop.DesktopStateMachine stateMachine, string onBehalfOf = null)
        {
            stateMachine.StartCoroutine(stateMachine.BoldSignManager.DownloadDocument(
                    QuoteDocumentId,
                    (file) =>
                    {
                        if (file == null)
                        {
                            string errorMessage = "Could not view quote. File is missing.";
                            Debug.LogError(errorMessage);
                            stateMachine.Popup_ErrorMessagePopup.Display(errorMessage, 3);
                            return;
                        }

                        stateMachine.Popup_ViewerPdf.Display(file, title: "Project " + Name + " Quote");
                        AppManager.SetLoadingScreen(false);
                    }, onBehalfOf: onBehalfOf, showLoadingScreen: true));
        }

        public void AddQuote(
            byte[] file,
            string fileName,
            string onBehalfOfEmail,
            string fileCollaboratorId,
            AppStateMachine stateMachine,
            Action onSuccess,
            Action<string> onFailure,
            string documentId = null)
        {
            // Both checks run synchronously and report through onFailure before anything is
            // uploaded; only null is rejected, so an empty byte array or an empty documentId
            // passes.
            if (file == null)
            {
                onFailure.Invoke("Could not upload quote. File is missing.");
                return;
            }

            if (documentId == null)
            {
                onFailure.Invoke("Could not upload quote. BoldSign document ID is missing.");
                return;
            }

            // The file is stored under the project's company, and the SharedFile records the
            // current user as owner, fileCollaboratorId as collaborator and this project's Id as
            // its project.
            GenericFile quoteGenericFile = new GenericFile(CompanyId, fileName, file);

            SharedFile sharedFile = new SharedFile(
                quoteGenericFile,
                stateMachine.AuthManager.User.Id,
                fileCollaboratorId,
                CompanyId,
                Id);

            // 1. Add file to storage.
            stateMachine.StartCoroutine(stateMachine.StorageManager.Upload(
                sharedFile.GenericFile.File,
                quoteGenericFile.GetFirebaseStoragePath(),
                sharedFile.GenericFile.FileDisplayName,
                () =>
                {
                    // 2. Then add file reference in db.
                    sharedFile.AddOrUpdateDb(() =>
                    {
                        // 3. Update this Project's QuoteSharedFileId.
                        Status = ProjectStatus.Complete;
                        // Project fields change only after both the storage upload and the
                        // SharedFile save have reported back, so QuoteSharedFileId names a
                        // SharedFile already written; Status becomes Complete at the same time.
                        QuoteDocumentId = documentId;
                        QuoteSharedFileId = sharedFile.Id;
                        QuoteOnBehalfOfEmail = onBehalfOfEmail;

                        AddOrUpdateDb(() =>
                        {
                            AppManager.SetLoadingScreen(false);
                            onSuccess.Invoke();
                        });

                    }, showLoadingScreen: true);
                },
                showLoadingScreen: true,
                mustSucceed: true));
        }

        /// <summary>
        /// Desktop counterpart of the AddQuote above, with the same checks and the same storage,
        /// then SharedFile, then project save order; only the state machine type differs.
        /// </summary>
        public void AddQuote(
            byte[] file,
            string fileName,
            string onBehalfOfEmail,
            string fileCollaboratorId,
            Desktop.DesktopStateMachine stateMachine,
            Action onSuccess,
            Action<string> onFailure,
            string documentId = null)
        {
            if (file == null)
            {
                onFailure.Invoke("Could not upload quote. File is missing.");
                return;
            }

            if (documentId == null)
            {
                onFailure.Invoke("Could not upload quote. BoldSign document ID is missing.");
                return;
            }

            GenericFile quoteGenericFile = new GenericFile(CompanyId, fileName, file);

            SharedFile sharedFile = new SharedFile(
                quoteGenericFile,
                stateMachine.AuthManager.User.Id,
                fileCollaboratorId,
                CompanyId,
                Id);

            // 1. Add file to storage.
            stateMachine.StartCoroutine(stateMachine.StorageManager.Upload(
                sharedFile.GenericFile.File,
                quoteGenericFile.GetFirebaseStoragePath(),
                sharedFile.GenericFile.FileDisplayName,
                () =>
                {
                    // 2. Then add file reference in db.
                    sharedFile.AddOrUpdateDb(() =>
                    {
                        // 3. Update this Project's QuoteSharedFileId.
                        Status = ProjectStatus.Complete;
                        QuoteDocumentId = documentId;
                        QuoteSharedFileId = sharedFile.Id;
                        QuoteOnBehalfOfEmail = onBehalfOfEmail;

                        AddOrUpdateDb(() =>
                        {
                            AppManager.SetLoadingScreen(false);
                            onSuccess.Invoke();
                        });


                    }, showLoadingScreen: true);
                },
                showLoadingScreen: true,
                mustSucceed: true));
        }

        /// <summary>
        /// State shared between AddPhoto and the two upload handlers below. It holds a single
        /// pending upload, so calling AddPhoto again before the first upload reports back replaces
        /// the pending photo and both callbacks.
        /// </summary>
        private Action<ProjectPhoto> onProjectPhotoAddedSuccess;
        private Action<string> onProjectPhotoAddedFailure;

        private ProjectPhoto projectPhotoBeingAdded;

        public void AddPhoto(
            string fileNameWithoutExtension,
            Texture2D texture,
            StorageManager storageManager,
            Action<ProjectPhoto> onSuccess,
            Action<string> onFailure)
        {
            onProjectPhotoAddedSuccess = onSuccess;
            onProjectPhotoAddedFailure = onFailure;

            // The uploader's id comes from whichever state machine singleton matches the platform,
            // desktop or mobile.
            string userId = AppManager.instance.isDesktop ?
                Desktop.DesktopStateMachine.Instance.AuthManager.User.Id :
                AppStateMachine.Instance.AuthManager.User.Id;

            // The photo is created before the upload so its storage path and display name can be
            // handed to Upload.
            projectPhotoBeingAdded = new ProjectPhoto(
                Id,
                userId,
                CompanyId,
                fileNameWithoutExtension);

            // The texture is PNG-encoded before the upload starts; Unity's EncodeToPNG needs a
            // readable texture.
            storageManager.StartCoroutine(storageManager.Upload(
                ImageConversion.EncodeToPNG(texture),
                projectPhotoBeingAdded.GetFirebaseStoragePath(),
                projectPhotoBeingAdded.FileDisplayName,
                UploadPhotoTextureSuccess,
                UploadPhotoTextureFailure,
                showLoadingScreen: true,
                mustSucceed: true));
        }

        private void UploadPhotoTextureSuccess()
        {
            // The photo joins Photos only after the upload succeeds, and only in memory: this
            // handler does not save the project, so storing the new entry is left to the caller.
            Photos.Add(projectPhotoBeingAdded);
            onProjectPhotoAddedSuccess.Invoke(projectPhotoBeingAdded);
        }

        private void UploadPhotoTextureFailure(string error)
        {
            onProjectPhotoAddedFailure.Invoke(error);
        }

        public void GetAllPhotosTexture(StorageManager storageManager, Action<List<Texture2D>> onCompleted)
        {
            // paths has one slot per photo, so results keep the order of Photos whatever order the
            // downloads finish in; a failed download stores an empty string. Three photos whose
            // second download fails give [path0, "", path2].
            string[] paths = new string[Photos.Count];
            for (int photoCounter = 0; photoCounter < Photos.Count; photoCounter++)
            {
                // order copies the loop index so each callback writes its own slot; the lambdas
                // would otherwise share photoCounter and see its final value.
                int order = photoCounter;
                UniTaskUtility.AddToList(storageManager.Download(Photos[order].GetFirebaseStoragePath(), Photos[order].GetLocalStoragePath(), Photos[order].FileDisplayName,
                    (filePath) =>
                    {
                        paths[order] = filePath;
                    },
                    (error) =>
                    {
                        paths[order] = string.Empty;
                    }, null, true, true));
            }

            // All downloads run in parallel; texture loading starts only after every one has
            // reported.
            UniTaskUtility.WaitAllInParallel(storageManager, () => storageManager.StartCoroutine(GetAllTexturesFromFiles(storageManager, paths, onCompleted))).Forget();
        }

        private IEnumerator GetAllTexturesFromFiles(StorageManager storageManager, string[] paths, Action<List<Texture2D>> onCompleted)
        {
            // So that StorageManager's coroutine can recover first.
            yield return null;

            Texture2D[] output = new Texture2D[paths.Length];
            for (int pathCounter = 0; pathCounter < paths.Length; pathCounter++)
            {
                // Empty paths take storageManager.DefaultIcon directly; the others load
                // asynchronously into the same index, so [path0, "", path2] becomes [texture0,
                // DefaultIcon, texture2].
                if (string.IsNullOrWhiteSpace(paths[pathCounter]))
                {
                    output[pathCounter] = storageManager.DefaultIcon;
                }
                else
                {
                    int order = pathCounter;
                    UniTaskUtility.AddToList(paths[order].LoadTextureFromFileNonReadable((texture2D) =>
                    {
                        output[order] = texture2D;
                    }));
                }
            }

            // Texture loads are awaited in sequence before onCompleted receives the array as a
            // list in the order of Photos.
            UniTaskUtility.WaitAllInSequence(storageManager, () => onCompleted.Invoke(output.ToList())).Forget();
        }

        /// <summary>
        /// Clears the three request progress flags; RequestQuote calls it so each new request
        /// starts with none of them set.
        /// </summary>
        public void ResetProjectRequest()
        {
            ProjectRequest_IsSignatureRequested = false;
            ProjectRequest_IsMessageSent = false;
            ProjectRequest_IsDocumentUploaded = false;
        }
    }
}
