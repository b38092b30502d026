/*
 * Runs the AR tape-measure step of a project. Once camera permission is granted, it loads the
 * project named by the state's string parameter and downloads the product's measurement icons. It
 * then leads the user through each required measurement, any number of named extra measurements
 * and optional photos, and finally marks the project complete and saves it. EvaluateNextAction is
 * the hub: every popup answer, save callback and finished measurement calls back into it, and it
 * picks the next step from currentMeasurementIdx and the boolean flags. Each frame, UpdateLogic
 * feeds touches into Measuring, which raycasts to place two points and turns their spacing into
 * inches. Listeners added in OnPermissionSuccess are removed again in Exit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Aldalix;
using Aldalix.FiniteStateMachine;

namespace App
{
    public class ARMeasuringTapeState : ARState
    {
        private Project project;
        private Product product;

        /// <summary>
        /// Two touches make one measurement. The first Began touch sets measuringStep to 1 and
        /// places the start point, the second sets it to 2 and places the end point, and lifting
        /// the finger at step 2 ends the measurement.
        /// </summary>
        private const int measuringStepsCount = 2;
        private int measuringStep = 1;
        /// <summary>
        /// Multiplies raycast distances before they are shown with an inch label, so a spacing of 1
        /// scene unit reads as 39.37 inches.
        /// </summary>
        private const float measurementFactor = 39.37f;

        /// <summary>
        /// Seconds passed to ARManager.ShowMesh when a touch ray hits nothing.
        /// </summary>
        private float _meshShowDuration = 4.0f;
        private bool hasFinishedTakingMeasurements;
        private bool userRejectedTakingPhoto;
        private bool userRejectedTakingExtraMeasurement;
        private bool isUserTakingPhoto;
        private bool isRecordingScreenshot;
        private bool isMeasuring;
        private bool hasPopupVisible;
        /// <summary>
        /// This is false while the type dropdown is offered. The first raycast hit in Measuring
        /// calls HideMeasuringTypeDropdown, which sets it to true and builds the points and tools
        /// for the type chosen at that moment.
        /// </summary>
        private bool measuringTypeChosen;
        /// <summary>
        /// Once true, CheckConditionsToShowDescription skips the description popup for the current
        /// index. Moving the index resets it, so every required measurement gets its own
        /// description.
        /// </summary>
        private bool tutorialChecked;
        /// <summary>
        /// Keeps UpdateCanvasesVisibility idle from permission success until InitializeView has set
        /// up the current measurement.
        /// </summary>
        private bool readyForUpdate;
        /// <summary>
        /// Once true, the back button saves the project as complete instead of simply leaving the
        /// state.
        /// </summary>
        private bool requiredMeasurementAreDone;
        /// <summary>
        /// True while a named extra measurement is being taken. Pressing back then discards that
        /// entry before leaving.
        /// </summary>
        private bool extraMeasuringNow;
        /// <summary>
        /// Index into project.Measurements of the entry being worked on. Below the product's
        /// required count it also indexes product.RequiredMeasurements.
        /// </summary>
        private int currentMeasurementIdx;
        private GameObject startPoint;
        private GameObject endPoint;
        private Vector3 startPos;
        private Vector3 endPos;
        /// <summary>
        /// The ray is cast 150 pixels above the touch, so the placed point sits above the fingertip
        /// rather than under it.
        /// </summary>
        private readonly Vector2 measuringScreenpointOffset = new(0, 150);
        /// <summary>
        /// This state owns the texture. A new capture destroys the previous one before replacing
        /// it.
        /// </summary>
        private Texture2D lastPhotoTexture;
        private MeasuringTypes measuringType;
        /// <summary>
        /// In free style the main tool draws and labels the straight line. In the projected modes
        /// the main tool draws the straight line unlabelled, and the additional tool draws and
        /// labels the projected one.
        /// </summary>
        private MeasuringTool mainMeasuringTool;
        private MeasuringTool additionalMeasuringTool;
        /// <summary>
        /// Entries line up index for index with the dropdown options built by PopulateDropDown, so
        /// a dropdown value maps straight to a type.
        /// </summary>
        private List<MeasuringTypes> allowedMeasurementOptions;

        public ARMeasuringTapeState(AppStateMachine stateMachine, string name = "ARMeasuringTapeState") : base(name, stateMachine)
        {
            _sm = stateMachine;
        }

        public override void Enter()
        {
            base.Enter();
        }

        protected override void OnPermissionSuccess()
        {
            base.OnPermissionSuccess();
            
            // Validate has already ensured that parameters[0] is a non-null string. This Project
            // is only a handle: the fetched instance replaces it in OnGetProjectSuccess.
            project = new((string)parameters[0]);
            // HideMeasuringTools also activates the AR measure root, so point objects created
            // under it later can become visible.
            HideMeasuringTools();

            _sm.CustomerViewsMeasurementAR_MeasuringDropdown.gameObject.SetActive(true);
            // These handlers are paired with RemoveListener calls in Exit. Without those calls,
            // re-entering the state would attach each handler again and fire it twice.
            _sm.CustomerViewsMeasurementAR_Button_Back.onClick.AddListener(OnButtonBackClicked);
            _sm.CustomerViewsMeasurementAR_Button_PhotoButton.onClick.AddListener(OnButtonPhotoButtonClicked);
            _sm.CustomerViewsMeasurementAR_MeasuringDropdown.onValueChanged.AddListener(OnDropdownValueChanged);

            _sm.CustomerViewsMeasurementAR_Canvas_MainPanel.gameObject.SetActive(true);
            _sm.AR_Popup_MeasurementDescription.Close();
            _sm.CustomerViewsMeasurementAR_Canvas_MainBackButton.enabled = false;

            // The flags are cleared before the fetch starts, so the back button and the per-frame
            // update behave as at the start until InitializeView runs.
            readyForUpdate = false;
            extraMeasuringNow = false;
            requiredMeasurementAreDone = false;

            // The fetch runs as a coroutine on the state machine. Success leads to the icon
            // download and then InitializeView; failure leaves the state.
            _sm.StartCoroutine(project.GetWithTask<Project>(OnGetProjectSuccess, OnGetProjectFailure));
        }

        protected override void OnPermissionFailed()
        {
            // Cancel returns to the previous state, and Settings calls OpenSettingsClicked.
            _sm.Popup_ConfirmationPopup_PermissionRequirement.Display(false, false, "Cancel", "Settings",
                "QuaririaAR needs access to your camera to take measurements using augmented reality.\n\nPlease enable camera permissions in your device settings to continue.",
                _sm.Back, OpenSettingsClicked
            );
        }

        public override void Exit()
        {
            base.Exit();

            // The dropdown selection is reset to its first option, so the next visit does not
            // start from the last chosen type.
            _sm.CustomerViewsMeasurementAR_MeasuringDropdown.value = 0;
            _sm.CustomerViewsMeasurementAR_Canvas_MeasuringDropdown.enabled = false;

            _sm.CustomerViewsMeasurementAR_Button_Back.onClick.RemoveListener(OnButtonBackClicked);
            _sm.CustomerViewsMeasurementAR_Button_PhotoButton.onClick.RemoveListener(OnButtonPhotoButtonClicked);
            _sm.CustomerViewsMeasurementAR_MeasuringDropdown.onValueChanged.RemoveListener(OnDropdownValueChanged);

            HideAll();
        }

        /// <summary>
        /// UpdateCanvasesVisibility runs before Measuring, and Measuring does nothing unless
        /// CanMeasure passes.
        /// </summary>
        public override void UpdateLogic()
        {
            base.UpdateLogic();
            UpdateCanvasesVisibility();
            Measuring();
        }

        /// <summary>
        /// The state accepts exactly one parameter, and it must be a non-null string. Any other
        /// count or type fails validation.
        /// </summary>
        public override bool Validate()
        {
            if (parameters.Length != 1)
            {
                return false;
            }

            if (parameters[0] == null || parameters[0].GetType() != typeof(string))
            {
                return false;
            }

            return true;
        }

        private void OnGetProjectSuccess(Project project)
        {
            this.project = project;
            product = project.Product;

            // The flow indexes product.RequiredMeasurements from 0, so a product with no required
            // entry is refused and the state leaves.
            if (product.RequiredMeasurements.Count > 0)
            {
                DownloadAllMeasurementIcons();
                return;
            }
            else
            {
                _sm.Popup_ErrorMessagePopup.Display("The product you've selected requires at least 1 required measurement. Please contact your company's representative.", 3f);
                _sm.Back();
            }
        }

        private void OnGetProjectFailure(string error)
        {
            _sm.Back();
        }

        /// <summary>
        /// When an extra measurement is in progress, its entry is removed first and the index steps
        /// back, so the saved project keeps only the finished entries.
        /// </summary>
        private void OnButtonBackClicked()
        {
            if (extraMeasuringNow)
            {
                project.Measurements.RemoveAt(currentMeasurementIdx);
                PreviousCurrentMeasurementIdx();
            }

            if (requiredMeasurementAreDone)
            {
                CompleteProject();
            }
            else
            {
                _sm.Back();                
            }
        }

        private void OnDropdownValueChanged(int value)
        {
            // The value is the dropdown's option index, which matches allowedMeasurementOptions
            // one to one.
            measuringType = allowedMeasurementOptions[value];
        }

        private void OnTutorialGotClicked()
        {
            // Closing the description popup re-runs EvaluateNextAction. With tutorialChecked now
            // true, it goes straight to the dropdown and starts measuring.
            tutorialChecked = true;
            EvaluateNextAction();
        }

        private void InitializeView()
        {
            // If the product lists 3 required measurements and the project count returns 1, the
            // index becomes 1 and a new entry named after the second required measurement is
            // appended.
            if (project.GetRequiredMeasurementsCount() < product.RequiredMeasurements.Count)
            {
                currentMeasurementIdx = project.GetRequiredMeasurementsCount();
                project.Measurements.Add(new ProjectMeasurement(product.RequiredMeasurements[currentMeasurementIdx].Name, 0, true));
            }
            else
            {
                // Every required measurement already has an entry, so the flow resumes at the
                // first entry that is not confirmed, or at a new extra placeholder after them.
                currentMeasurementIdx = project.Measurements.FindIndex(m => !m.IsMeasurementConfirmed);
                if (currentMeasurementIdx < 0)
                {
                    currentMeasurementIdx = project.Measurements.Count;
                    project.Measurements.Add(new ProjectMeasurement(null, 0, false));
                }
            }

            // Each flag is reset so that a fresh pass through EvaluateNextAction starts with no
            // popup, photo or rejection state left over.
            measuringStep = 0;
            isUserTakingPhoto = false;
            isRecordingScreenshot = false;
            isMeasuring = false;
            hasPopupVisible = false;
            userRejectedTakingPhoto = false;
            hasFinishedTakingMeasurements = false;
            userRejectedTakingExtraMeasurement = false;
            measuringTypeChosen = false;
            tutorialChecked = false;

            readyForUpdate = true;

            _sm.CustomerViewsMeasurementAR_Popup_ScreenshotPreview.Close();
            _sm.CustomerViewsMeasurementAR_Popup_Measurement.Close();
            _sm.Popup_ConfirmationPopup_Title.Close();
            _sm.Popup_ConfirmationPopup_TitleInput.Close();

            // From this call on, the flow is driven only by EvaluateNextAction and the callbacks
            // it sets up.
            EvaluateNextAction();
        }

        /// <summary>
        /// Chooses the next step from the entry at currentMeasurementIdx and the flags. Every
        /// branch either opens a popup whose buttons call back here, starts measuring, or completes
        /// the project.
        /// </summary>
        private void EvaluateNextAction()
        {
            // The first branch covers a named entry that is not yet confirmed. A null name marks
            // an extra placeholder, which falls through to the extra-measurement questions.
            if (!hasFinishedTakingMeasurements &&
                project.Measurements[currentMeasurementIdx].Name != null &&
                !project.Measurements[currentMeasurementIdx].IsMeasurementConfirmed)
            {
                if (!project.Measurements[currentMeasurementIdx].IsMeasured)
                {
                    // A description popup is shown only once per required index. Extra
                    // measurements, which sit past the required count, never get one.
                    if (CheckConditionsToShowDescription())
                    {
                        UpdateUI();
                        _sm.AR_Popup_MeasurementDescription.Open(product.RequiredMeasurements[currentMeasurementIdx], OnTutorialGotClicked);
                    }
                    else
                    {
                        ShowMeasuringTypeDropdown();
                        StartMeasuring();
                    }
                }
                else
                {
                    // A measured but unconfirmed entry gets its Retry and Confirm popup.
                    ShowLastMeasurementConfirmationPanel();
                }

                return;
            }
            // The current entry here is a nameless placeholder. The first pass asks whether to add
            // an extra measurement; after a Yes, it asks for a name.
            if (!userRejectedTakingExtraMeasurement)
            {
                if (!project.Measurements[currentMeasurementIdx].IsTakeExtraMeasurementConfirmed)
                {
                    ShowTakeExtraMeasurementConfirmationPanel();
                }
                else
                {
                    ShowNameYourExtraMeasurementPanel();
                }
                return;
            }
            // Reached after the user declines extra measurements. Setting
            // requiredMeasurementAreDone means that from this prompt on, the back button saves the
            // project as complete.
            if (!userRejectedTakingPhoto)
            {
                ShowTakePhotoConfirmationPanel();
                requiredMeasurementAreDone = true;
                extraMeasuringNow = false;
                return;
            }

            // Only reached after the user has declined both another extra measurement and another
            // photo.
            CompleteProject();
        }

        private void CompleteProject()
        {
            project.Status = ProjectStatus.Complete;

            // On success, the next state receives the project's Id and is chosen by whether the
            // signed-in user is a customer or a salesperson. On failure, the state simply goes
            // back.
            project.AddOrUpdateDb(OnSuccess: () =>
            {
                AppManager.SetLoadingScreen(false);
                if (_sm.AuthManager.User.UserType == User.UserTypes.Customer)
                {
                    _sm.ChangeState(_sm.customerProjectOverviewNewState, new object[] { project.Id });
                }
                else
                {
                    _sm.ChangeState(_sm.salespersonProjectOverviewNewState, new object[] { project.Id });
                }
            }, OnFailure: (string error) =>
            {
                _sm.Back();
            }, customDocumentName: null, logForThis: true, addingNewDocument: false);
        }

        /// <summary>
        /// The main back button is disabled while a popup is open or a screenshot is being
        /// captured. The photo button panel shows only while the user is choosing a shot.
        /// </summary>
        private void UpdateUI()
        {
            if (isRecordingScreenshot || hasPopupVisible)
            {
                _sm.CustomerViewsMeasurementAR_Canvas_MainBackButton.enabled = false;
            }
            else
            {
                _sm.CustomerViewsMeasurementAR_Canvas_MainBackButton.enabled = true;
            }

            if (isUserTakingPhoto)
            {
                _sm.CustomerViewsMeasurementAR_Canvas_Panel_PhotoButton.enabled = true;
            }
            else
            {
                _sm.CustomerViewsMeasurementAR_Canvas_Panel_PhotoButton.enabled = false;
            }
        }

        /// <summary>
        /// The step is reset to 0 so that the points and line stay hidden until the first touch
        /// lands.
        /// </summary>
        private void StartMeasuring()
        {
            isMeasuring = true;
            measuringStep = 0;
            UpdateMeasuringTapeVisibility();
            UpdateUI();
        }

        private void EndMeasuring()
        {
            isMeasuring = false;
            // The previous value is kept in LastValue so that Retry can restore it if the new
            // reading is rejected.
            project.Measurements[currentMeasurementIdx].LastValue = project.Measurements[currentMeasurementIdx].Value;
            project.Measurements[currentMeasurementIdx].IsMeasured = true;
            // Vertical example: start (0,1,0) and end (3,2,4) project to (0,2,0), a spacing of 1
            // unit, which gives 39.37. Horizontal takes the end's x and z at the start's height
            // instead.
            float distance = measuringType switch
            {
                MeasuringTypes.FreeStyle => GetDistance(startPos, endPos, measurementFactor),
                MeasuringTypes.Horizontal => GetHorizontalDistance(startPos, endPos, measurementFactor),
                MeasuringTypes.Vertical => GetVerticalDistance(startPos, endPos, measurementFactor),
                _ => throw new ArgumentOutOfRangeException()
            };
            // The value is rounded to two decimals, matching the F2 text of the labels and the
            // confirmation popup.
            project.Measurements[currentMeasurementIdx].Value = (float)Math.Round(distance, 2);
            EvaluateNextAction();
        }

        /// <summary>
        /// Reads only the first touch. It does nothing while CanMeasure fails, when no finger is
        /// down, or when the touch is over UI.
        /// </summary>
        private void Measuring()
        {
            if (!CanMeasure())
            {
                return;
            }

            if (Input.touchCount == 0)
            {
                return;
            }

            if (IsPointerOverUI())
            {
                return;
            }

            Touch touch = Input.GetTouch(0);

            // The Ended check comes before the Began and Moved handling. Lifting the finger after
            // the first point (step 1) does nothing, and the second touch is needed to set the
            // end.
            if (touch.phase == TouchPhase.Ended)
            {
                if (measuringStep >= measuringStepsCount)
                {
                    EndMeasuring();
                }
            }
            if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved)
            {
                // The ray is limited to 1000 units. A hit updates the point for the current step,
                // and a miss asks the user to scan more of the surroundings.
                if (Physics.Raycast(Camera.main.ScreenPointToRay((Vector3)touch.position + (Vector3)measuringScreenpointOffset), out RaycastHit hit, 1000))
                {
                    // The first hit locks in the dropdown's current type. It happens before
                    // measuringStep is incremented, so the points exist when
                    // UpdateMeasuringTapeVisibility runs.
                    if (!measuringTypeChosen)
                    {
                        HideMeasuringTypeDropdown();
                    }     

                    if (_sm.ARManager.IsMeshVisible)
                    {
                        _sm.Popup_ScanRequiredMessage.ForceHide();
                    }

                    // Only a new touch advances the step. Moved touches keep dragging the point of
                    // the current step, which lets the user fine-tune its position before lifting.
                    if (touch.phase == TouchPhase.Began)
                    {
                        measuringStep++;
                        UpdateMeasuringTapeVisibility();
                    }

                    if (measuringStep == 1)
                    {
                        startPos = hit.point;
                    }
                    else if (measuringStep == 2)
                    {
                        endPos = hit.point;
                    }

                    UpdateMeasuringTapeShape(startPos, endPos);
                }
                else
                {
                    // On a miss, the scanned mesh is shown for _meshShowDuration seconds together
                    // with a 3-second message.
                    ShowAdditionalScanRequired();
                }
            }
        }

        /// <summary>
        /// The dropdown is opened and any tools left from the previous measurement are hidden
        /// before the options for the current index are worked out.
        /// </summary>
        private void ShowMeasuringTypeDropdown()
        {
            measuringTypeChosen = false;
            _sm.CustomerViewsMeasurementAR_Canvas_MeasuringDropdown.enabled = true;
            HideMeasuringTools();
            UpdateUI();
            // Extra measurements, and required ones with no allowed list, are offered every
            // MeasuringTypes value, starting on FreeStyle.
            if (currentMeasurementIdx >= product.RequiredMeasurements.Count || product.RequiredMeasurements[currentMeasurementIdx].AllowedOptions.Count < 1)
            {
                allowedMeasurementOptions = Enum.GetValues(typeof(MeasuringTypes)).Cast<MeasuringTypes>().ToList();
                PopulateDropDown();
                _sm.CustomerViewsMeasurementAR_MeasuringDropdown.value = 0;
                measuringType = MeasuringTypes.FreeStyle;
                return;
            }

            allowedMeasurementOptions = product.RequiredMeasurements[currentMeasurementIdx].AllowedOptions;
            PopulateDropDown();
            SetDropdownDefaultValue(product.RequiredMeasurements[currentMeasurementIdx].DefaultOption);
            // With one allowed option there is nothing to choose, so the dropdown closes at once
            // and the points and tools are built for that option.
            if (product.RequiredMeasurements[currentMeasurementIdx].AllowedOptions.Count < 2)
            {
                HideMeasuringTools();
                HideMeasuringTypeDropdown();
            }
        }

        private void PopulateDropDown()
        {
            List<string> options = allowedMeasurementOptions.Select(t =>
            {
                string typeString = t.ToString();
                // The pattern inserts a space before each capital letter except the first, then
                // upper-cases the result, so FreeStyle becomes FREE STYLE.
                return Regex.Replace(typeString, "(?<!^)(?=[A-Z])", " ").ToUpperInvariant();
            }).ToList();
            _sm.CustomerViewsMeasurementAR_MeasuringDropdown.ClearOptions();
            _sm.CustomerViewsMeasurementAR_MeasuringDropdown.AddOptions(options);
        }

        /// <summary>
        /// The option is found by comparing labels, because the dropdown holds formatted text
        /// rather than enum values.
        /// </summary>
        private void SetDropdownDefaultValue(MeasuringTypes type)
        {
            string desiredLabel = type.ToString();
            var options = _sm.CustomerViewsMeasurementAR_MeasuringDropdown.options;
            for (int i = 0; i < options.Count; i++)
            {
                if (LabelsMatch(options[i].text, desiredLabel))
                {
                    _sm.CustomerViewsMeasurementAR_MeasuringDropdown.value = i;
                    measuringType = type;
                    return;
                }
            }
            Debug.Log($"Can't setup default measurement type {type}. Setup first allowed version");
            // If no label matches, the type falls back to the first allowed option, and the
            // dropdown selection is left as it was.
            measuringType = allowedMeasurementOptions[0];
        }

        /// <summary>
        /// Both strings lose their spaces and are compared ignoring case, so FREE STYLE matches
        /// FreeStyle.
        /// </summary>
        private bool LabelsMatch(string dropdownText, string enumName)
        {
            string uiStripped = dropdownText.Replace(" ", "").Trim();
            string enumStripped = enumName.Replace(" ", "").Trim();
            return string.Equals(uiStripped, enumStripped, StringComparison.OrdinalIgnoreCase);
        }


        /// <summary>
        /// This must run after measuringType is final, since the prefab colour and the tool roles
        /// both depend on it.
        /// </summary>
        private void HideMeasuringTypeDropdown()
        {
            _sm.CustomerViewsMeasurementAR_Canvas_MeasuringDropdown.enabled = false;
            measuringTypeChosen = true;

            CreateMeasuringPoints();
            CreateMeasuringTools();

            UpdateUI();
        }

        /// <summary>
        /// Called from Exit to close every popup and hide the measuring canvases and tools that
        /// this state uses.
        /// </summary>
        private void HideAll()
        {
            _sm.CustomerViewsMeasurementAR_GameObject_ARMeasureRoot.SetActive(false);
            _sm.CustomerViewsMeasurementAR_Canvas_MainPanel.gameObject.SetActive(false);
            _sm.CustomerViewsMeasurementAR_MeasuringDropdown.gameObject.SetActive(false);
            _sm.CustomerViewsMeasurementAR_Canvas_MeasuringDropdown.enabled = false;
            _sm.CustomerViewsMeasurementAR_Popup_ScreenshotPreview.Close();
            _sm.CustomerViewsMeasurementAR_Popup_Measurement.Close();
            _sm.Popup_ConfirmationPopup_Title.Close();
            _sm.Popup_ConfirmationPopup_TitleInput.Close();
            _sm.AR_Popup_MeasurementDescription.Close();
            HideMeasuringTools();
        }

        private void ShowAdditionalScanRequired()
        {
            _sm.ARManager.ShowMesh(true, _meshShowDuration);
            _sm.Popup_ScanRequiredMessage.Display(3f);
        }
        /// <summary>
        /// Moving the index resets tutorialChecked, so the description popup can show for the new
        /// entry.
        /// </summary>
        private void NextCurrentMeasurementIdx()
        {
            currentMeasurementIdx++;
            tutorialChecked = false;
            UpdateUI();
        }

        private void PreviousCurrentMeasurementIdx()
        {
            currentMeasurementIdx--;
            tutorialChecked = false;
            UpdateUI();
        }

        /// <summary>
        /// Measuring is possible only while a measurement is active and no popup, photo choice or
        /// screenshot capture is under way.
        /// </summary>
        private bool CanMeasure()
        {
            bool measuringPossible = true;
            if (!isMeasuring)
            {
                measuringPossible = false;
            }

            if (hasPopupVisible)
            {
                measuringPossible = false;
            }

            if (isUserTakingPhoto)
            {
                measuringPossible = false;
            }

            if (isRecordingScreenshot)
            {
                measuringPossible = false;
            }

            return measuringPossible;
        }

        /// <summary>
        /// The main line always joins the two points. In the projected modes, the additional line
        /// runs from the start to the projection point and carries the label.
        /// </summary>
        private void UpdateMeasuringTapeShape(Vector3 startPosition, Vector3 endPosition)
        {
            startPoint.transform.position = startPosition;
            endPoint.transform.position = endPosition;
            mainMeasuringTool.LineRenderer.SetPosition(0, startPosition);
            mainMeasuringTool.LineRenderer.SetPosition(1, endPoint.transform.position);
            if (measuringType == MeasuringTypes.FreeStyle)
            {
                mainMeasuringTool.DistanceGrp.position = (startPosition + endPoint.transform.position) / 2f;
                float distance = GetDistance(startPos, endPos, measurementFactor);
                mainMeasuringTool.DistanceLabel.text = string.Format("{0:F2} inch.", distance);
                // The label background widens with the number of digits in distance/10. For 39.37,
                // (int) gives 39, 39/10 is 3, and one digit gives a width of 4.35. For 250, 25 has
                // two digits, giving 4.7.
                mainMeasuringTool.DistanceBg.size = new Vector2(4f + ((int)distance / 10).ToString().Length * 0.35f, mainMeasuringTool.DistanceBg.size.y);
            }
            else
            {
                // Horizontal keeps the start's height and moves to the end's x and z. Vertical
                // keeps the start's x and z and rises to the end's height.
                Vector3 projectionPoint = measuringType == MeasuringTypes.Horizontal ? GetHorizontalProjectionPoint(startPosition, endPosition) : GetVerticalProjectionPoint(startPosition, endPosition);
                float distance = measuringType == MeasuringTypes.Horizontal ? GetHorizontalDistance(startPosition, endPosition, measurementFactor) : GetVerticalDistance(startPosition, endPosition, measurementFactor);
                additionalMeasuringTool.LineRenderer.SetPosition(0, startPosition);
                additionalMeasuringTool.LineRenderer.SetPosition(1, projectionPoint);
                additionalMeasuringTool.DistanceGrp.position = (startPosition + projectionPoint) / 2f;
                additionalMeasuringTool.DistanceLabel.text = string.Format("{0:F2} inch.", distance);
                additionalMeasuringTool.DistanceBg.size = new Vector2(4f + ((int)distance / 10).ToString().Length * 0.35f, additionalMeasuringTool.DistanceBg.size.y);
            }
        }

        /// <summary>
        /// At step 1 only the start point shows. At step 2 the end point, the lines and their
        /// labels appear.
        /// </summary>
        private void UpdateMeasuringTapeVisibility()
        {
            // Unity's bool conversion is false for destroyed objects as well as null.
            if (startPoint)
            {
                startPoint.SetActive(measuringStep >= 1);
            }

            if (endPoint)
            {
                endPoint.SetActive(measuringStep >= measuringStepsCount);
            }

            if (mainMeasuringTool != null)
            {
                mainMeasuringTool.LineRenderer.enabled = measuringStep >= measuringStepsCount;
                // The main distance label appears together with the line, only once both points
                // exist, and in free style only: the other modes label the projection instead.
                mainMeasuringTool.DistanceGrp.gameObject.SetActive(measuringStep >= measuringStepsCount && measuringType == MeasuringTypes.FreeStyle);

                if (measuringType != MeasuringTypes.FreeStyle)
                {
                    additionalMeasuringTool.DistanceGrp.gameObject.SetActive(measuringStep >= measuringStepsCount);
                    additionalMeasuringTool.LineRenderer.enabled = measuringStep >= measuringStepsCount;
                }
            }
        }

        private void HideMeasuringTape()
        {
            if (startPoint)
            {
                startPoint.SetActive(false);
            }

            if (endPoint)
            {
                endPoint.SetActive(false);
            }

            // CreateMeasuringTools always sets both tools together, so once the main tool exists
            // the additional tool exists too.
            if (mainMeasuringTool != null)
            {
                mainMeasuringTool.LineRenderer.enabled = false;
                mainMeasuringTool.DistanceGrp.gameObject.SetActive(false);
                additionalMeasuringTool.DistanceGrp.gameObject.SetActive(false);
                additionalMeasuringTool.LineRenderer.enabled = false;
            }
        }

        #region Measruing confirmation
        /// <summary>
        /// The popup shows the entry's name and its value with two decimals and an "in." suffix.
        /// </summary>
        private void ShowLastMeasurementConfirmationPanel()
        {
            hasPopupVisible = true;
            _sm.CustomerViewsMeasurementAR_Popup_Measurement.Display(false, false, "Retry", "Confirm",
                project.Measurements[currentMeasurementIdx].Name,
                project.Measurements[currentMeasurementIdx].Value.ToString("F2") + " in.",
                OnShowLastMeasurementConfirmationPanel_Retry, 
                OnShowLastMeasurementConfirmationPanel_Confirm);
            UpdateUI();
        }

        /// <summary>
        /// The value saved before the last reading is restored and the entry is marked unmeasured,
        /// so EvaluateNextAction starts measuring it again.
        /// </summary>
        private void OnShowLastMeasurementConfirmationPanel_Retry()
        {
            hasPopupVisible = false;
            project.Measurements[currentMeasurementIdx].Value = project.Measurements[currentMeasurementIdx].LastValue;
            project.Measurements[currentMeasurementIdx].IsMeasured = false;
            UpdateUI();
            EvaluateNextAction();
        }

        /// <summary>
        /// The entry is marked confirmed before the save starts. The failure handler undoes that
        /// flag.
        /// </summary>
        private void OnShowLastMeasurementConfirmationPanel_Confirm()
        {
            hasPopupVisible = false;
            project.Measurements[currentMeasurementIdx].IsMeasurementConfirmed = true;
 
            project.AddOrUpdateDb(
                OnSuccess: OnShowLastMeasurementConfirmationPanel_ProjectUpdateSuccess, 
                OnFailure: OnShowLastMeasurementConfirmationPanel_ProjectUpdateFailure, 
                customDocumentName: null, logForThis: true, addingNewDocument: false
            );
            UpdateUI();
        }

        private void OnShowLastMeasurementConfirmationPanel_ProjectUpdateSuccess()
        {
            AppManager.SetLoadingScreen(false);
            HideMeasuringTape();

            // While the next index is still a required one, an entry for that required measurement
            // is appended, but only if the project does not already hold all required
            // measurements.
            if (currentMeasurementIdx + 1 < product.RequiredMeasurements.Count)
            {
                if (project.GetRequiredMeasurementsCount() < product.RequiredMeasurements.Count)
                {
                    project.Measurements.Add(new ProjectMeasurement(product.RequiredMeasurements[currentMeasurementIdx + 1].Name, 0, true));
                }
            }
            else if (currentMeasurementIdx + 1 >= project.Measurements.Count)
            {
                // After the last required or extra entry, a nameless placeholder is appended, so
                // EvaluateNextAction asks about another extra measurement. Example: with two
                // required, confirming index 1 adds this placeholder at index 2.
                project.Measurements.Add(new ProjectMeasurement(null, 0, false));
            }

            // The index moves on to the entry prepared above before the next step is chosen.
            if (!hasFinishedTakingMeasurements)
            {
                NextCurrentMeasurementIdx();
            }

            EvaluateNextAction();
        }

        private void OnShowLastMeasurementConfirmationPanel_ProjectUpdateFailure(string error)
        {
            // The reading was not saved, so it goes back to awaiting confirmation.
            project.Measurements[currentMeasurementIdx].IsMeasurementConfirmed = false;
            EvaluateNextAction();
        }
        #endregion

        #region Screenshot
        private void ShowTakePhotoConfirmationPanel()
        {
            hasPopupVisible = true;
            // No sets a flag that lets the flow move on to complete the project. Yes only shows
            // the photo button, and the photo button starts the capture.
            _sm.Popup_ConfirmationPopup_Title.Display(false, false, "No", "Yes", "Do you want to take a photo?", ShowTakePhotoConfirmationPanelNo, ShowTakePhotoConfirmationPanelYes);
            UpdateUI();
        }

        private void ShowTakePhotoConfirmationPanelNo()
        {
            hasPopupVisible = false;
            userRejectedTakingPhoto = true;
            UpdateUI();
            EvaluateNextAction();
        }

        private void ShowTakePhotoConfirmationPanelYes()
        {
            hasPopupVisible = false;
            isUserTakingPhoto = true;
            UpdateUI();
        }

        /// <summary>
        /// While the photo is being captured, both taking-photo and popup state are off and
        /// isRecordingScreenshot is on, so the back button stays disabled.
        /// </summary>
        private void OnButtonPhotoButtonClicked()
        {
            isRecordingScreenshot = true;
            isUserTakingPhoto = false;
            UpdateUI();
            _sm.StartCoroutine(RecordFrame(tex =>
            {
                // The previous capture is destroyed before its reference is overwritten.
                if (lastPhotoTexture) GameObject.Destroy(lastPhotoTexture);
                lastPhotoTexture = tex;

                _sm.CustomerViewsMeasurementAR_Canvas_Panel_ScreenshotPreview.GetComponentInChildren<RawImage>().texture = lastPhotoTexture;
                // The preview's aspect ratio follows the capture, for example 1080 by 1920 gives
                // 0.5625.
                _sm.CustomerViewsMeasurementAR_Canvas_Panel_ScreenshotPreview.GetComponentInChildren<AspectRatioFitter>().aspectRatio = (float)lastPhotoTexture.width / lastPhotoTexture.height;
                isRecordingScreenshot = false;
                hasPopupVisible = true;
                _sm.CustomerViewsMeasurementAR_Popup_ScreenshotPreview.Display(false, false, "Retry", "Save", OnButtonRetryPhotoClicked, OnButtonSavePhotoClicked);

                UpdateUI();
            }));
        }

        /// <summary>
        /// Returns to the photo button without capturing, so the user can frame the shot again.
        /// </summary>
        private void OnButtonRetryPhotoClicked()
        {
            hasPopupVisible = false;
            isUserTakingPhoto = true;
            UpdateUI();
        }

        private void OnButtonSavePhotoClicked()
        {
            hasPopupVisible = false;
            // Photos are named by the current count, so a project that already holds two photos
            // gets ProjectPhoto2.
            project.AddPhoto($"ProjectPhoto{project.Photos.Count}", lastPhotoTexture, _sm.StorageManager, ProjectPhotoAddedSuccess, ProjectPhotoAddedFailure);
            UpdateUI();
        }

        /// <summary>
        /// Once the photo is stored, the project is saved as well. Either outcome returns to
        /// EvaluateNextAction, which asks about a photo again because no rejection has been
        /// recorded.
        /// </summary>
        private void ProjectPhotoAddedSuccess(ProjectPhoto projectPhoto)
        {
            project.AddOrUpdateDb(OnSuccess: OnProjectUpdatedSuccess, OnFailure: OnProjectUpdatedFailure, customDocumentName: null, logForThis: true, addingNewDocument: false);
        }

        private void ProjectPhotoAddedFailure(string error)
        {
            EvaluateNextAction();
        }

        private void OnProjectUpdatedSuccess()
        {
            AppManager.SetLoadingScreen(false);
            EvaluateNextAction();
        }

        private void OnProjectUpdatedFailure(string error)
        {
            EvaluateNextAction();
        }
        #endregion

        #region Taking Extra Measurement
        private void ShowTakeExtraMeasurementConfirmationPanel()
        {
            hasPopupVisible = true;
            _sm.Popup_ConfirmationPopup_Title.Display(false, false, "No", "Yes", "Do you want to add an extra measurement?", ShowTakeExtraMeasurementConfirmationPanelNo, ShowTakeExtraMeasurementConfirmationPanelYes);
            UpdateUI();
        }

        private void ShowTakeExtraMeasurementConfirmationPanelNo()
        {
            hasPopupVisible = false;
            userRejectedTakingExtraMeasurement = true;
            // The nameless placeholder is dropped and the index steps back onto the last real
            // entry, so EvaluateNextAction can still read the entry at that index.
            project.Measurements.RemoveAt(currentMeasurementIdx);
            PreviousCurrentMeasurementIdx();
            EvaluateNextAction();
        }

        private void ShowTakeExtraMeasurementConfirmationPanelYes()
        {
            hasPopupVisible = false;
            UpdateUI();
            // The flag is stored on the placeholder entry itself, so the next pass asks for a name
            // instead of repeating the question.
            project.Measurements[currentMeasurementIdx].IsTakeExtraMeasurementConfirmed = true;
            EvaluateNextAction();
        }
        #endregion

        #region Extra Measurement Name
        private void ShowNameYourExtraMeasurementPanel()
        {
            hasPopupVisible = true;

            // The back button of the name popup returns to the question about adding an extra
            // measurement.
            _sm.Popup_ConfirmationPopup_TitleInput.Display(true, false, "Back", "OK", "Name your measurement", "", ShowNameYourMeasurementPanelCancel, null, ShowNameYourMeasurementPanelConfirm);
            UpdateUI();
        }

        private void ShowNameYourMeasurementPanelConfirm(string value)
        {
            hasPopupVisible = false;

            // An empty name or a name already used by any entry shows an error and reopens the
            // name popup.
            if (string.IsNullOrEmpty(value))
            {
                _sm.Popup_ErrorMessagePopup.Display("You must enter a name for your measurement", 3f);
                ShowNameYourExtraMeasurementPanel();
            }
            else if (project.Measurements.Where(p => p.Name == value).ToList().Count > 0)
            {
                _sm.Popup_ErrorMessagePopup.Display("That measurement's name is already taken", 3f);
                ShowNameYourExtraMeasurementPanel();
            }
            else
            {
                // Once the placeholder has a name it enters the first branch of
                // EvaluateNextAction. Its index is past the required count, so it skips the
                // description and goes straight to the full type dropdown.
                project.Measurements[currentMeasurementIdx].Name = value;
                requiredMeasurementAreDone = true;
                extraMeasuringNow = true;
                EvaluateNextAction();
            }

        }

        private void ShowNameYourMeasurementPanelCancel()
        {
            hasPopupVisible = false;
            ShowTakeExtraMeasurementConfirmationPanel();
        }
        #endregion

        private void UpdateCanvasesVisibility()
        {
            if (!readyForUpdate)
            {
                return;
            }

            // This reads ARManager.HasAnyMeshes only while CanMeasure passes, and only after
            // InitializeView has set readyForUpdate.
            if (CanMeasure())
            {
                _ = _sm.ARManager.HasAnyMeshes;
            }
        }

        private float GetDistance(Vector3 start, Vector3 end, float factor)
        {
            return Vector3.Distance(start, end) * factor;
        }

        private Vector3 GetVerticalProjectionPoint(Vector3 point1, Vector3 point2)
        {
            return new Vector3(point1.x, point2.y, point1.z);
        }

        private Vector3 GetHorizontalProjectionPoint(Vector3 point1, Vector3 point2)
        {
            return new Vector3(point2.x, point1.y, point2.z);
        }

        /// <summary>
        /// The factor defaults to 1, which returns the raw scene distance, while EndMeasuring and
        /// the labels pass measurementFactor.
        /// </summary>
        private float GetVerticalDistance(Vector3 point1, Vector3 point2, float factor = 1)
        {
            Vector3 projectPoint = GetVerticalProjectionPoint(point1, point2);
            return Vector3.Distance(point1, projectPoint) * factor;
        }

        private float GetHorizontalDistance(Vector3 point1, Vector3 point2, float factor = 1)
        {
            Vector3 projectPoint = GetHorizontalProjectionPoint(point1, point2);
            return Vector3.Distance(point1, projectPoint) * factor;
        }

        /// <summary>
        /// The old point objects are destroyed before new ones are made, so each measurement owns
        /// one start and one end instance under the AR measure root.
        /// </summary>
        private void CreateMeasuringPoints()
        {
            if (startPoint)
            {
                GameObject.Destroy(startPoint);
            }
            if (endPoint)
            {
                GameObject.Destroy(endPoint);
            }
            // Free style uses the yellow point prefab, and the projected modes use the blue one.
            GameObject prefab = measuringType == MeasuringTypes.FreeStyle ? _sm.CustomerViewsMeasurementAR_Prefab_MeasurementPoint_Yellow : _sm.CustomerViewsMeasurementAR_Prefab_MeasurementPoint_Blue;
            startPoint = GameObject.Instantiate(prefab, Vector3.zero, Quaternion.identity, _sm.CustomerViewsMeasurementAR_GameObject_ARMeasureRoot.transform);
            endPoint = GameObject.Instantiate(prefab, Vector3.zero, Quaternion.identity, _sm.CustomerViewsMeasurementAR_GameObject_ARMeasureRoot.transform);
            startPoint.SetActive(false);
            endPoint.SetActive(false);
        }

        /// <summary>
        /// The two tools swap colours by mode. Free style makes yellow the main tool, while the
        /// projected modes make blue the main line and yellow the labelled projection.
        /// </summary>
        private void CreateMeasuringTools()
        {
            if (measuringType == MeasuringTypes.FreeStyle)
            {
                mainMeasuringTool = new MeasuringTool()
                {
                    LineRenderer = _sm.CustomerViewsMeasurementAR_LineRenderer_Yellow,
                    DistanceGrp = _sm.CustomerViewsMeasurementAR_DistanceGrp_Yellow,
                    DistanceLabel = _sm.CustomerViewsMeasurementAR_DistanceLabel_Yellow,
                    DistanceBg = _sm.CustomerViewsMeasurementAR_SpriteRenderer_DistanceBg_Yellow
                };
                additionalMeasuringTool = new MeasuringTool()
                {
                    LineRenderer = _sm.CustomerViewsMeasurementAR_LineRenderer_Blue,
                    DistanceGrp = _sm.CustomerViewsMeasurementAR_DistanceGrp_Blue,
                    DistanceLabel = _sm.CustomerViewsMeasurementAR_DistanceLabel_Blue,
                    DistanceBg = _sm.CustomerViewsMeasurementAR_SpriteRenderer_DistanceBg_Blue,
                };
            }
            else
            {
                mainMeasuringTool = new MeasuringTool()
                {
                    LineRenderer = _sm.CustomerViewsMeasurementAR_LineRenderer_Blue,
                    DistanceGrp = _sm.CustomerViewsMeasurementAR_DistanceGrp_Blue,
                    DistanceLabel = _sm.CustomerViewsMeasurementAR_DistanceLabel_Blue,
                    DistanceBg = _sm.CustomerViewsMeasurementAR_SpriteRenderer_DistanceBg_Blue,
                };
                additionalMeasuringTool = new MeasuringTool()
                {
                    LineRenderer = _sm.CustomerViewsMeasurementAR_LineRenderer_Yellow,
                    DistanceGrp = _sm.CustomerViewsMeasurementAR_DistanceGrp_Yellow,
                    DistanceLabel = _sm.CustomerViewsMeasurementAR_DistanceLabel_Yellow,
                    DistanceBg = _sm.CustomerViewsMeasurementAR_SpriteRenderer_DistanceBg_Yellow,
                };
            }
        }

        private bool CheckConditionsToShowDescription()
        {
            // A description shows only for a required index whose tutorial has not yet been
            // dismissed.
            if (tutorialChecked || (currentMeasurementIdx >= product.RequiredMeasurements.Count))
            {
                return false;
            }

            return true;
        }

        private void DownloadAllMeasurementIcons()
        {
            // OnIconsDownloaded runs InitializeView, so measuring only starts after this download
            // callback.
            product.DownloadMeasurementIcons(_sm.StorageManager, OnIconsDownloaded, showPopupError: true);
        }

        private void OnIconsDownloaded()
        {
            AppManager.SetLoadingScreen(false);
            InitializeView();
        }

        /// <summary>
        /// Both colour sets are hidden directly on the state machine, which also works before any
        /// MeasuringTool has been created.
        /// </summary>
        private void HideMeasuringTools()
        {
            _sm.CustomerViewsMeasurementAR_LineRenderer_Yellow.enabled = false;
            _sm.CustomerViewsMeasurementAR_DistanceGrp_Yellow.gameObject.SetActive(false);

            _sm.CustomerViewsMeasurementAR_LineRenderer_Blue.enabled = false;
            _sm.CustomerViewsMeasurementAR_DistanceGrp_Blue.gameObject.SetActive(false);

            _sm.CustomerViewsMeasurementAR_GameObject_ARMeasureRoot.SetActive(true);
            if (startPoint)
            {
                startPoint.SetActive(false);
            }
            if (endPoint)
            {
                endPoint.SetActive(false);
            }
        }

        private IEnumerator RecordFrame(Action<Texture2D> callback)
        {
            // Waiting for the end of the frame lets the frame finish rendering before the
            // screenshot is taken.
            yield return new WaitForEndOfFrame();
            callback(ScreenshotUtility.TakeScreenshot());
        }
    }
}
