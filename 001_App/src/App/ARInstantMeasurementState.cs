/*
 * Runs an augmented-reality tape measure: after camera permission is granted, the user picks a
 * measuring type from a dropdown, then two touches are raycast into the scene to place a start
 * point and an end point, and the distance is drawn live and then shown in a result popup. Each
 * frame UpdateLogic calls Measuring, which advances _measuringStep on each new touch that hits a
 * collider. The first hit also locks the type and spawns the markers and line tools that the
 * drawing methods rely on. FreeStyle measures the straight distance, while Horizontal and Vertical
 * measure from the start to a projection of the end, drawn as a second line. While the result
 * popup is up, touch handling stops until Retry resets everything through InitializeView, or Exit
 * leaves the state. Separately, a screenshot button hides the UI, captures a frame, and lets the
 * user export it or upload it as a shared file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Events;
using Aldalix;

namespace App
{
    public class ARInstantMeasurementState : ARState
    {
        Aldalix.FiniteStateMachine.State _callerState;
        /// <summary>
        /// Added to the touch position before raycasting, so the measured point sits 150 pixels
        /// above the finger (Unity screen y grows upward) and stays visible while dragging.
        /// </summary>
        readonly Vector2 _measuringScreenPointOffset = new Vector2(0, 150);
        /// <summary>
        /// Touches per measurement: touch one places the start, touch two the end; once
        /// _measuringStep reaches this, the next release ends the measurement.
        /// </summary>
        private const int MeasuringStepsCount = 2;
        /// <summary>
        /// Multiplies every world-space distance before it is shown with an inch label; for example
        /// 0.5 world units becomes 19.685, displayed as 19.69.
        /// </summary>
        private const float MeasurementFactor = 39.37f;
        /// <summary>
        /// _isMeasuring and _hasPopupVisible together gate touch handling in CanMeasure;
        /// _measuringTypeChosen turns true when the first hit locks the dropdown choice.
        /// </summary>
        private bool _isMeasuring;
        private bool _hasPopupVisible;
        private bool _measuringTypeChosen;
        private int _measuringStep;
        private float _currentValue;
        /// <summary>
        /// Marker instances spawned under the measure root by CreateMeasuringPoints; they stay null
        /// until the first hit and are replaced each time a type is locked.
        /// </summary>
        private GameObject _startPoint;
        private GameObject _endPoint;
        private Vector3 _startPos;
        private Vector3 _endPos;

        /// <summary>
        /// Seconds the scan mesh stays shown after a raycast miss; the scan-required message uses
        /// one second less.
        /// </summary>
        private const float MeshShowDuration = 4f;

        private MeasuringTypes _measuringType;
        /// <summary>
        /// Both are assigned together in CreateMeasuringTools, so later code checks only the main
        /// one for null. The main tool draws start to end; the additional tool draws the projected
        /// leg for Horizontal and Vertical.
        /// </summary>
        private MeasuringTool _mainMeasuringTool;
        private MeasuringTool _additionalMeasuringTool;
        /// <summary>
        /// Maps dropdown indices to measuring types, filled from the enum in declaration order.
        /// </summary>
        private List<MeasuringTypes> _allowedMeasurementOptions;

        public ARInstantMeasurementState(AppStateMachine stateMachine, string name = nameof(ARInstantMeasurementState))
            : base(name, stateMachine)
        {
            _sm = stateMachine;
        }

        public override void Enter()
        {
            base.Enter();
        }

        /// <summary>
        /// Listeners added here are paired with the RemoveListener calls in Exit, so each entry and
        /// exit attaches and detaches them once.
        /// </summary>
        protected override void OnPermissionSuccess()
        {
            base.OnPermissionSuccess();

            HideMeasuringTools();

            _sm.CustomerViewsMeasurementAR_Canvas_MainBackButton.enabled = true;
            _sm.CustomerViewsMeasurementAR_MeasuringDropdown.gameObject.SetActive(true);
            _sm.CustomerViewsMeasurementAR_Canvas_MainPanel.gameObject.SetActive(true);
            _sm.CustomerViewsMeasurementAR_Button_TakeScreenshot.gameObject.SetActive(true);
            _sm.CustomerViewsMeasurementAR_Button_TakeScreenshot.onClick.AddListener(TakeScreenShot);
            _sm.CustomerViewsMeasurementAR_Button_Back.onClick.AddListener(OnButtonBackClicked);
            _sm.CustomerViewsMeasurementAR_MeasuringDropdown.onValueChanged.AddListener(OnDropdownValueChanged);

            AppManager.SetLoadingScreen(false);

            InitializeView();
        }

        /// <summary>
        /// Cancel returns to the previous state through _sm.Back; the other button calls
        /// OpenSettingsClicked.
        /// </summary>
        protected override void OnPermissionFailed()
        {
            _sm.Popup_ConfirmationPopup_PermissionRequirement.Display
            (
                false,
                false,
                "Cancel",
                "Open Settings",
                "QuaririaAR needs access to your camera to take measurements using augmented reality.\n\nPlease enable camera permissions in your device settings to continue.",
                _sm.Back,
                OpenSettingsClicked
            );
        }

        /// <summary>
        /// Undoes OnPermissionSuccess: resets the dropdown to its first entry, detaches the three
        /// listeners and hides the AR root, panels, popups and markers.
        /// </summary>
        public override void Exit()
        {
            base.Exit();

            _sm.CustomerViewsMeasurementAR_MeasuringDropdown.value = 0;
            _sm.CustomerViewsMeasurementAR_Canvas_MeasuringDropdown.enabled = false;
            _sm.CustomerViewsMeasurementAR_Button_Back.onClick.RemoveListener(OnButtonBackClicked);
            _sm.CustomerViewsMeasurementAR_MeasuringDropdown.onValueChanged.RemoveListener(OnDropdownValueChanged);
            _sm.CustomerViewsMeasurementAR_Button_TakeScreenshot.onClick.RemoveListener(TakeScreenShot);

            _sm.CustomerViewsMeasurementAR_GameObject_ARMeasureRoot.SetActive(false);
            _sm.CustomerViewsMeasurementAR_Canvas_MainPanel.gameObject.SetActive(false);
            _sm.CustomerViewsMeasurementAR_Button_TakeScreenshot.gameObject.SetActive(false);

            HideAll();
        }

        public override void UpdateLogic()
        {
            base.UpdateLogic();

            Measuring();
        }

        private void OnButtonBackClicked()
        {
            _sm.Back(); //Returns to the previous state.
        }

        /// <summary>
        /// value is a dropdown index, mapped through _allowedMeasurementOptions, which
        /// PopulateDropDown filled in the same order.
        /// </summary>
        private void OnDropdownValueChanged(int value)
        {
            _measuringType = _allowedMeasurementOptions[value];
        }

        /// <summary>
        /// Returns to the start of a measurement: clears flags, closes popups, sets the step to
        /// zero, reopens the type dropdown and re-enables touch handling. Used after permission is
        /// granted and on Retry.
        /// </summary>
        private void InitializeView()
        {
            _isMeasuring = false;
            _hasPopupVisible = false;
            _measuringTypeChosen = false;

            _sm.CustomerViewsMeasurementAR_Popup_ScreenshotPreview.Close();
            _sm.CustomerViewsMeasurementAR_Popup_Measurement.Close();
            _sm.Popup_ConfirmationPopup_Title.Close();
            _sm.Popup_ConfirmationPopup_TitleInput.Close();
            _currentValue = 0;
            _measuringStep = 0;
            UpdateUI();

            ShowMeasuringTypeDropdown();

            StartMeasuring();
        }

        private void UpdateUI()
        {
            // The back button canvas is disabled while the result popup is up, so it cannot be
            // used during that time.
            _sm.CustomerViewsMeasurementAR_Canvas_MainBackButton.enabled = !_hasPopupVisible;
        }

        private void HideAll()
        {
            _sm.CustomerViewsMeasurementAR_GameObject_ARMeasureRoot.SetActive(false);
            _sm.CustomerViewsMeasurementAR_Canvas_MainPanel.gameObject.SetActive(false);
            _sm.CustomerViewsMeasurementAR_MeasuringDropdown.gameObject.SetActive(false);
            _sm.CustomerViewsMeasurementAR_Popup_ScreenshotPreview.Close();
            _sm.CustomerViewsMeasurementAR_Popup_Measurement.Close();
            _sm.Popup_ConfirmationPopup_Title.Close();
            _sm.Popup_ConfirmationPopup_TitleInput.Close();
            _sm.AR_Popup_MeasurementDescription.Close();
            _sm.CustomerViewsMeasurementAR_Popup_InstantMeasure.Close();
            HideMeasuringTools();
        }

        private void StartMeasuring()
        {
            _isMeasuring = true;
            UpdateMeasuringTapeVisibility();
            UpdateUI();
        }

        /// <summary>
        /// Called when the second touch is released: computes the final value for the locked type
        /// from _startPos and _endPos and shows it in a popup. Setting _hasPopupVisible makes
        /// CanMeasure fail until Retry or Exit.
        /// </summary>
        private void EndMeasuring()
        {
            _isMeasuring = false;
            float measuredValue;

            switch (_measuringType)
            {
                case MeasuringTypes.FreeStyle:
                    measuredValue = GetDistance
                    (
                        _startPos,
                        _endPos,
                        MeasurementFactor
                    );
                    break;
                case MeasuringTypes.Horizontal:
                    measuredValue = GetHorizontalDistance
                    (
                        _startPos,
                        _endPos,
                        MeasurementFactor
                    );
                    break;
                case MeasuringTypes.Vertical:
                    measuredValue = GetVerticalDistance
                    (
                        _startPos,
                        _endPos,
                        MeasurementFactor
                    );
                    break;
                default:
                    // A type outside the three handled cases throws instead of producing a value.
                    throw new System.ArgumentOutOfRangeException();
            }

            // Example: 19.6853 becomes 19.69, and F2 prints two decimals, so 20 shows as 20.00.
            _currentValue = (float)Math.Round(measuredValue, 2);

            _hasPopupVisible = true;
            _sm.CustomerViewsMeasurementAR_Popup_InstantMeasure.Display(false,
                                                                        false,
                                                                        "Exit",
                                                                        "Retry",
                                                                        "Result",
                                                                        _currentValue.ToString("F2") + " in.",
                                                                        OnShowLastMeasurementConfirmationPanel_Exit,
                                                                        OnShowLastMeasurementConfirmationPanel_Retry);
            UpdateUI();
        }

        /// <summary>
        /// Reads only the first touch and ignores touches over UI, so taps on the dropdown or
        /// buttons do not place points. A Began touch that hits a collider advances the step; while
        /// that finger is down or moving, the hit updates the start on step one or the end on step
        /// two, and the tape is redrawn.
        /// </summary>
        private void Measuring()
        {
            if (!CanMeasure())
            {
                return;
            }
            if (Input.touchCount == 0) { return; }

            if (IsPointerOverUI()) { return; }

            Touch touch = Input.GetTouch(0);
            // Checked before any raycast, so releasing the second touch finishes the measurement
            // regardless of where the finger lifts.
            if (touch.phase == TouchPhase.Ended && _measuringStep >= MeasuringStepsCount)
            {
                EndMeasuring();
                return;
            }

            if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved)
            {
                // A miss within 1000 units asks for more scanning instead of moving a point.
                if (Physics.Raycast(Camera.main.ScreenPointToRay(touch.position + _measuringScreenPointOffset), out RaycastHit hitInfo, 1000f))
                {
                    // Must run before the step advance below, because that makes the markers this
                    // call creates visible.
                    if (!_measuringTypeChosen)
                    {
                        HideMeasuringTypeDropdown();
                    }

                    if (_sm.ARManager.IsMeshVisible)
                    {
                        _sm.Popup_ScanRequiredMessage.ForceHide();
                    }

                    // Only a new touch advances the step; Moved events keep repositioning the
                    // current point. A Began that misses the raycast does not advance it.
                    if (touch.phase == TouchPhase.Began)
                    {
                        _measuringStep++;
                        UpdateMeasuringTapeVisibility();
                    }

                    if (_measuringStep == 1)
                    {
                        _startPos = hitInfo.point;
                    }
                    else if (_measuringStep == 2)
                    {
                        _endPos = hitInfo.point;
                    }

                    UpdateMeasuringTapeShape(_startPos, _endPos);
                }
                else
                {
                    ShowAdditionalScanRequired();
                }
            }
        }

        private bool CanMeasure()
        {
            bool canMeasure = _isMeasuring;

            if (_hasPopupVisible) canMeasure = false;

            return canMeasure;
        }

        /// <summary>
        /// The main line always joins start and end. FreeStyle puts its label at that line's
        /// midpoint; the other types draw the additional line from the start to the projection
        /// point and put the label there instead.
        /// </summary>
        private void UpdateMeasuringTapeShape(Vector3 startPosition, Vector3 endPosition)
        {
            _startPoint.transform.position = startPosition;
            _endPoint.transform.position = endPosition;

            _mainMeasuringTool.LineRenderer.SetPosition(0, startPosition);
            _mainMeasuringTool.LineRenderer.SetPosition(1, _endPoint.transform.position);

            if (_measuringType == MeasuringTypes.FreeStyle)
            {
                _mainMeasuringTool.DistanceGrp.position = (startPosition + _endPoint.transform.position) * 0.5f;
                float distance = GetDistance(_startPos, _endPos, MeasurementFactor);
                _mainMeasuringTool.DistanceLabel.text = string.Format("{0:F2} inch.", distance);
                // Width grows with the digit count of distance divided by ten: 125.3 gives 12, two
                // digits, width 4.7; 5.0 gives 0, one digit, width 4.35.
                _mainMeasuringTool.DistanceBg.size = new Vector2(4 + (((int)distance / (10)).ToString().Length * 0.35f), _mainMeasuringTool.DistanceBg.size.y);

                return;
            }

            // Example with start (0,0,0) and end (3,4,0): Horizontal projects to (3,0,0) and
            // Vertical to (0,4,0), giving legs of 3 and 4 before the factor, while FreeStyle gives
            // 5.
            var projectionPoint = _measuringType == MeasuringTypes.Horizontal
                    ? GetHorizontalProjectionPoint(startPosition, endPosition)
                    : GetVerticalProjectionPoint(startPosition, endPosition);

            var distanceValue = _measuringType == MeasuringTypes.Horizontal
                    ? GetHorizontalDistance(startPosition, endPosition, MeasurementFactor)
                    : GetVerticalDistance(startPosition, endPosition, MeasurementFactor);

            _additionalMeasuringTool.LineRenderer.SetPosition(0, startPosition);
            _additionalMeasuringTool.LineRenderer.SetPosition(1, projectionPoint);

            _additionalMeasuringTool.DistanceGrp.position = (startPosition + projectionPoint) * 0.5f;
            _additionalMeasuringTool.DistanceLabel.text = string.Format("{0:F2} inch.", distanceValue);
            _additionalMeasuringTool.DistanceBg.size = new Vector2(4 + (((int)distanceValue / (10)).ToString().Length * 0.35f), _additionalMeasuringTool.DistanceBg.size.y);
        }

        /// <summary>
        /// Start marker shows from step one, end marker and lines from step two. The null checks
        /// cover calls made before the first hit has created anything, such as from StartMeasuring
        /// on first entry.
        /// </summary>
        private void UpdateMeasuringTapeVisibility()
        {
            _startPoint?.SetActive(_measuringStep >= 1);
            _endPoint?.SetActive(_measuringStep >= MeasuringStepsCount);

            if (_mainMeasuringTool == null) return;

            _mainMeasuringTool.LineRenderer.enabled = _measuringStep >= MeasuringStepsCount;
            _mainMeasuringTool.DistanceGrp.gameObject.SetActive(_measuringStep >= MeasuringStepsCount && _measuringType == MeasuringTypes.FreeStyle);

            if (_measuringType == MeasuringTypes.FreeStyle) return;

            _additionalMeasuringTool.DistanceGrp.gameObject.SetActive(_measuringStep >= MeasuringStepsCount);
            _additionalMeasuringTool.LineRenderer.enabled = _measuringStep >= MeasuringStepsCount;
        }

        private void HideMeasuringTape()
        {
            _startPoint?.SetActive(false);
            _endPoint?.SetActive(false);

            if (_mainMeasuringTool == null) return;

            _mainMeasuringTool.LineRenderer.enabled = false;
            _mainMeasuringTool.DistanceGrp.gameObject.SetActive(false);

            _additionalMeasuringTool.DistanceGrp.gameObject.SetActive(false);
            _additionalMeasuringTool.LineRenderer.enabled = false;
        }

        /// <summary>
        /// Rebuilds the options from every MeasuringTypes value and selects index 0, with FreeStyle
        /// as the working type.
        /// </summary>
        private void ShowMeasuringTypeDropdown()
        {
            _measuringTypeChosen = false;
            _sm.CustomerViewsMeasurementAR_Canvas_MeasuringDropdown.enabled = true;
            HideMeasuringTape();
            HideMeasuringTools();
            UpdateUI();

            _allowedMeasurementOptions =
                Enum.GetValues(typeof(MeasuringTypes))
                    .Cast<MeasuringTypes>()
                    .ToList();

            PopulateDropDown();
            _sm.CustomerViewsMeasurementAR_MeasuringDropdown.value = 0;
            _measuringType = MeasuringTypes.FreeStyle;
        }

        private void PopulateDropDown()
        {
            // The regex inserts a space before each capital letter except the first, then
            // uppercases: FreeStyle becomes FREE STYLE, Horizontal becomes HORIZONTAL.
            var convertedOptions = _allowedMeasurementOptions.Select(t => Regex.Replace(
                                                                                t.ToString(),
                                                                                "(?<!^)(?=[A-Z])",
                                                                                " ").ToUpperInvariant()).ToList();
            _sm.CustomerViewsMeasurementAR_MeasuringDropdown.ClearOptions();
            _sm.CustomerViewsMeasurementAR_MeasuringDropdown.AddOptions(convertedOptions);
        }

        /// <summary>
        /// Runs on the first hit after a reset; markers and tools are built for the type chosen at
        /// that moment, which also fixes their colours.
        /// </summary>
        private void HideMeasuringTypeDropdown()
        {
            _sm.CustomerViewsMeasurementAR_Canvas_MeasuringDropdown.enabled = false;
            _measuringTypeChosen = true;
            CreateMeasuringPoints();
            CreateMeasuringTools();
            UpdateUI();
        }

        /// <summary>
        /// Called on every Began or Moved touch whose raycast misses, so mesh and message are shown
        /// again while the finger stays over unscanned areas.
        /// </summary>
        private void ShowAdditionalScanRequired()
        {
            _sm.ARManager.ShowMesh(true, MeshShowDuration);
            _sm.Popup_ScanRequiredMessage.Display(MeshShowDuration - 1f);
        }

        private void OnShowLastMeasurementConfirmationPanel_Retry()
        {
            _hasPopupVisible = false;
            InitializeView();
        }

        private void OnShowLastMeasurementConfirmationPanel_Exit()
        {
            _sm.Back();
        }

        /// <summary>
        /// All three distance helpers scale by factor; the projected ones default it to 1, giving
        /// raw world units.
        /// </summary>
        private float GetDistance(Vector3 start, Vector3 end, float factor)
        {
            return Vector3.Distance(start, end) * factor;
        }

        /// <summary>
        /// Point above or below the start at the end's height, so the distance to it is the height
        /// difference alone.
        /// </summary>
        private Vector3 GetVerticalProjectionPoint(Vector3 point1, Vector3 point2)
        {
            return new Vector3(point1.x, point2.y, point1.z);
        }

        /// <summary>
        /// End moved to the start's height, so the distance to it ignores height and lies in the
        /// horizontal plane.
        /// </summary>
        private Vector3 GetHorizontalProjectionPoint(Vector3 point1, Vector3 point2)
        {
            return new Vector3(point2.x, point1.y, point2.z);
        }

        private float GetVerticalDistance(Vector3 point1, Vector3 point2, float factor = 1)
        {
            Vector3 projectionPoint = GetVerticalProjectionPoint(point1, point2);
            return Vector3.Distance(point1, projectionPoint) * factor;
        }

        private float GetHorizontalDistance(Vector3 point1, Vector3 point2, float factor = 1)
        {
            Vector3 projectionPoint = GetHorizontalProjectionPoint(point1, point2);
            return Vector3.Distance(point1, projectionPoint) * factor;
        }

        /// <summary>
        /// Old markers are destroyed first, so only one pair exists; yellow goes with FreeStyle and
        /// blue with the other types. They start hidden until the step count reveals them.
        /// </summary>
        private void CreateMeasuringPoints()
        {
            if (_startPoint) GameObject.Destroy(_startPoint);
            if (_endPoint) GameObject.Destroy(_endPoint);

            GameObject pointPrefab = _measuringType == MeasuringTypes.FreeStyle
                ? _sm.CustomerViewsMeasurementAR_Prefab_MeasurementPoint_Yellow
                : _sm.CustomerViewsMeasurementAR_Prefab_MeasurementPoint_Blue;

            _startPoint = GameObject.Instantiate(pointPrefab,
                                                 Vector3.zero, Quaternion.identity,
                                                 _sm.CustomerViewsMeasurementAR_GameObject_ARMeasureRoot.transform);
            _endPoint = GameObject.Instantiate(pointPrefab,
                                               Vector3.zero,
                                               Quaternion.identity,
                                               _sm.CustomerViewsMeasurementAR_GameObject_ARMeasureRoot.transform);

            _startPoint.SetActive(false);
            _endPoint.SetActive(false);
        }

        /// <summary>
        /// FreeStyle uses yellow as its main tool; the other types use blue for the start-to-end
        /// line and yellow for the labelled projected leg.
        /// </summary>
        private void CreateMeasuringTools()
        {
            if (_measuringType == MeasuringTypes.FreeStyle)
            {
                _mainMeasuringTool = new MeasuringTool
                {
                    LineRenderer = _sm.CustomerViewsMeasurementAR_LineRenderer_Yellow,
                    DistanceGrp = _sm.CustomerViewsMeasurementAR_DistanceGrp_Yellow,
                    DistanceLabel = _sm.CustomerViewsMeasurementAR_DistanceLabel_Yellow,
                    DistanceBg = _sm.CustomerViewsMeasurementAR_SpriteRenderer_DistanceBg_Yellow
                };

                _additionalMeasuringTool = new MeasuringTool
                {
                    LineRenderer = _sm.CustomerViewsMeasurementAR_LineRenderer_Blue,
                    DistanceGrp = _sm.CustomerViewsMeasurementAR_DistanceGrp_Blue,
                    DistanceLabel = _sm.CustomerViewsMeasurementAR_DistanceLabel_Blue,
                    DistanceBg = _sm.CustomerViewsMeasurementAR_SpriteRenderer_DistanceBg_Blue
                };
                return;
            }

            _mainMeasuringTool = new MeasuringTool
            {
                LineRenderer = _sm.CustomerViewsMeasurementAR_LineRenderer_Blue,
                DistanceGrp = _sm.CustomerViewsMeasurementAR_DistanceGrp_Blue,
                DistanceLabel = _sm.CustomerViewsMeasurementAR_DistanceLabel_Blue,
                DistanceBg = _sm.CustomerViewsMeasurementAR_SpriteRenderer_DistanceBg_Blue
            };

            _additionalMeasuringTool = new MeasuringTool
            {
                LineRenderer = _sm.CustomerViewsMeasurementAR_LineRenderer_Yellow,
                DistanceGrp = _sm.CustomerViewsMeasurementAR_DistanceGrp_Yellow,
                DistanceLabel = _sm.CustomerViewsMeasurementAR_DistanceLabel_Yellow,
                DistanceBg = _sm.CustomerViewsMeasurementAR_SpriteRenderer_DistanceBg_Yellow
            };
        }

        /// <summary>
        /// Works on the state machine's objects directly, so it runs even before tools exist; it
        /// also activates the measure root that markers are spawned under.
        /// </summary>
        private void HideMeasuringTools()
        {
            _sm.CustomerViewsMeasurementAR_LineRenderer_Yellow.enabled = false;
            _sm.CustomerViewsMeasurementAR_DistanceGrp_Yellow.gameObject.SetActive(false);

            _sm.CustomerViewsMeasurementAR_LineRenderer_Blue.enabled = false;
            _sm.CustomerViewsMeasurementAR_DistanceGrp_Blue.gameObject.SetActive(false);
            _sm.CustomerViewsMeasurementAR_GameObject_ARMeasureRoot.SetActive(true);
            _startPoint?.SetActive(false);
            _endPoint?.SetActive(false);
        }

        /// <summary>
        /// _photoTexture holds the last capture for OnSave and OnShare; _lastSharedFile carries the
        /// shared file across the upload and database callbacks.
        /// </summary>
        private Texture2D _photoTexture;
        private SharedFile _lastSharedFile;

        private void TakeScreenShot()
        {
            _sm.StartCoroutine(RecordFrame(RecordFrameCallback));
        }

        /// <summary>
        /// Hides the controls, then waits for the end of the frame so the capture holds the
        /// rendered AR view without them.
        /// </summary>
        private IEnumerator RecordFrame(Action<Texture2D> callback)
        {
            _sm.CustomerViewsMeasurementAR_Canvas_MainBackButton.enabled = false;
            _sm.CustomerViewsMeasurementAR_MeasuringDropdown.gameObject.SetActive(false);
            _sm.CustomerViewsMeasurementAR_Canvas_MainPanel.gameObject.SetActive(false);
            _sm.CustomerViewsMeasurementAR_Button_TakeScreenshot.gameObject.SetActive(false);

            yield return new WaitForEndOfFrame();

            callback(ScreenshotUtility.TakeScreenshot());
        }

        /// <summary>
        /// Destroys the previous capture so only one texture is kept; the popup's close callback
        /// restores the UI hidden by RecordFrame.
        /// </summary>
        private void RecordFrameCallback(Texture2D texture)
        {
            if (_photoTexture) GameObject.Destroy(_photoTexture);
            _photoTexture = texture;
            _sm.Popup_Screenshot.Display(_photoTexture, OnShare, OnSave, EnableUI);
        }

        private void EnableUI()
        {
            _sm.CustomerViewsMeasurementAR_Canvas_MainBackButton.enabled = true;
            _sm.CustomerViewsMeasurementAR_MeasuringDropdown.gameObject.SetActive(true);
            _sm.CustomerViewsMeasurementAR_Canvas_MainPanel.gameObject.SetActive(true);
            _sm.CustomerViewsMeasurementAR_Button_TakeScreenshot.gameObject.SetActive(true);
        }

        /// <summary>
        /// Writes the capture as fileName.jpg into the temporary cache folder, then hands that path
        /// to the desktop or native export picker; both callbacks turn the loading screen off and
        /// restore the UI.
        /// </summary>
        private void OnSave(string fileName)
        {
            byte[] fileToExport = _photoTexture.EncodeToJPG();

            string path = Path.Combine(Application.temporaryCachePath, fileName + ".jpg");
            File.WriteAllBytes(path, fileToExport);

            if (AppManager.instance.isDesktop)
            {
                DesktopFilePicker.ExportFile(path, x =>
                {
                    AppManager.SetLoadingScreen(false);
                    EnableUI();
                });
            }
            else
            {
                NativeFilePicker.ExportFile(path, x =>
                {
                    AppManager.SetLoadingScreen(false);
                    EnableUI();
                });
            }
        }

        /// <summary>
        /// Chain: upload the JPG to cloud storage at the GenericFile's path, then write the
        /// SharedFile record to the database, then show a success message; each step runs from the
        /// previous one's success callback.
        /// </summary>
        private void OnShare(string value)
        {
            GenericFile genericFile = new GenericFile(_sm.AuthManager.User.CompanyId, value + ".jpg", _photoTexture.EncodeToJPG());

            _lastSharedFile = new SharedFile(genericFile, _sm.AuthManager.User.Id, _sm.AuthManager.User.AssociatedUserId, _sm.AuthManager.User.CompanyId, null);

            _sm.StartCoroutine(_sm.StorageManager.Upload(_lastSharedFile.GenericFile.File, genericFile.GetFirebaseStoragePath(), _lastSharedFile.GenericFile.FileDisplayName, OnFileUploadedToCloudStorageSuccess));
        }

        private void OnFileUploadedToCloudStorageSuccess()
        {
            AddSharedFileToDb();
        }

        private void AddSharedFileToDb()
        {
            _lastSharedFile.AddOrUpdateDb(AddSharedFileToDbSuccessful);
        }

        private void AddSharedFileToDbSuccessful()
        {
            AppManager.SetLoadingScreen(false);
            EnableUI();
            _sm.Popup_SuccessMessagePopup.Display("Screenshot saved to your shared files");
        }
    }
}
