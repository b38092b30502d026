using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using App;
using Cysharp.Threading.Tasks;
using Aldalix;
using Aldalix.FiniteStateMachine;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Networking;
using UnityEngine.UI;

namespace Desktop
{
    public class DesktopProjectOverviewState : State
    {
        private DesktopStateMachine _sm;
        
        private bool _showCategory;
        private bool _hasFileToSign;
        private bool _showInfoPanel;
        private RectTransform _shownInfoPanel;
        
        private List<SharedFile> _sharedFiles = new List<SharedFile>();
        private List<User> _contributors = new List<User>();
        private List<Texture2D> _photoIcons = new List<Texture2D>();

        private string _projectId;
        private Project _project;

        private const string UndecidedLabel = "Undecided";
        private const string NotSelectedLabel = "Not Selected";
        private const string SelectLabel = "Select";
        private const string ChangeLabel = "Change";

        //Auto Activate one trigger ensures this is activated only once
        private int _toggleActivateId;
        private bool _activatedFirstTime;

        public DesktopProjectOverviewState(DesktopStateMachine stateMachine) : base(nameof(DesktopProjectOverviewState), stateMachine)
        {
            _sm = stateMachine;
        }

        public override void Enter()
        {
            _project = null;
            _showCategory = false;
            _hasFileToSign = false;
            _showInfoPanel = false;
            base.Enter();
            _sm.SideMenu.ShowMenu(true);
            _projectId = parameters.Length > 0 ? parameters[0] as string : null;
            //Auto Activate one trigger ensures this is activated only once
            _toggleActivateId = parameters.Length > 1 && parameters[1] is int id ? id : 0;
            _sm.ProjectOverviewCanvas.enabled = true;
            
            
            _sm.ProjectMeasurements_ScrollerController.SetList(null,null,null);
            _sm.ProjectMeasurements_Button_AddMeasurement.onClick.AddListener(AddExtraMeasurement);
            
            _sm.ProjectContributors_ScrollerController.SetList(null,null,null);
            _sm.ProjectContributors_Button_AddСontributor.onClick.AddListener(AddContributor);
            
            _sm.ProjectPhotos_ScrollerController.SetList(null,null,null);
            _sm.ProjectPhotos_FilePicker.OnFileLoadedSuccessfully.AddListener(OnPhotoAttachmentPickerFileChanged);
            
            _sm.ProjectSharedFiles_ScrollerController.SetList(null,null);
            _sm.ProjectSharedFiles_FilePicker.OnFileLoadedSuccessfully.AddListener(OnSharedFileAttachmentPickerFileChanged);
#if UNITY_IOS || UNITY_ANDROID || UNITY_EDITOR
#else
            _sm.ProjectSharedFiles_FilePicker.enabled = false;
#endif

            _sm.ProjectOverviewButtonBack.onClick.AddListener(OnButtonBackClicked);
            _sm.ProjectOverviewCallViaAppButton.onClick.AddListener(OnCallClicked);
            _sm.ProjectOverviewGroupChatButton.onClick.AddListener(OnGroupChatClicked);
            _sm.ProjectOverviewModelsButton.onClick.AddListener(OnModelsClicked);
            _sm.ProjectViewDocumentButton.onClick.AddListener(OnViewClicked);
            _sm.ProjectOverviewButtonDotMenu.onValueChanged.AddListener(OnDotMenuClicked);
            _sm.ProjectInfoButton.onClick.AddListener(OnProjectInfoClicked);
            _sm.ProjectRenameButton.onClick.AddListener(OnProjectRenameClick);
            _sm.ProjectArchiveButton.onClick.AddListener(OnProjectArchiveClicked);
            _sm.ProjectRestoreButton.onClick.AddListener(OnProjectRestoreClicked);
            _sm.ProjectOverviewMeasurementToggle.onValueChanged.AddListener(OnMeasurementsClicked);
            _sm.ProjectOverviewContributorsToggle.onValueChanged.AddListener(OnContributorsClicked);
            _sm.ProjectOverviewPhotosToggle.onValueChanged.AddListener(OnPhotosClicked);
            _sm.ProjectOverviewFilesSharedToggle.onValueChanged.AddListener(OnSharedFilesClicked);
            _sm.ProjectActionButton.onClick.AddListener(OnActionClick);
            
            _sm.ProjectOverviewMeasurementToggle.isOn = true;
            _sm.ProjectOverviewMainCanvasGroup.alpha = 0;
            ReloadView();
        }

        public override void Exit()
        {
            UniTaskUtility.StopRun(_sm);
            base.Exit();
            _sm.ProjectOverviewCanvas.enabled = false;
            _sm.ProjectOverviewMeasurementToggle.isOn = true;
            HideActionButton();
            _sm.ProjectMeasurements_Button_AddMeasurement.onClick.RemoveListener(AddExtraMeasurement);
            _sm.ProjectContributors_Button_AddСontributor.onClick.RemoveListener(AddContributor);
            _sm.ProjectPhotos_FilePicker.OnFileLoadedSuccessfully.RemoveListener(OnPhotoAttachmentPickerFileChanged);
            _sm.ProjectSharedFiles_FilePicker.OnFileLoadedSuccessfully.RemoveListener(OnSharedFileAttachmentPickerFileChanged);
            
            _sm.ProjectOverviewButtonBack.onClick.RemoveListener(OnButtonBackClicked);
            _sm.ProjectOverviewCallViaAppButton.onClick.RemoveListener(OnCallClicked);
            _sm.ProjectOverviewGroupChatButton.onClick.RemoveListener(OnGroupChatClicked);
            _sm.ProjectOverviewModelsButton.onClick.RemoveListener(OnModelsClicked);
            _sm.ProjectViewDocumentButton.onClick.RemoveListener(OnViewClicked);
            _sm.ProjectOverviewButtonDotMenu.onValueChanged.RemoveListener(OnDotMenuClicked);
            _sm.ProjectInfoButton.onClick.RemoveListener(OnProjectInfoClicked);
            _sm.ProjectRenameButton.onClick.RemoveListener(OnProjectRenameClick);
            _sm.ProjectArchiveButton.onClick.RemoveListener(OnProjectArchiveClicked);
            _sm.ProjectRestoreButton.onClick.RemoveListener(OnProjectRestoreClicked);
            _sm.ProjectOverviewMeasurementToggle.onValueChanged.RemoveListener(OnMeasurementsClicked);
            _sm.ProjectOverviewContributorsToggle.onValueChanged.RemoveListener(OnContributorsClicked);
            _sm.ProjectOverviewPhotosToggle.onValueChanged.RemoveListener(OnPhotosClicked);
            _sm.ProjectOverviewFilesSharedToggle.onValueChanged.RemoveListener(OnSharedFilesClicked);
            _sm.ProjectActionButton.onClick.RemoveListener(OnActionClick);
            CloseRelatedPanels();
            _sm.StopAllCoroutines();
            UniTaskUtility.StopRun(_sm);
            AppManager.SetLoadingScreen(false);
        }
        
        /// <summary>
        /// Triggers when all information is loaded
        /// </summary>
        private void ShowPanel()
        {
            _sm.ProjectOverviewMainCanvasGroup.alpha = 1;
            //Auto Activate one trigger ensures this is activated only once
            if (_toggleActivateId == 1)
            {
                _sm.ProjectOverviewFilesSharedToggle.isOn = true;
                _toggleActivateId = 0;
                return;
            }
            AppManager.SetLoadingScreen(false);
        }
        
        private void ReloadView()
        {
            _showCategory = false;
            _hasFileToSign = false;
            _showInfoPanel = false;
            
            _sharedFiles.Clear();
            _contributors.Clear();
            _photoIcons.Clear();
            
            _sm.ProjectOverviewProjectNameLabel.text = "";
            _sm.ProjectOverviewProjectProductCategoryNameLabel.text = "";
            _sm.ProjectOverviewButtonDotMenu.isOn = false;
            _sm.YellowInfoPanel.gameObject.SetActive(false);
            _sm.GreenInfoPanel.gameObject.SetActive(false);
            _sm.ProductCategoryPanel.SetActive(false);
            
            _sm.ProjectOverviewMeasurementsCounter.transform.parent.gameObject.SetActive(false);
            _sm.ProjectOverviewContributorsCounter.transform.parent.gameObject.SetActive(false);
            _sm.ProjectOverviewPhotosCounter.transform.parent.gameObject.SetActive(false);
            _sm.ProjectOverviewFilesCounter.transform.parent.gameObject.SetActive(false);
            _sm.ProjectOverviewModelName.gameObject.SetActive(false);
            
            _sm.ProjectMeasurements_ScrollerController.SetList(null,null,null);
            _sm.ProjectContributors_ScrollerController.SetList(null,null,null);
            _sm.ProjectPhotos_ScrollerController.SetList(null,null,null);
            _sm.ProjectSharedFiles_ScrollerController.SetList(null,null);
            CloseRelatedPanels();
            HideActionButton();
            GetProject(_projectId);
        }

        private void GetProject(string projectId)
        {
            AppManager.SetLoadingScreen(true);
            Project project = new Project(projectId);
            _sm.StartCoroutine(project.GetWithTask<Project>(OnGetProjectSuccess, OnGetFailure));
        }

        private void OnGetProjectSuccess(Project project)
        {
            _project = project;
            if (_project == null)
            {
                AppManager.SetLoadingScreen(false);
                NoProjectHandler();
                return;
            }
            GetAllRequiredInformation(_projectId);
        }

        private void GetAllRequiredInformation(string projectId)
        {
            SharedFile sharedFile = new SharedFile();
            UniTaskUtility.AddToList(sharedFile.GetAllWithTask<SharedFile>(OnGetSharedFilesSuccess, OnGetFailure, new Dictionary<string, string> {{"ProjectId", projectId}}));
            foreach (var contributor in _project.Contributors)
            {
                User user = new User(contributor);
                UniTaskUtility.AddToList(user.GetWithTask<User>(OnUserGot));
            }
            UniTaskUtility.WaitAllInParallel(_sm, OnGotAllDataSuccess).Forget();
        }

        private void OnGetSharedFilesSuccess(List<SharedFile> sharedFiles)
        {
            _sm.ProjectOverviewFilesCounter.transform.parent.gameObject.SetActive(false);
            _sm.ProjectSharedFiles_NoFilesPanel.SetActive(true);
            _hasFileToSign = false;
            if (sharedFiles == null || sharedFiles.Count < 1)
                return;
            _sharedFiles = sharedFiles.Where(file => !file.IsArchived).ToList();
            if (_sharedFiles.Count < 1)
                return;
            _sm.ProjectSharedFiles_NoFilesPanel.SetActive(false);
            _sm.ProjectSharedFiles_ScrollerController.SetList(_sharedFiles, _project,ReloadView);
            foreach (var sharedFile in _sharedFiles)
            {
                if (sharedFile.Status == SharedFile.BoldSignStatus.InProgress)
                {
                    foreach (var signer in sharedFile.Signers)
                    {
                        if (signer.Key.Equals(_sm.AuthManager.User.Email) && signer.Value.Equals(SharedFile.SignerPending))
                        {
                            _hasFileToSign = true;
                            break;
                        }
                    }
                    if(_hasFileToSign)
                        break;
                }
            }
            _sm.ProjectOverviewFilesCounter.transform.parent.gameObject.SetActive(true);
            _sm.ProjectOverviewFilesCounter.text = _sharedFiles.Count.ToString();
        }
        
        private void OnUserGot(User user)
        {
            if (!_contributors.Contains(user))
            {
                _contributors.Add(user);
            }
        }
        
        private void OnGotAllDataSuccess()
        {
            _sm.ProjectOverviewProjectNameLabel.text = _project.Name;
            HandleProduct(_project.Product);
            
            
            HandleCounters();
            HandlePanels();
            HandleInfoPanel();
            HandleDotMenuPanel();
            HandleMainButton();
            MoveElements();
        }
        
        private void NoProjectHandler()
        {
            string message = "Could not find the specified project";
            _sm.Popup_ErrorMessagePopup.Display(message);
            Debug.LogError(message);
            _sm.Back();
        }
        
        private void HandleProduct(Product product)
        {
            if (product == null)
            {
                ShowMeasurements();
                _showCategory = false;
                return;
            }
            _sm.StartCoroutine(GetMeasurementIcons());
            _sm.ProjectOverviewProjectProductCategoryNameLabel.text = _project.Product.Name;
            _sm.ProductCategoryPanel.SetActive(true);
            _showCategory = true;
            
            ProductCategoryIconHandler(product.Icon);
            var doesContain = ProductModelsHandler(product);
            _sm.ProjectMeasurements_GameObject_PreferredModelPanel.SetActive(doesContain);
            if (doesContain)
            {
                _sm.ProductModelIcon.gameObject.SetActive(!_project.IsPreferredModelUndecided && _project.PreferredModel != null);
            }
            ProductModelIconHandler(_project.PreferredModel);
        }

        private IEnumerator GetMeasurementIcons()
        {
            yield return null;
            _project.Product.DownloadMeasurementIcons(_sm.StorageManager, ShowMeasurements);
        }

        private void ProductCategoryIconHandler(ProductIcon icon)
        {
            if (icon == null)
            {
                _sm.ProductCategoryIcon.SetDefaultIcon();
                return;
            }
            _sm.ProductCategoryIcon.SetIcon(icon.GetFirebaseStoragePath(), icon.GetLocalStoragePath(), icon.FileDisplayName);
        }
        
        private void ProductModelIconHandler(ProductModel model)
        {
            if (model?.Icon == null)
            {
                _sm.ProductModelIcon.SetDefaultIcon();
                return;
            }
            _sm.ProductModelIcon.SetIcon(model.Icon.GetFirebaseStoragePath(), model.Icon.GetLocalStoragePath(), model.Icon.FileDisplayName);
        }
        
        private bool ProductModelsHandler(Product product)
        {
            if (product.Models == null || product.Models.Count < 1)
            {
                return false;
            }
            _sm.ProjectOverviewModelName.gameObject.SetActive(true);
            _sm.ProjectOverviewModelName.text = _project.PreferredModel != null ? _project.PreferredModel.ModelName : _project.IsPreferredModelUndecided ? UndecidedLabel : NotSelectedLabel;
            _sm.ProjectOverviewSelectButtonLabel.text = _project.PreferredModel != null ? ChangeLabel : SelectLabel;
            return true;
        }

        /// <summary>
        /// Reposition panels (Measurements, Contributor, Photos & FilesShared) and Info panels based on number of them
        /// </summary>
        private void MoveElements()
        {
            float infoPanelYPos;
            float scrollPanelBottomOffset;
            // Info panel is shown, and Product category is filled
            if (_showInfoPanel && _showCategory)
            {
                infoPanelYPos = -244f;
                scrollPanelBottomOffset = -353f;
                
                var pos = _shownInfoPanel.anchoredPosition;
                pos.y = infoPanelYPos;
                _shownInfoPanel.anchoredPosition = pos;
                _sm.ScrollPanelRect.offsetMax = _sm.ScrollPanelRect.offsetMax.WithY(scrollPanelBottomOffset);
                return;
            }
            // Only info panel is shown
            if (_showInfoPanel)
            {
                infoPanelYPos = -144f;
                scrollPanelBottomOffset = -244f;
                
                var pos = _shownInfoPanel.anchoredPosition;
                pos.y = infoPanelYPos;
                _shownInfoPanel.anchoredPosition = pos;
                _sm.ScrollPanelRect.offsetMax = _sm.ScrollPanelRect.offsetMax.WithY(scrollPanelBottomOffset);
                return;
            }
            // Only Product category is filled.
            if (_showCategory)
            {
                scrollPanelBottomOffset = -244f;
                _sm.ScrollPanelRect.offsetMax = _sm.ScrollPanelRect.offsetMax.WithY(scrollPanelBottomOffset);
                return;
            }
            // No additional panel is shown (this is the default position)
            scrollPanelBottomOffset = -126f;
            _sm.ScrollPanelRect.offsetMax = _sm.ScrollPanelRect.offsetMax.WithY(scrollPanelBottomOffset);
        }
        
        private void HandleCounters()
        {
            if (_project.Measurements.Count > 0)
            {
                _sm.ProjectOverviewMeasurementsCounter.text = _project.Measurements.Count.ToString();
                _sm.ProjectOverviewMeasurementsCounter.transform.parent.gameObject.SetActive(true);
            }
            
            if (_project.Contributors.Count > 0)
            {
                _sm.ProjectOverviewContributorsCounter.text = _project.Contributors.Count.ToString();
                _sm.ProjectOverviewContributorsCounter.transform.parent.gameObject.SetActive(true);
            }
            
            if (_project.Photos.Count > 0)
            {
                _sm.ProjectOverviewPhotosCounter.text = _project.Photos.Count.ToString();
                _sm.ProjectOverviewPhotosCounter.transform.parent.gameObject.SetActive(true);
            }
        }

        private void HandlePanels()
        {
            //Measurements
            _sm.ProjectMeasurements_GameObject_NoMeasurementsPanel.SetActive(_project.Measurements.Count < 1);
            //Contributors
            _sm.ProjectContributors_ScrollerController.SetList(_contributors, _project, ReloadView);
        }

        private void HandleInfoPanel()
        {
            if (!_project.Contributors.Contains(_sm.AuthManager.User.Id))
            {
                ShowInfoPanel(_sm.YellowInfoPanel);
                _sm.YellowInfoTitleLabel.text = "Project is in read-only mode for you";
                _sm.YellowInfoSubTitleLabel.text = "You can add yourself as a contributor to unblock it";
                return;
            }

            if (_project.IsArchived)
            {
                ShowInfoPanel(_sm.YellowInfoPanel);
                _sm.YellowInfoTitleLabel.text = "This project is archived";
                _sm.YellowInfoSubTitleLabel.text = "You can restore it to have access to it again.";
                return;
            }

            if (_hasFileToSign)
            {
                ShowInfoPanel(_sm.GreenInfoPanel);
                return;
            }
        }

        private void ShowInfoPanel(RectTransform panel)
        {
            panel.gameObject.SetActive(true);
            _shownInfoPanel = panel;
            _showInfoPanel = true;
        }
        
        private void HandleDotMenuPanel()
        {
            _sm.ProjectArchiveButton.gameObject.SetActive(!_project.IsArchived);
            _sm.ProjectRestoreButton.gameObject.SetActive(_project.IsArchived);
            SetDotMenuInteractable(_project.Contributors.Contains(_sm.AuthManager.User.Id) && !_project.IsArchived);
            _sm.ProjectRestoreButton.interactable = (_project.Contributors.Contains(_sm.AuthManager.User.Id) && _project.IsArchived);
        }
        
        private void SetDotMenuInteractable(bool interactable)
        {
            _sm.ProjectArchiveButton.interactable = interactable;
            _sm.ProjectRenameButton.interactable = interactable;
        }
        
        private void HandleMainButton()
        {
            if (_project.IsArchived 
                || !_project.Contributors.Contains(_sm.AuthManager.User.Id) 
                || _project.ProjectCta == ProjectCTA.NoCallToAction 
                || _project.Status != ProjectStatus.QuoteRequested)
                return;

            var groupChatButtonPosX = -335;
            var callViaAppButtonPosX = -525;
            _sm.ProjectOverviewCallViaAppButtonRect.anchoredPosition = _sm.ProjectOverviewCallViaAppButtonRect.anchoredPosition.WithX(callViaAppButtonPosX);
            _sm.ProjectOverviewGroupChatButtonRect.anchoredPosition = _sm.ProjectOverviewGroupChatButtonRect.anchoredPosition.WithX(groupChatButtonPosX);
            
            _sm.ProjectActionButton.gameObject.SetActive(true);
            _sm.ProjectOverviewActionLabel.text = _project.ProjectCta.ToSalesProjectLabel();
        }
        
        private void HideActionButton()
        {
            _sm.ProjectActionButton.gameObject.SetActive(false);
            var groupChatButtonPosX = -102;
            var callViaAppButtonPosX = -292;
            _sm.ProjectOverviewCallViaAppButtonRect.anchoredPosition = _sm.ProjectOverviewCallViaAppButtonRect.anchoredPosition.WithX(callViaAppButtonPosX);
            _sm.ProjectOverviewGroupChatButtonRect.anchoredPosition = _sm.ProjectOverviewGroupChatButtonRect.anchoredPosition.WithX(groupChatButtonPosX);
        }
        
        private void OnButtonBackClicked()
        {
            _sm.Back();
        }
        
        private void OnActionClick()
        {
            _sm.ChangeState(_sm.salespersonProcessQuotingState, _project.Id);
        }

        private void OnCallClicked()
        {
            _sm.SelectProjectGroupCallParticipantsPanel.Open(_project);
        }

        private void OnGroupChatClicked()
        {
            _sm.ChangeState(_sm.projectGroupChatState, _project.Id);
        }
        
        private void OnViewClicked()
        {
            _sm.ProjectOverviewFilesSharedToggle.isOn = true;
        }

        private void OnDotMenuClicked(bool isOn)
        {
            _sm.MenuPanel.SetActive(isOn);
        }

        private void CloseMenuPanel()
        {
            _sm.ProjectOverviewButtonDotMenu.isOn = false;
        }

        private void OnProjectRenameClick()
        {
            CloseMenuPanel();
            _sm.Popup_ConfirmationPopup_TitleInput.Display(
                true,
                false,
                "Cancel", 
                "Save",
                "Edit project’s name",
                _project.Name,
                null,
                null,
                RenameProject,
                true,
                32);
        }
        
        private void RenameProject(string newName)
        {
            if (string.IsNullOrEmpty(newName.Trim()))
            {
                _sm.Popup_ErrorMessagePopup.Display("The name can't be empty");
                OnProjectRenameClick();
                return;
            }
            _project.Name = newName;
            _sm.ProjectOverviewProjectNameLabel.text = newName;
            _project.AddOrUpdateDb(null, null, null, false, false);
        }

        private void OnProjectInfoClicked()
        {
            CloseMenuPanel();
            _sm.ProjectInfoPanel.Open(_project);
        }

        private void OnProjectArchiveClicked()
        {
            CloseMenuPanel();
            _sm.Popup_ConfirmationPopup_Title_ColorsReverted.Display(true, false, "Cancel", "Archive", "Archive project", "Are you sure that you want to archive this project?", null, () =>
            {
                RevokeSigningRequests(ArchiveProject);
            }, true);
        }

        private void ArchiveProject()
        {
            _project.IsArchived = true;
            _project.ArchivedById = _sm.AuthManager.User.Id;
            //Remove the project from all side menu sections
            _project.SubStatus = ProjectSubStatus.None;
            _project.CurrentRequesterId = "";
            _project.AddOrUpdateDb(() =>
            {
                _sm.Popup_ErrorMessagePopup.Display("<b>This project has been archived.</b>\nIt is currently read-only, and you can't make any changes. Restore the project to regain full access and continue working with it");
                CompleteRelatedActivity();
            }, OnGetFailure);
        }

        private void RevokeSigningRequests(Action onRevoke)
        {
            var hasFileForSigning = false;
            foreach (var file in _sharedFiles)
            {
                if (file.Status == SharedFile.BoldSignStatus.InProgress)
                {
                    hasFileForSigning = true;
                    UniTaskUtility.AddToList(BoldSignManager.instance.RevokeDocument(file.BoldSignDocumentId, "Project is Archived", file.SignatureRequesterEmail));
                }
            }

            if (!hasFileForSigning)
            {
                onRevoke.Invoke();
                return;
            }
            
            UniTaskUtility.WaitAllInParallel(_sm, onRevoke).Forget();
        }

        private void CompleteRelatedActivity()
        {
            Activity activity = new Activity();
            _sm.StartCoroutine(activity.GetAllWithTask<Activity>(activities =>
            {
                var requestActivity = activities.FirstOrDefault(item => item.Type == ActivityTypes.QUOTE_REQUEST);
                if (requestActivity != null)
                {
                    requestActivity.IsCompleted = true;
                    requestActivity.AddOrUpdateDb(ReloadView);
                    return;
                }
                ReloadView();
            }, _ => ReloadView(), new Dictionary<string, string> {{ "ProjectId", _project.Id}}, null, true, true, 3, 0));
        }
        
        private void OnProjectRestoreClicked()
        {
            CloseMenuPanel();
            _sm.Popup_ConfirmationPopup_Title.Display(
                true,
                false,
                "Cancel", 
                "Restore",
                "<b>Restore project</b>\nAre you sure that you want to restore this project?",
                null,
                RestoreProject,
                true);
        }
        
        private void RestoreProject()
        {
            _project.IsArchived = false;
            _project.ArchivedById = string.Empty;
            _project.AddOrUpdateDb(() =>
            {
                _sm.Popup_SuccessMessagePopup.Display("<b>This project has been restored.</b>\nYou now have full access and can continue working with the project, with all features available to use");
                ReloadView();
            }, OnGetFailure);
        }

        private void OnModelsClicked()
        {
            _sm.SelectPrefferedProjectModelPanel.Open(_project.Id, ReloadView);
        }

        private void OnMeasurementsClicked(bool isOn)
        {
            _sm.ProjectOverviewMeasurementCanvasGroup.interactable = isOn;
            _sm.ProjectOverviewMeasurementCanvasGroup.alpha = isOn ? 1f : 0f;
            _sm.ProjectOverviewMeasurementCanvasGroup.blocksRaycasts = isOn;
            // Exit turns this tab back on with the canvas off, which must not reload the project.
            if (isOn && _sm.ProjectOverviewCanvas.enabled)
                ReloadView();
        }
        
        private void OnContributorsClicked(bool isOn)
        {
            _sm.ProjectOverviewContributorsCanvasGroup.interactable = isOn;
            _sm.ProjectOverviewContributorsCanvasGroup.alpha = isOn ? 1f : 0f;
            _sm.ProjectOverviewContributorsCanvasGroup.blocksRaycasts = isOn;
            if (isOn)
                ReloadView();
        }
        
        private void OnPhotosClicked(bool isOn)
        {
            _sm.ProjectOverviewPhotosCanvasGroup.interactable = isOn;
            _sm.ProjectOverviewPhotosCanvasGroup.alpha = isOn ? 1f : 0f;
            _sm.ProjectOverviewPhotosCanvasGroup.blocksRaycasts = isOn;
            _sm.ProjectPhotos_NoPhotosPanel.SetActive(false);
            if (isOn)
                ReloadView();
        }
        
        private void OnSharedFilesClicked(bool isOn)
        {
            _sm.ProjectOverviewSharedFilesCanvasGroup.interactable = isOn;
            _sm.ProjectOverviewSharedFilesCanvasGroup.alpha = isOn ? 1f : 0f;
            _sm.ProjectOverviewSharedFilesCanvasGroup.blocksRaycasts = isOn;
            _sm.ProjectViewDocumentButton.gameObject.SetActive(!isOn);
            if (isOn)
                ReloadView();
        }
        
        private void OnGetFailure(string error)
        {
            _sm.Popup_ErrorMessagePopup.Display(error);
            _sm.Back();
        }
        
        private void CloseRelatedPanels()
        {
            _sm.SelectPrefferedProjectModelPanel.Close();
            _sm.SelectProjectGroupCallParticipantsPanel.Close();
            _sm.AR_Popup_MeasurementDescription.Close();
            _sm.ProjectInfoPanel.Close();
            _sm.ProjectInviteContributorPanel.Close();
            _sm.deleteDownloadViewPopup.Close();
            _sm.PhotoInfoPanel.Close();
            _sm.FileInfoPanel.Close();
            _sm.ProjectRequestToSignPanel.Close();
        }
        
        // ********************************** MEASUREMENTS ********************************************************
        private void ShowMeasurements()
        {
            CheckToShowAddMeasurements();
            DisplayMeasurements();
        }
        
        private void CheckToShowAddMeasurements()
        {
            var isActive = _project.IsEditable && !_project.IsArchived && _project.Contributors.Contains(_sm.AuthManager.User.Id);
            _sm.ProjectMeasurements_Button_AddMeasurement.gameObject.SetActive(isActive);
        }
        
        private void DisplayMeasurements()
        {
            _sm.ProjectMeasurements_ScrollerController.SetList(_project, CloseMenuPanel, ReloadView);
            _sm.ProjectMeasurements_GameObject_NoMeasurementsPanel.SetActive(_project.Measurements.Count < 1);
            
            HandleCounters();
            GetPhotos();
        }
        
        private void AddExtraMeasurement()
        {
            CloseMenuPanel(); 
            _sm.Popup_ConfirmationPopup_TitleInput.Display(
                true,
                false,
                "Back", 
                "OK",
                "Name your measurement",
                "",
                null,
                null,
                ShowNameYourMeasurementPanelConfirm,
                false,
                0);
        }
        
        private void ShowNameYourMeasurementPanelConfirm(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                _sm.Popup_ErrorMessagePopup.Display("You must enter a name for your measurement");
                AddExtraMeasurement(); 
                return;
            }
            if (_project.Measurements.Where(p => p.Name == value).ToList().Count > 0)
            {
                _sm.Popup_ErrorMessagePopup.Display("That measurement's name is already taken");
                AddExtraMeasurement();
                return;
            }

            _project.Measurements.Add(new ProjectMeasurement(value,0,false));
            _project.AddOrUpdateDb(ReloadView, _ => ReloadView());
        }

        private void AddContributor()
        {
            _sm.ProjectInviteContributorPanel.Open(_project, _contributors, ReloadView);
        }

        // ********************************** PHOTOS ********************************************************
        private void GetPhotos()
        {
            _sm.StartCoroutine(GetPhotosCor());
        }

        private IEnumerator GetPhotosCor()
        {
            yield return null;
            _sm.ProjectPhotos_ScrollerController.SetList(null, null, null);
            _sm.ProjectPhotos_FilePicker.transform.parent.gameObject.SetActive(!_project.IsArchived && _project.Contributors.Contains(_sm.AuthManager.User.Id));
            _photoIcons.Clear();
            _project.GetAllPhotosTexture(_sm.StorageManager, (textures =>
            {
                _photoIcons = textures;
                DisplayPhotos();
            }));
        }
        
        private void DisplayPhotos()
        {
            _sm.ProjectPhotos_ScrollerController.SetList(_project, _photoIcons, ReloadView);
            _sm.ProjectPhotos_NoPhotosPanel.SetActive(_photoIcons == null || _photoIcons.Count < 1);
            
            HandleCounters();
            ShowPanel();
        }
        
        private void OnPhotoAttachmentPickerFileChanged(string fileName, byte[] file)
        {
            if (file == null || file.Length < 1)
                return;
            
            var loadedFileTexture = new Texture2D(2, 2, TextureFormat.RGBA32, false);
            loadedFileTexture.LoadImage(file, true);
            var readableTexture = CreateReadableTexture(loadedFileTexture);
            _sm.StorageManager.DestroyTexture(loadedFileTexture);

            _project.AddPhoto(System.IO.Path.GetFileNameWithoutExtension(fileName), readableTexture, _sm.StorageManager, projectPhoto =>
            {
                _project.AddOrUpdateDb(ReloadView);
            }, OnGetFailure);
        }
        
        
        private Texture2D CreateReadableTexture(Texture2D source, int maxSize = 2048)
        {
            if (source == null)
                return null;

            int w = source.width;
            int h = source.height;

            // Calculate scale factor only if larger than maxSize
            float scale = Mathf.Min(1f, (float)maxSize / Mathf.Max(w, h));
            int targetW = Mathf.Max(1, Mathf.RoundToInt(w * scale));
            int targetH = Mathf.Max(1, Mathf.RoundToInt(h * scale));

            // Resize using Blit
            RenderTexture temp = RenderTexture.GetTemporary(targetW, targetH, 0, RenderTextureFormat.ARGB32, RenderTextureReadWrite.sRGB);
            Graphics.Blit(source, temp);

            // Copy resized content to readable Texture2D
            RenderTexture previous = RenderTexture.active;
            RenderTexture.active = temp;

            Texture2D readable = new Texture2D(targetW, targetH, TextureFormat.RGB24, false);
            readable.ReadPixels(new Rect(0, 0, targetW, targetH), 0, 0);
            readable.Apply(false, false);

            RenderTexture.active = previous;
            RenderTexture.ReleaseTemporary(temp);

            return readable;
        }

        
        // ********************************** FILES SHARED ********************************************************
        private void OnSharedFileAttachmentPickerFileChanged(string fileName, byte[] file)
        {
            CloseSharedFilesDotMenuIfAny();
            var user = _sm.AuthManager.User;
            GenericFile genericFile = new GenericFile( user.CompanyId, fileName, file);
            SharedFile sharedFile = new SharedFile(genericFile, user.Id, string.Empty, user.CompanyId, _projectId);
            _sm.StartCoroutine(_sm.StorageManager.Upload(file, genericFile.GetFirebaseStoragePath(), sharedFile.GenericFile.FileDisplayName, () =>
            {
                AddSharedFileToDb(sharedFile);
            }));
        }

        private void AddSharedFileToDb(SharedFile sharedFile)
        {
            _sharedFiles.Add(sharedFile);
            sharedFile.AddOrUpdateDb(ReloadView);
        }

        private void CloseSharedFilesDotMenuIfAny()
        {
            _sm.ProjectSharedFiles_ScrollerController.CloseDotMenuIfAny();
        }
    }
}
