/*
 * Base for the AR screens of the state machine. On entry it takes the AR session, subscribes to
 * session state changes and checks camera permission, enabling AR on success or showing a popup on
 * failure. Derived states override the permission and session-state hooks. While
 * IsGeoAnchoringInUse is true, a coroutine checks every 3 seconds and goes back if location
 * services are off or a tethering interface is found.
 */
using System;
using System.Net.NetworkInformation;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.XR.ARFoundation;

public class ARState : Aldalix.FiniteStateMachine.State
{
    protected App.AppStateMachine _sm;
    protected ARSession _session;
    public ARSession Session { get { return _session; } }

    protected UnityEngine.Camera MainCam { get { return UnityEngine.Camera.main; } }

    /// <summary>
    /// Exit clears it; UpdateLogic starts the checker coroutine once it is true.
    /// </summary>
    protected bool IsGeoAnchoringInUse; // We need to check constantly if VPS is still being used

    // Temporary variable to allow the checking of the Geolocation and Tethering constantly (while using geoanchoring)
    UnityEngine.Coroutine _geoAnchoringCheckerCor = null;

    /// <summary>
    /// A single wait object reused by the checker loop for its 3-second interval.
    /// </summary>
    UnityEngine.WaitForSeconds _waiter = new UnityEngine.WaitForSeconds(3f);

    public ARState(string name, App.AppStateMachine stateMachine) : base(name, stateMachine)
    {
        _sm = stateMachine;
    }

    public override void Enter()
    {
        base.Enter();
        // Null when the state machine has no ARManager.
        _session = _sm.ARManager != null ? _sm.ARManager.ArSession : null;
        // Static event, so each Enter must be matched by the unsubscribe in Exit.
        ARSession.stateChanged += OnARSessionStateChanged;
        CheckPermissions(OnPermissionSuccess, OnPermissionFailed);
    }

    public override void UpdateLogic()
    {
        base.UpdateLogic();
        // Temporary variable (while using geoanchoring) to allow the constant checking of Geolocation and Tethering
        if (IsGeoAnchoringInUse && _geoAnchoringCheckerCor == null)
        {
            _geoAnchoringCheckerCor = _sm.StartCoroutine(CheckGeolocationAndTetheringCor());
        }
    }

    public override void Exit()
    {
        base.Exit();
        ARSession.stateChanged -= OnARSessionStateChanged;
        if (_sm.ARManager != null) _sm.ARManager.DisableAR();
        IsGeoAnchoringInUse = false;
        if(_geoAnchoringCheckerCor != null)
        {
            _sm.StopCoroutine(_geoAnchoringCheckerCor);
            _geoAnchoringCheckerCor = null;
        }
    }

    /// <summary>
    /// Unwraps the event args, so derived states only override the state-based overload.
    /// </summary>
    private void OnARSessionStateChanged(ARSessionStateChangedEventArgs e)
    { OnARSessionStateChanged(e.state); }

    protected virtual void OnARSessionStateChanged(ARSessionState state)
    {}

    /// <summary>
    /// True when the left mouse button is held over UI, or when the first touch is over UI by the
    /// event system's pointer check or by a UI raycast at its position returning any hit.
    /// </summary>
    protected bool IsPointerOverUI()
    {
        if (UnityEngine.EventSystems.EventSystem.current == null) return false;

        // For mouse inputs
        if (UnityEngine.Input.GetMouseButton(0) && UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject()) return true;

        if (UnityEngine.Input.touchCount > 0)
        {
            var touch = UnityEngine.Input.GetTouch(0);
            if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(touch.fingerId)) return true;

            var cursorStartPosition = new UnityEngine.EventSystems.PointerEventData(UnityEngine.EventSystems.EventSystem.current){ position = touch.position };
            var cursorUIEventSystemResults = new List<UnityEngine.EventSystems.RaycastResult>();    
            UnityEngine.EventSystems.EventSystem.current.RaycastAll(cursorStartPosition, cursorUIEventSystemResults);
            
            return cursorUIEventSystemResults.Count > 0;
        }
        return false;
    }

    private void CheckPermissions(Action onPermissionsSuccess, Action onPermissionFailed)
    {
        _sm.PermissionManager.CheckCameraPermissions(onPermissionsSuccess, onPermissionFailed);
    }
    /// <summary>
    /// Enables AR; overrides that call base keep this.
    /// </summary>
    protected virtual void OnPermissionSuccess()
    {
        _sm.ARManager.EnableAR();
    }

    protected virtual void OnPermissionFailed()
    {
        // Popup to ask for permission
        _sm.Popup_ConfirmationPopup_PermissionRequirement.Display(
            optionalButtonEnabled: false, 
            dismissButtonEnabled: false,
            dismissButtonText: "Cancel",
            confirmButtonText: "Settings",
            message: "This action requires camera permission. Please, enable it in the settings.",
            cancelAction: _sm.Back, 
            confirmAction: OpenSettingsClicked
        );
    }

    protected void OpenSettingsClicked()
    {
        _sm.Back(); // Go back from here as the user may have granted and the state would not be available.
    }

    #region Geo Tracking & Tethering Checker
    System.Collections.IEnumerator CheckGeolocationAndTetheringCor()
    {
        while (true)
        {
            // The first check runs after the first 3-second wait, not immediately.
            yield return _waiter;
            CheckGeolocationAndTethering();
        }
    }

    void CheckGeolocationAndTethering()
    {
        // Geolocation
        if (UnityEngine.Input.location.isEnabledByUser == false)
        {
            // Goes back before opening the popup; the return skips the tethering check.
            _sm.Back();
            _sm.GotIt_Popup.Open("Location Services Disabled.\nTo ensure accurate AR tracking, please enable Location Services in your iPhone settings.");
            return;
        }
        // Tethering
        if (IsUsingTethering() == true)
        {
            _sm.Back();
            _sm.GotIt_Popup.Open("Unstable AR Tracking Detected.\nAR performance may be reduced when using a Personal Hotspot.\nPlease switch to a regular Wi-Fi network or mobile data for proper tracking.");
            return;
        }
    }

    // Note: Only works for iOS, as Android used a different naming convention.
    bool IsUsingTethering()
    {
        // Any interface whose lowercased name or description contains "bridge" or "tether" counts
        // as tethering.
        foreach (var networkInterface in NetworkInterface.GetAllNetworkInterfaces())
        {
            string name = networkInterface.Name.ToLower();
            string description = networkInterface.Description.ToLower();
            if (name.Contains("bridge") || name.Contains("tether") || description.Contains("bridge") || description.Contains("tether"))
            {
                return true;
            }
        }
        return false;
    }

    #endregion
}
