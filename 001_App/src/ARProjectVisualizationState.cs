/*
 * Runs an AR screen where a project's product models are listed in a scroll list, one is selected,
 * placed on a surface, then dragged, rotated and photographed. Once camera permission succeeds, it
 * fetches the project, keeps only the models with a file name, and hands them to the scroll
 * controller, whose download and selection callbacks spawn the models and choose the active one.
 * UpdateLogic then moves a state string through tap-to-place, tap-to-continue and unlocked, using
 * center-screen and touch raycasts that only accept objects whose name contains "Mesh". Photos are
 * captured at end of frame and are either exported through a file picker or uploaded and recorded
 * as a shared file.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Events;
using UnityEngine.XR.ARFoundation;

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Lean.Touch;

using Random = UnityEngine.Random;
using Piglet;

using App;
using TMPro;
using Aldalix;


/*
	CustomerViewsARProjectVisualization using filtered model list so it fits with requirements :
		WithFileName = model did not came from an import - there is a filename
*/
public class ARProjectVisualizationState : ARState
{
	#region Fields
	/// <summary>
	/// Starts as a Project built only from the id in parameters[0], then is replaced by the fetched
	/// object in OnGetProjectSuccess.
	/// </summary>
	private Project _project;
	private Product _product;
	/// <summary>
	/// Every model the scroll controller has downloaded during this visit; Exit destroys their
	/// objects and empties the list.
	/// </summary>
	private List<SpawnedModel> _spawnedModels = new List<SpawnedModel>();
	/// <summary>
	/// The one model that is shown, moved and rotated; null until OnModelSelected runs, and reset
	/// by Exit.
	/// </summary>
	public SpawnedModel selectedModel;

	/// <summary>
	/// Optional id taken from parameters[1]; when it is null or empty,
	/// DefineDefaultVisualisationIndex falls back to the first model with a file name.
	/// </summary>
	private string _modelIdToSelectFirst;
	/// <summary>
	/// Sentinel position given to every freshly downloaded model; a tap only confirms placement
	/// once the center raycast has moved the model off it.
	/// </summary>
	Vector3 initialPosition = new Vector3(-1000, -1000, -1000);
	/// <summary>
	/// Latest value from the touch manager's OnDistance event; a drag only starts moving the model
	/// once this exceeds 0.1.
	/// </summary>
	float dragDistance;
	/// <summary>
	/// Stays false until a drag passes the 0.1 threshold; any frame without a single moving touch
	/// in UNLOCKED sets it back, so each new drag must pass the threshold again.
	/// </summary>
	bool firstDrag;

    /// <summary>
    /// Holds one of the VISUALIZATIONSTATE values. Exit clears it, so it stays null until the first
    /// ChangeState of each visit and UpdateLogic does nothing state-specific before a model is selected.
    /// </summary>
    private string currentState;
    [SerializeField]
    Vector3 pos;
	/// <summary>
	/// Placement steps, compared as strings: TAP_TO_PLACE, then TAP_TO_CONTINUE after a tap on a
	/// placed model, then UNLOCKED after any further tap.
	/// </summary>
	private static class VISUALIZATIONSTATE
	{
        public const string TAP_TO_PLACE = "TAP_TO_PLACE";
        public const string TAP_TO_CONTINUE = "TAP_TO_CONTINUE";
        public const string UNLOCKED = "UNLOCKED";
    }

    /// <summary>
    /// Most recent screenshot; the previous texture is destroyed when a new one arrives, and both
    /// save and share encode this one.
    /// </summary>
    private Texture2D photoTexture;
    /// <summary>
    /// Built by OnShare and kept so the upload callback can write the same record to the database.
    /// </summary>
    private SharedFile lastSharedFile;
    /// <summary>
    /// Index into _modelsToVisualize, not into the product's full list, of the model to select
    /// first.
    /// </summary>
    private int defaultVisulisationIndex;
    #endregion


    #region Properties
    /// <summary>
    /// Product models with a non-blank file name, in product order; the scroll controller shows
    /// this list and the default index points into it.
    /// </summary>
    private List<ProductModel> _modelsToVisualize = new List<ProductModel>();
	#endregion


	#region Constructors
	public ARProjectVisualizationState(AppStateMachine stateMachine, string name = "ARProjectVisualizationState") : base(nameof(ARProjectVisualizationState), stateMachine)
	{
		_sm = stateMachine;
	}
	#endregion


	#region General State
	/// <summary>
	/// UI setup happens in OnPermissionSuccess, which the base Enter reaches through the camera
	/// permission check.
	/// </summary>
	public override void Enter()
	{
		base.Enter();
	}

	/// <summary>
	/// Expects parameters[0] to be the project id string and parameters[1] an optional model id;
	/// the base call enables AR before the UI is shown.
	/// </summary>
	protected override void OnPermissionSuccess()
    {
        base.OnPermissionSuccess();

        // The direct cast throws if parameters[0] is not a string, while the as-cast on the next
        // line just leaves the model id null.
        _project = new Project((string)parameters[0]);
        _modelIdToSelectFirst = parameters[1] as string;

		// Clear the scroll controller.
		_sm.CustomerViewsARProjectVisualization_ModelScrollController.SetList();

		// Enable canvas.
		_sm.CustomerViewsARProjectVisualization_Canvas.enabled = true;
		// Activates the parent of the product parent, which holds every spawned model; Exit
		// deactivates it again.
		_sm.CustomerViewsARProjectVisualization_GameObject_ProductParent.transform.parent.gameObject.SetActive(true);

		// Reset because the field keeps its last OnDistance value between visits.
		dragDistance = 0;

		// Add listeners.
		_sm.CustomerViewsARProjectVisualization_Button_Back.onClick.AddListener(OnBackButtonClicked);
		_sm.CustomerViewsARProjectVisualization_Button_Unplace.onClick.AddListener(OnUnplaceButtonClicked);
		// UpdateDistance stores the distance that gates the first drag; Exit removes this
		// listener.
		_sm.LeanManager.leanMultiUpdate.OnDistance.AddListener(UpdateDistance);
        _sm.bothUserViewsTakePhoto_Canvas.enabled = true;
        _sm.bothUserViewsTakePhoto_BackButton.gameObject.SetActive(false);
        _sm.CustomerViewsARProjectVisualization_GameObject_Unlocked.SetActive(false);
        _sm.bothUserViewsTakePhoto_Button.onClick.AddListener(OnTakePhotoButtonClicked);
        // The photo button stays hidden until ChangeState reaches UNLOCKED.
        EnablePhotoButton(false);

		EnableScroll(true);
        firstDrag = false;

		// Get the project.
		_sm.StartCoroutine(_project.GetWithTask<Project>(OnGetProjectSuccess, OnGetProjectFailure));
	}

    /// <summary>
    /// Overrides the base popup with a visualization-specific message; Cancel goes back, and
    /// Settings also goes back through OpenSettingsClicked.
    /// </summary>
    protected override void OnPermissionFailed()
    {
        _sm.Popup_ConfirmationPopup_PermissionRequirement.Display(
            optionalButtonEnabled: false,
            dismissButtonEnabled: false,
            dismissButtonText: "Cancel",
            confirmButtonText: "Settings",
            message: "MelmeBex needs access to your camera to allow you to visualize the product in your space using augmented reality.\n\nPlease enable camera permissions in your device settings to continue.",
            cancelAction: _sm.Back,
            confirmAction: OpenSettingsClicked
        );
    }

    /// <summary>
    /// Undoes OnPermissionSuccess: removes its listeners, destroys the spawned models and resets
    /// the selection and state string, so the next visit starts with no model; the base Exit
    /// disables AR.
    /// </summary>
    public override void Exit()
	{
		base.Exit();

		// Disable canvas.
		_sm.CustomerViewsARProjectVisualization_Canvas.enabled = false;

		// Remove listeners.
		_sm.CustomerViewsARProjectVisualization_Button_Back.onClick.RemoveListener(OnBackButtonClicked);
		_sm.CustomerViewsARProjectVisualization_Button_Unplace.onClick.RemoveListener(OnUnplaceButtonClicked);

		// Scroll is turned back on because TAP_TO_CONTINUE and UNLOCKED lock it, and the
		// controller belongs to the state machine rather than this state.
		EnableScroll(true);
		// Destroy spawned models.
		foreach (SpawnedModel model in _spawnedModels)
		{
			UnityEngine.Object.Destroy(model.ModelObject);
        }
		// Cleared after destroying the objects, so the next visit's OnModelDownload starts from an
		// empty list.
		_spawnedModels.Clear();
		_modelsToVisualize.Clear();
		
		// Disable product parent
		_sm.CustomerViewsARProjectVisualization_GameObject_ProductParent.transform.parent.gameObject.SetActive(false);

		_sm.LeanManager.leanMultiUpdate.OnDistance.RemoveListener(UpdateDistance);

		// Delete the cache.
		CacheManager.DeleteCacheFolder(CacheManager.CacheType.ProjectVisualization);
		_sm.CustomerViewsARProjectVisualization_Canvas_TapToContinue.enabled = false;
		EnablePhotoButton(false);

		_sm.bothUserViewsTakePhoto_Canvas.enabled = false;
		_sm.bothUserViewsTakePhoto_Button.onClick.RemoveListener(OnTakePhotoButtonClicked);
		// Same argument-less SetList call as on entry, which leaves the controller with no models.
		_sm.CustomerViewsARProjectVisualization_ModelScrollController.SetList();
        selectedModel = null;
        currentState = null;
    }
	#endregion

    /// <summary>
    /// Runs every frame. In TAP_TO_PLACE the selected model follows the center-screen hit; touch 0
    /// then drives the state transitions and, in UNLOCKED, the dragging.
    /// </summary>
    public override void UpdateLogic()
    {
        base.UpdateLogic();
        // Raycast from center of the screen
        int screenWidth = _sm.ARManager.Camera.pixelWidth;
        int screenHeight = _sm.ARManager.Camera.pixelHeight;
        // Screen center in pixels; for example, a 1170x2532 camera gives (585, 1266).
        Vector2 center = new Vector2(screenWidth / 2f, screenHeight / 2f);
        if (currentState == VISUALIZATIONSTATE.TAP_TO_PLACE)
        {
            // If the ray misses or hits an object without "Mesh" in its name, nothing moves, so
            // the model stays at initialPosition until a qualifying hit.
            if(selectedModel != null && selectedModel.ModelObject != null && Physics.Raycast(_sm.ARManager.Camera.ScreenPointToRay(center), out RaycastHit hit, 1000f) && hit.transform.gameObject.name.Contains("Mesh"))
            {
				selectedModel.ModelObject.transform.position = hit.point;
                // Assuming you have a reference to the camera transform
                Vector3 cameraPosition = _sm.ARManager.Camera.transform.position;
                // Get the vertical component of the model's position
                Vector3 modelVerticalPosition = new Vector3(cameraPosition.x, selectedModel.ModelObject.transform.position.y, cameraPosition.z);
                // Rotate the model to face the camera
                selectedModel.ModelObject.transform.LookAt(modelVerticalPosition);
                // LookAt aims the forward axis at the camera's position at the model's height, so
                // the model turns only about the vertical axis; the 180-degree turn about local up
                // then points the forward axis away from the camera.
                selectedModel.ModelObject.transform.Rotate(0, 180f, 0);
            }
        }

        // Only the first touch is read; two or more fingers fall to the else branch and end any
        // drag, leaving rotation to the twist component.
        if (Input.touchCount > 0)
        {
            var touch = Input.GetTouch(0);
            if (Input.touchCount == 1)
            {
                // A tap confirms placement only after the model has left initialPosition, meaning
                // the center raycast has hit at least once.
                if (touch.phase == TouchPhase.Began && currentState == VISUALIZATIONSTATE.TAP_TO_PLACE && selectedModel != null && selectedModel.ModelObject != null && selectedModel.ModelObject.transform.position != initialPosition)
                {
                    // Taps on UI, such as the scroll list, do not confirm placement; the return
                    // also skips the rest of this frame.
                    if (IsPointerOverUI()) { return; }
                    ChangeState(VISUALIZATIONSTATE.TAP_TO_CONTINUE);
                }
                else if (touch.phase == TouchPhase.Began && currentState == VISUALIZATIONSTATE.TAP_TO_CONTINUE)
                {
                    // Any new touch in TAP_TO_CONTINUE unlocks the model, with no UI check.
                    ChangeState(VISUALIZATIONSTATE.UNLOCKED);
                }
                else if (touch.phase == TouchPhase.Moved && currentState == VISUALIZATIONSTATE.UNLOCKED && selectedModel != null && selectedModel.ModelObject != null)
                {
                    // The first move of a drag waits until dragDistance exceeds 0.1, so a small
                    // slip of the finger does not shift the model.
                    if (!firstDrag)
                    {
                        if (dragDistance > 0.1f)
                        {
                            // A touch ray hitting a Mesh object snaps the model to the hit point;
                            // otherwise the touch is projected at the model's current distance
                            // from the camera, and only x and z are used.
                            if (Physics.Raycast(_sm.ARManager.Camera.ScreenPointToRay(touch.position), out RaycastHit hit, 1000f) && hit.transform.gameObject.name.Contains("Mesh"))
                            {
                                pos = hit.point;
                            }
                            else
                            {
                                // Get the distance to the object's original position, from the camera
                                float distance = Mathf.Abs(Vector3.Distance(selectedModel.ModelObject.transform.position, _sm.ARManager.Camera.transform.position));

                                // Set the touch position to hit the world at that distance
                                Vector3 worldPosition = _sm.ARManager.Camera.ScreenToWorldPoint(new Vector3(touch.position.x, touch.position.y, distance));

                                // Update the position, using the original height the model was at (so it doesn't fly off upwards)
                                pos = new Vector3(worldPosition.x, selectedModel.ModelObject.transform.position.y, worldPosition.z);
                            }

                            // Update the position of the model
                            selectedModel.ModelObject.transform.position = pos;

                            // Later move frames of this drag skip the threshold check.
                            firstDrag = true;
                        }
                    }
                    else
                    {
                        // Uses the same placement rule as the first drag step.
                        if (Physics.Raycast(_sm.ARManager.Camera.ScreenPointToRay(touch.position), out RaycastHit hit, 1000f) && hit.transform.gameObject.name.Contains("Mesh"))
                        {
                            pos = hit.point;
                        }
                        else
                        {
                            // Get the distance to the object's original position, from the camera
                            float distance = Mathf.Abs(Vector3.Distance(selectedModel.ModelObject.transform.position, _sm.ARManager.Camera.transform.position));

                            // Set the touch position to hit the world at that distance
                            Vector3 worldPosition = _sm.ARManager.Camera.ScreenToWorldPoint(new Vector3(touch.position.x, touch.position.y, distance));

                            // Update the position, using the original height the model was at (so it doesn't fly off upwards)
                            pos = new Vector3(worldPosition.x, selectedModel.ModelObject.transform.position.y, worldPosition.z);
                        }

                        // Update the position of the model
                        selectedModel.ModelObject.transform.position = pos;

                    }
                }
                else
                {
                    // Any other phase, such as Stationary or Ended, or any other state ends the
                    // drag.
                    firstDrag = false;
                }
            }
            else
            {
                // Two or more fingers end the drag.
                firstDrag = false;
            }
        }
        else
        {
            // No touch at all ends the drag.
            firstDrag = false;
        }
    }

    #region CallBacks
    /// <summary>
    /// Builds the list to show from the fetched product, picks the default index, hands both with
    /// the download and selection callbacks to the scroll controller, then hides the loading
    /// screen.
    /// </summary>
    private void OnGetProjectSuccess(Project project)
	{
		_project = project; // Update the variable with the correct object.
		_product = _project.Product;

		_sm.CustomerViewsARProjectVisualization_Text_ProjectName.text = _project.Name;
		_sm.CustomerViewsARProjectVisualization_Text_ProductName.text = _product.Name;

        // Fill in the product's main model from the list of models, since it's stored in a different variable for some reason.
        if (_product.Model != null)
        {
            // Avoid duplicates by id.
            bool idExists = false;

            // Linear scan by id; the main model is appended only when no entry shares its id, so
            // it never appears twice.
            foreach (ProductModel model in _product.Models)
            {
                if (model.Id.Equals(_product.Model.Id))
                {
                    idExists = true;
                }
            }

            if (!idExists)
            {
                // Appends to the fetched product's own list, so the main model comes last unless
                // it was already present.
                _product.Models.Add(_product.Model);
            }
        }

        // Filter those models based on criteria
        _modelsToVisualize = _product.Models.Where(x => !string.IsNullOrWhiteSpace(x.FileName)).ToList(); // Model must have a file name, i.e, exported already

        // Computed against the filtered list, so it must be used with _modelsToVisualize.
        defaultVisulisationIndex = DefineDefaultVisualisationIndex(_modelsToVisualize, _modelIdToSelectFirst);

        _sm.CustomerViewsARProjectVisualization_ModelScrollController.SetDelegates(OnModelDownload, OnModelSelected);
        // The list and index given here are what OnModelDownload compares against when it
        // auto-selects the first model.
        _sm.CustomerViewsARProjectVisualization_ModelScrollController.SetList(_modelsToVisualize, defaultVisulisationIndex);

        AppManager.SetLoadingScreen(false);
    }

    /// <summary>
    /// Any fetch error leaves the state by going back; the error text is not shown.
    /// </summary>
    private void OnGetProjectFailure(string error)
	{
		_sm.Back();
	}

	/// <summary>
	/// Called per spawned model. It parks the model hidden at initialPosition under the product
	/// parent, with a fader and a twist rotator that stays disabled until UNLOCKED.
	/// </summary>
	private void OnModelDownload(SpawnedModel model)
	{
        // Parent the model object to the product parent.
        model.ModelObject.transform.parent = _sm.CustomerViewsARProjectVisualization_GameObject_ProductParent.transform;
        // Zeroed before the sentinel position is applied, so the rotation starts at identity.
        model.ModelObject.transform.position = Vector3.zero;
        model.ModelObject.transform.rotation = Quaternion.identity;

        // Set the initial position.
        model.ModelObject.transform.position = initialPosition;

		// Create the fader & touch components.
		model.Fader = model.ModelObject.AddComponent<ObjectFader>();
        model.RotateAxis = model.ModelObject.AddComponent<LeanTwistRotateAxis>();
        model.RotateAxis.Sensitivity = 1.5f;
        // Needs two fingers, while UpdateLogic drags only with exactly one.
        model.RotateAxis.Use.RequiredFingerCount = 2;
        model.RotateAxis.enabled = false;
        // Stays hidden until OnModelSelected activates it.
        model.ModelObject.SetActive(false);
        // Add this model to the list.
        _spawnedModels.Add(model);

        // Select the default model.
        // if this model is the one where we are attempting to start, and if the
        // selectedModel is still null (if we have not yet decided on the model user wants to visualise)
        if (selectedModel == null && model.ProductModel.Id.Equals(_modelsToVisualize[defaultVisulisationIndex].Id))
        {
            // Sets the toggle and raises its change event explicitly; the selectedModel == null
            // guard stops later downloads from repeating this.
            model.SelectionToggle.isOn = true;
            model.SelectionToggle.onValueChanged.Invoke(true);
        }
	}

	/// <summary>
	/// Swaps the visible model. The old one is faded, hidden and its pose copied to the new one,
	/// then the step returns to TAP_TO_PLACE, and other spawned models with a different id are
	/// marked unselected. A null model just clears the selection.
	/// </summary>
	private void OnModelSelected(SpawnedModel model)
	{
        //fade out and hide the one we are switching out of
        if (selectedModel != null)
        {
            selectedModel.Fader.FadeOut();
            selectedModel.ModelObject.SetActive(false);
            if (model != null)
            {
                // Copying position and rotation keeps the new model where the old one stood,
                // though TAP_TO_PLACE makes it follow the center raycast again.
                model.ModelObject.transform.position = selectedModel.ModelObject.transform.position;
                model.ModelObject.transform.rotation = selectedModel.ModelObject.transform.rotation;
            }
        }
        selectedModel = model;

        selectedModel?.ModelObject?.SetActive(true);
        // Runs even for a null model, so the UI always returns to tap-to-place.
        ChangeState(VISUALIZATIONSTATE.TAP_TO_PLACE);

        if (model == null)
        {
            return;
        }

        // Compared by product model id, so only the chosen model keeps Selected.
        foreach (SpawnedModel spawnedModel in _spawnedModels)
        {
            if (!spawnedModel.ProductModel.Id.Equals(model.ProductModel.Id))
            {
                spawnedModel.Selected = false;
            }
        }
    }

	/// <summary>
	/// Returns the first index that meets ConformsToDefaultCondition, or 0 if none does; for
	/// example, ids [a, b, c] with b requested give 1, and an id that is not in the list gives 0.
	/// </summary>
	private int DefineDefaultVisualisationIndex(List<ProductModel> models, string modelIdToSelectFirst)
	{
        int defaultVisulisationIndex = 0;
        for (int i = 0; i < models.Count; i++)
        {
            if (ConformsToDefaultCondition(models[i], modelIdToSelectFirst))
            {
                defaultVisulisationIndex = i;
                break;
            }
        }
        return defaultVisulisationIndex;
	}
    /// <summary>
    /// With no requested id, any model with a non-empty file name qualifies; every entry of the
    /// filtered list has one, so the result is then 0.
    /// </summary>
    private bool ConformsToDefaultCondition(ProductModel model, string modelIdToSelectFirst)
    {
        if (string.IsNullOrEmpty(modelIdToSelectFirst))
        {
            return !string.IsNullOrEmpty(model.FileName);
        }
        else
        {
            return model.Id.Equals(modelIdToSelectFirst);
        }
    }

    /// <summary>
    /// Hides all step UI and disables rotation on the selected model, then enables what the target
    /// step needs and records it. UNLOCKED turns on rotation and the photo button, and both later
    /// steps lock the scroll list.
    /// </summary>
    private void ChangeState(string state)
    {
        _sm.CustomerViewsARProjectVisualization_GameObject_TapToPlace.SetActive(false);
        _sm.CustomerViewsARProjectVisualization_GameObject_Unlocked.SetActive(false);

        _sm.CustomerViewsARProjectVisualization_Canvas_TapToContinue.enabled = false;

        if(selectedModel != null)
        {
            selectedModel.RotateAxis.enabled = false;
        }

        if (state == VISUALIZATIONSTATE.TAP_TO_PLACE)
        {
            // Faded out while it follows the center hit; TAP_TO_CONTINUE fades it back in.
            if(selectedModel != null) selectedModel.Fader.FadeOut();
			_sm.CustomerViewsARProjectVisualization_GameObject_TapToPlace.SetActive(true);
        }
        else if (state == VISUALIZATIONSTATE.TAP_TO_CONTINUE)
        {
			if (selectedModel != null) selectedModel.Fader.FadeIn();
			_sm.CustomerViewsARProjectVisualization_Canvas_TapToContinue.enabled = true;
			_sm.CustomerViewsARProjectVisualization_GameObject_Unlocked.SetActive(false);
			EnableScroll(false);
		}
        else if (state == VISUALIZATIONSTATE.UNLOCKED)
        {
            _sm.CustomerViewsARProjectVisualization_GameObject_Unlocked.SetActive(true);
            if (selectedModel != null)
            {
                selectedModel.RotateAxis.enabled = true;
            }
            EnablePhotoButton(true);
            EnableScroll(false);
        }

        currentState = state;
    }

    /// <summary>
    /// Receives the touch manager's distance, which UpdateLogic reads before the first drag.
    /// </summary>
    private void UpdateDistance(float distance)
    {
        dragDistance = distance;
    }

    #endregion

    #region UI Callbacks
    private void OnBackButtonClicked()
	{
		_sm.Back();
	}

	/// <summary>
	/// Returns to placement: the model follows the center raycast again, the photo button hides and
	/// the list can scroll again.
	/// </summary>
	private void OnUnplaceButtonClicked()
	{
		// Remove Unlock UI
		// Enable Change State to Tap To Place
		ChangeState(VISUALIZATIONSTATE.TAP_TO_PLACE);
		EnablePhotoButton(false);

		EnableScroll(true);
		// Brings back the back button and canvas, which RecordFrame hides while capturing.
		_sm.CustomerViewsARProjectVisualization_Button_Back.gameObject.SetActive(true);
        _sm.CustomerViewsARProjectVisualization_Canvas.enabled = true;
    }

	private void EnablePhotoButton(bool enable)
	{
		_sm.bothUserViewsTakePhoto_Button.gameObject.SetActive(enable);
	}

    private void EnableScroll(bool enable)
    {
		_sm.CustomerViewsARProjectVisualization_ModelScrollController.EnableScroll(enable);
    }

    #endregion

    #region Photo

    /// <summary>
    /// Capture flow: hide the UI, wait for end of frame, take the screenshot, then show the
    /// screenshot popup.
    /// </summary>
    private void OnTakePhotoButtonClicked()
    {
        _sm.StartCoroutine(RecordFrame(RecordFrameCallback));
    }

    private IEnumerator RecordFrame(Action<Texture2D> callback)
    {
        EnablePhotoButton(false);
		_sm.CustomerViewsARProjectVisualization_Button_Back.gameObject.SetActive(false);
        _sm.CustomerViewsARProjectVisualization_Canvas.enabled = false;

        // Waiting for end of frame lets the frame finish rendering without the hidden canvas
        // before the screenshot is taken.
        yield return new WaitForEndOfFrame();

        callback.Invoke(ScreenshotUtility.TakeScreenshot());
    }

    private void RecordFrameCallback(Texture2D texture)
    {
        EnablePhotoButton(true);
        // The previous screenshot texture is destroyed before it is replaced.
        if (photoTexture) UnityEngine.Object.Destroy(photoTexture);
        photoTexture = texture;

        // The popup's share and save actions use photoTexture, and RestoreUI is its close action.
        _sm.Popup_Screenshot.Display(photoTexture, OnShare, OnSave, RestoreUI);
    }

    private void RestoreUI()
    {
        _sm.CustomerViewsARProjectVisualization_Button_Back.gameObject.SetActive(true);
        _sm.CustomerViewsARProjectVisualization_Canvas.enabled = true;
    }

    /// <summary>
    /// Writes the JPG to the temporary cache folder as fileName.jpg, then exports it through the
    /// mobile or desktop picker; either callback hides the loading screen and restores the UI
    /// whatever success is.
    /// </summary>
    private void OnSave(string fileName)
    {
        byte[] bytes = photoTexture.EncodeToJPG();
        string filePath = Path.Combine(Application.temporaryCachePath, fileName + ".jpg");
        File.WriteAllBytes(filePath, bytes);

        // mobile feature
        if (AppManager.instance.isDesktop == false)
        {
            NativeFilePicker.ExportFile(filePath, (success) => {
                AppManager.SetLoadingScreen(false);
                RestoreUI();
            });
        }
        // desktop feature
        else
        {
            DesktopFilePicker.ExportFile(filePath, (success) => {
                AppManager.SetLoadingScreen(false);
                RestoreUI();
            });
        }
    }

    private void OnShare(string value)
    {
        // Encodes the screenshot again and builds a shared file tied to the user, their associated
        // user and their company; the upload's success callback then records it in the database.
        GenericFile genericFile = new GenericFile(_sm.AuthManager.User.CompanyId, value+".jpg", photoTexture.EncodeToJPG());
        lastSharedFile = new SharedFile(genericFile, _sm.AuthManager.User.Id, _sm.AuthManager.User.AssociatedUserId, _sm.AuthManager.User.CompanyId);

        _sm.StartCoroutine(_sm.StorageManager.Upload(
            lastSharedFile.GenericFile.File, // Byte array
            genericFile.GetFirebaseStoragePath(), // Path
            lastSharedFile.GenericFile.FileDisplayName, // Name
            OnFileUploadedToCloudStorageSuccess
        ));
    }

    private void OnFileUploadedToCloudStorageSuccess()
    {
        AddSharedFileToDb(); // Since the file already exists, it needs to be shown in shared files.
    }

    private void AddSharedFileToDb()
    {
        lastSharedFile.AddOrUpdateDb(AddSharedFileToDbSuccessful);
    }

    /// <summary>
    /// Last step of sharing: hides the loading screen, restores the UI and shows a confirmation
    /// popup.
    /// </summary>
    private void AddSharedFileToDbSuccessful()
    {
        // Update the loading screen.
        AppManager.SetLoadingScreen(false);
        RestoreUI();
        _sm.Popup_SuccessMessagePopup.Display("Photo saved to your shared files", 3);
    }
    #endregion

}
