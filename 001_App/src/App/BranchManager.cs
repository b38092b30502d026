/*
 * Takes an incoming Branch deep link that carries an invitation token and walks the invitee
 * through sign-in and acceptance of the invitation. OnDeepLinkReceived ignores a repeated click,
 * reads the token and the use_jwt flag, and starts a coroutine that waits for autologin to finish.
 * With nobody signed in, the token is either redeemed at redeemUrl for a custom token or used
 * directly, and then signed in with. With someone signed in, that user is compared with the
 * invitation's invitee email. Every path ends in ProcessInvitation, FinishInvitationProcess or
 * CleanupAndHideLoading, and each of these hides the loading screen again. The fields _token,
 * _useJwt and _firebaseToken are set before the coroutines read them, so a later link overwrites
 * what an earlier, still running flow will use.
 */
using Firebase.Firestore;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Networking;
using Aldalix;

namespace App
{
    public class BranchManager : AppComponent
    {
        private AppStateMachine _sm;

        /// <summary>
        /// Turns on verbose logging only. A Branch init error, a missing token, a redeem failure
        /// and ShowError messages are logged even when this is off.
        /// </summary>
        [SerializeField] private bool showDebugs = false;
        /// <summary>
        /// Used by TestToken in place of a token from a link, so the flow after the link can be run
        /// without opening one.
        /// </summary>
        [SerializeField] private string tokenTest;
        /// <summary>
        /// RedeemInviteTokenCor POSTs {"token": ...} as JSON to this address and expects a
        /// customToken field in the JSON reply.
        /// </summary>
        public string redeemUrl = "https://redeem-invitation.example";

        /// <summary>
        /// The click timestamp of the last link that was handled. -1 means that link had no
        /// timestamp, and -1 is never treated as a duplicate.
        /// </summary>
        private long _lastClickTimestamp = -1;

        /// <summary>
        /// The URL-unescaped token from the latest link, or tokenTest. It is read later by
        /// WaitTillAutologinCompleted and HandleNotLoggedCase, not passed along.
        /// </summary>
        private string _token;
        /// <summary>
        /// The token actually given to sign-in. It is either _token as is, or the customToken
        /// returned by the redeem endpoint.
        /// </summary>
        private string _firebaseToken;
        /// <summary>
        /// True means _token must be redeemed first. GetUseJwt returns true unless the link states
        /// a parsable false.
        /// </summary>
        private bool _useJwt;
        
        private void Start()
        {
            base.Start();
            _sm = AppStateMachine.Instance;
            // _sm is assigned before the callback is registered, because the whole flow after a
            // link goes through the state machine.
            Branch.initSession(OnDeepLinkReceived);
        }

        /// <summary>
        /// Branch callback. A non-empty error ends handling at once; otherwise the link is checked
        /// for duplicates, parsed, and handed to the autologin wait.
        /// </summary>
        private void OnDeepLinkReceived(BranchUniversalObject buo, BranchLinkProperties linkProps, string error)
        {
            if (!string.IsNullOrEmpty(error))
            {
                Debug.Log("[BRANCH] Branch init error: " + error);
                return;
            }
            
            // The BUO JSON is parsed only to get its metadata string, which is itself JSON. That
            // string is searched for the click timestamp.
            var wrapper = JsonUtility.FromJson<BUOWrapper>(buo.ToJsonString());
            var metadata = wrapper.metadata;
            
            long clickTs = ExtractClickTimestamp(metadata);
            // Example: two callbacks whose metadata both hold "+click_timestamp":"12345". The
            // second is dropped. Two links without a timestamp both give -1 and both go through.
            if (clickTs != -1 && clickTs == _lastClickTimestamp)
            {
                if (showDebugs)
                {
                    Debug.Log("[BRANCH] Duplicate deep link, ignoring.");
                }
                return;
            }
            // Stored even when it is -1, so a link without a timestamp clears the guard against
            // the link before it.
            _lastClickTimestamp = clickTs;
            
            if (showDebugs)
            {
                Debug.Log("[BRANCH] Full BUO JSON: " + buo.ToJsonString());
            }
            if (showDebugs)
            {
                Debug.Log("[BRANCH] Full LinkProps JSON: " + linkProps.ToJsonString());
            }
            
            // Both values are read from link control params first and metadata second. A missing
            // token ends the flow below; a missing use_jwt means true.
            _token = GetToken(buo, linkProps);
            _useJwt = GetUseJwt(buo, linkProps);
            
            if (string.IsNullOrEmpty(_token))
            {
                Debug.Log("[BRANCH] No 'token' param found.");
                return;
            }
            
            // Deferred so that the check for a signed-in user sees the result of autologin, not
            // the state before it.
            StartCoroutine(WaitTillAutologinCompleted());
        }

        /// <summary>
        /// Waits one second, then polls once per frame until LoadingState.AutologinFinished is set.
        /// There is no timeout, so the loop runs for as long as this component keeps running
        /// coroutines. A null AuthManager.User afterwards counts as not signed in.
        /// </summary>
        private IEnumerator WaitTillAutologinCompleted()
        {
            yield return new WaitForSeconds(1);
            if (showDebugs)
            {
                Debug.Log("[BRANCH] Wait till autologin finished");
            }
            while (!LoadingState.AutologinFinished)
            {
                yield return null;
            }
            
            if (showDebugs)
            {
                Debug.Log("[BRANCH] Autologin finished");
            }
            
            if (_sm.AuthManager.User == null)
            {
                HandleNotLoggedCase();
                yield break;
            }
            
            CheckIfInviteeLoggedIn(_token);
        }

        /// <summary>
        /// With nobody signed in, a JWT token is sent to the redeem endpoint to get a Firebase
        /// custom token. Any other token is used as the sign-in token directly.
        /// </summary>
        private void HandleNotLoggedCase()
        {
            if (showDebugs)
            {
                Debug.Log("[BRANCH] User is not logged in");
            }
            
            if (_useJwt)
            {
                StartCoroutine(RedeemInviteTokenCor(_token));
            }
            else
            {
                _firebaseToken = _token;
                CreateAndSignInWithToken(_firebaseToken);
            }
        }
        
        // -----------------------
        // LOGIN
        // -----------------------

        private void CheckIfInviteeLoggedIn(string token)
        {
            if (showDebugs)
            {
                Debug.Log("[BRANCH] Check if invitee logged in");
            }
            
            // Looks up invitations whose Token field equals the link token and uses only the first
            // match. If its invitee email matches the signed-in user, that account accepts it with
            // logOut false and stays signed in. Otherwise the current user is logged out and the
            // token flow starts over.
            var inviteeInv = new Invitation();
            _sm.StartCoroutine(inviteeInv.GetAllWithTask<Invitation>(
                (invitations) =>
                {
                    if (invitations == null || invitations.Count < 1)
                    {
                        CleanupAndHideLoading("Could not find the invitation");
                        return;
                    }

                    if (invitations[0].InviteeEmail.Equals(_sm.AuthManager.User.Email))
                    {
                        if (showDebugs)
                        {
                            Debug.Log("[BRANCH] Invitee logged in");
                        }
                        
                        _sm.AuthManager.CreateUserWithInvitation(invitations[0], OnUserUpdate: (user) =>
                        {
                            if (user == null)
                            {
                                CleanupAndHideLoading("Current User is null");
                                return;
                            }
                            ProcessInvitation(user, invitations[0], false);
                        },
                        OnFailure: (error) =>
                        {
                            CleanupAndHideLoading(error);
                        });
                        return;
                    }

                    // Other user is logged in
                    if (showDebugs)
                    {
                        Debug.Log("[BRANCH] Other user is logged in. Has to log out.");
                    }
                    // Started on _sm like the other coroutines here, so it is tied to the state
                    // machine object rather than to this component.
                    _sm.StartCoroutine(LogOutAndCreateUserCor(token));
                },
                (error) =>
                {
                    CleanupAndHideLoading("Invitation fetch failed: " + error);
                }, value: token, fieldName: "Token"));
        }

        // -----------------------
        // CreateAndSignInWithToken
        // -----------------------
        
        private IEnumerator RedeemInviteTokenCor(string inviteJwt)
        {
            // The loading screen stays up for the whole exchange. Only the failure exits below
            // hide it; on success CreateAndSignInWithToken takes over and keeps it shown.
            AppManager.SetLoadingScreen(true);

            if (showDebugs)
            {
                Debug.Log("[BRANCH] Start redeeming");
            }
            
            // The using declaration disposes the request when the iterator ends, including at
            // either yield break below.
            using var req = new UnityWebRequest(redeemUrl, "POST");
            // JsonUtility writes the RedeemRequest as {"token":"<inviteJwt>"}. The field name is
            // the JSON key.
            var json = JsonUtility.ToJson(new RedeemRequest { token = inviteJwt });
            var bodyRaw = Encoding.UTF8.GetBytes(json);
            req.uploadHandler = new UploadHandlerRaw(bodyRaw);
            req.downloadHandler = new DownloadHandlerBuffer();
            req.SetRequestHeader("Content-Type", "application/json");

            if (showDebugs)
            {
                Debug.Log("[BRANCH] Sent redeem request");
            }
            
            yield return req.SendWebRequest();

            // Anything but Success, whether a connection failure or an HTTP error status, ends the
            // flow here with the loading screen hidden.
            if (req.result != UnityWebRequest.Result.Success)
            {
                Debug.LogError("Redeem failed: " + req.error);
                AppManager.SetLoadingScreen(false);
                yield break;
            }
            
            if (showDebugs)
            {
                Debug.Log("[BRANCH] Received redeem response");
            }

            // A reply without customToken leaves the field null, and the empty check below catches
            // that.
            var response = JsonUtility.FromJson<CustomTokenResponse>(req.downloadHandler.text);

            if (string.IsNullOrEmpty(response.customToken))
            {
                Debug.Log("No customToken in response");
                AppManager.SetLoadingScreen(false);
                yield break;
            }

            _firebaseToken = response.customToken;
            CreateAndSignInWithToken(_firebaseToken);
        }

        // -----------------------
        // PARSE HELPERS
        // -----------------------
        
        private string GetToken(BranchUniversalObject buo, BranchLinkProperties linkProps)
        {
            // 1) Try from controlParams
            if (linkProps?.controlParams != null && linkProps.controlParams.TryGetValue("token", out var tokenVal))
            {
                if (showDebugs)
                {
                    Debug.Log("[BRANCH] Token from controlParams found");
                }
                
                // Control params take priority over metadata. Their values are URL-unescaped, so
                // for example "a%2Bb" becomes "a+b".
                return Uri.UnescapeDataString(tokenVal);
            }

            // 2) Try from BUO metadata -> parse as JSON (Branch puts user meta under "metadata")
            var wrapper = JsonUtility.FromJson<BUOWrapper>(buo.ToJsonString());
            // Fallback path. The metadata string is JSON nested inside the BUO JSON, so it is
            // parsed a second time into MetadataWrapper.
            var metadata = wrapper.metadata;
            if (!string.IsNullOrEmpty(metadata))
            {
                try
                {
                    // A parse failure is caught and only logged with showDebugs on, and then null
                    // is returned.
                    var meta = JsonUtility.FromJson<MetadataWrapper>(metadata);
                    if (!string.IsNullOrEmpty(meta.token))
                    {
                        if (showDebugs)
                        {
                            Debug.Log("[BRANCH] Token parsed from metadata");
                        }
                        
                        return Uri.UnescapeDataString(meta.token);
                    }
                }
                catch (Exception ex)
                {
                    if (showDebugs)
                    {
                        Debug.LogError("[BRANCH] Token-metadata parse failed: " + ex.Message);
                    }
                }
            }

            // Null tells OnDeepLinkReceived that the link has no token, and handling stops there.
            return null;
        }

        /// <summary>
        /// Decides whether the token must be redeemed. It reads a use_jwt control param, then
        /// use_jwt from metadata, and otherwise returns true. bool.TryParse accepts only "true" or
        /// "false" in any letter case, so a value such as "yes" is skipped and the next source is
        /// tried, rather than being read as false.
        /// </summary>
        private bool GetUseJwt(BranchUniversalObject buo, BranchLinkProperties linkProps)
        {
            // 1. Try from controlParams
            if (linkProps?.controlParams != null &&
                linkProps.controlParams.TryGetValue("use_jwt", out var jwtVal))
            {
                // The control-param value is URL-unescaped before parsing; the metadata value
                // below is parsed as it stands.
                if (bool.TryParse(Uri.UnescapeDataString(jwtVal), out var jwt))
                {
                    if (showDebugs)
                    {
                        Debug.Log("[BRANCH] use_jwt from controlParams: " + jwt);
                    }
                    
                    return jwt;
                }
            }

            // 2. Try from BUO metadata JSON
            var wrapper = JsonUtility.FromJson<BUOWrapper>(buo.ToJsonString());
            var metadata = wrapper.metadata;
            if (!string.IsNullOrEmpty(metadata))
            {
                try
                {
                    var meta = JsonUtility.FromJson<MetadataWrapper>(metadata);

                    if (!string.IsNullOrEmpty(meta.use_jwt) &&
                        bool.TryParse(meta.use_jwt, out var jwt))
                    {
                        if (showDebugs)
                        {
                            Debug.Log("[BRANCH] use_jwt parsed from metadata: " + jwt);
                        }
                        
                        return jwt;
                    }
                }
                catch (Exception)
                {
                }
            }

            // 3. Default preference = JWT
            return true;
        }
        
        /// <summary>
        /// Reads +click_timestamp from the raw metadata with a regex, because a key starting with
        /// '+' can't be a C# field that JsonUtility maps to. Example: {"+click_timestamp":"12345"}
        /// gives 12345. An absent key, an unquoted number, or digits too large for a long all give
        /// -1.
        /// </summary>
        private long ExtractClickTimestamp(string metadataJson)
        {
            if (string.IsNullOrEmpty(metadataJson)) return -1;

            var m = Regex.Match(metadataJson, @"""\+click_timestamp""\s*:\s*""(\d+)""");
            if (m.Success && long.TryParse(m.Groups[1].Value, out var ts))
                return ts;

            return -1;
        }

        // -----------------------
        // User auth flow
        // -----------------------
        
        private IEnumerator LogOutAndCreateUserCor(string token)
        {
            // Goes to the settings state matching the user and calls LogOut
            if (_sm.AuthManager.User.UserType == User.UserTypes.Customer)
            {
                // The settings state is chosen by user type first, then by role for users who are
                // not customers. The state now current is then used for StartLogOut.
                _sm.ChangeState(_sm.customerSettingsState);
            }
            else if (_sm.AuthManager.User.UserRole == User.UserRoles.Admin)
            {
                _sm.ChangeState(_sm.salespersonAdminSettingsState);
            }
            else
            {
                _sm.ChangeState(_sm.salespersonUserSettingsState);
            }
            var state = (CustomerSettingsState)_sm.GetCurrentState();

            AppManager.SetLoadingScreen(true);

            yield return new WaitForSeconds(0.5f);
            
            // Once logout completes, the token goes down the same redeem-or-direct branch as in
            // HandleNotLoggedCase, chosen by _useJwt from the link.
            state.StartLogOut(() =>
            {
                if (_useJwt)
                {
                    StartCoroutine(RedeemInviteTokenCor(token));
                }
                else
                {
                    _firebaseToken = token;
                    CreateAndSignInWithToken(_firebaseToken);
                }
            });
        }

        /// <summary>
        /// Signs in, or registers, with the token through AuthManager.LoginAndRegisterWithToken,
        /// then looks up the invitation by that same token value. So for redeemed links it is the
        /// customToken that must equal an invitation's Token field. Only an empty token shows an
        /// error popup.
        /// </summary>
        public void CreateAndSignInWithToken(string token)
        {
            // The loading screen is shown before the empty check, so ShowError is what hides it
            // again in that case.
            AppManager.SetLoadingScreen(true);

            if (string.IsNullOrEmpty(token))
            {
                ShowError("Could not find token");
                return;
            }

            _sm.StartCoroutine(_sm.AuthManager.LoginAndRegisterWithToken(token,
                OnWelcome: (user) =>
                {
                    if (user == null)
                    {
                        CleanupAndHideLoading("Current User is null");
                        return;
                    }
                    // Find Invitation
                    FetchInvitation(user, token);
                },
                OnFailure: null,
                fetchUserData: true,
                sendWelcomeInvitation: true));
        }

        /// <summary>
        /// Finds the invitation whose Token equals the sign-in token and processes the first one
        /// with logOut true. A user who already had an email is deleted and signed out at the end.
        /// A completely new user keeps the account, because that branch of ProcessInvitation passes
        /// false.
        /// </summary>
        private void FetchInvitation(User user, string token)
        {
            if (showDebugs)
            {
                Debug.Log("[BRANCH] Fetching Invitation");
            }
            
            var inv = new Invitation();
            _sm.StartCoroutine(inv.GetAllWithTask<Invitation>(
                (invitations) =>
                {
                    if (invitations == null || invitations.Count == 0)
                    {
                        CleanupAndHideLoading("Could not find the invitation");
                        return;
                    }

                    ProcessInvitation(user, invitations[0], true);
                }, (error) =>
                {
                    CleanupAndHideLoading("Invitation fetch failed: " + error);
                }, value: token, fieldName: "Token"));
        }

        /// <summary>
        /// Picks one of three cases from the user record. No email: a brand-new account gets the
        /// invitation's temporary password and email. CompanyId set: the invitation is not written
        /// again, and at most the profile is linked to the main Firebase user. Otherwise: the new
        /// role from the invitation is accepted. logOut only decides whether the account is deleted
        /// and signed out at the end.
        /// </summary>
        private void ProcessInvitation(User user, Invitation inv, bool logOut)
        {
            if (showDebugs)
            {
                Debug.Log("[BRANCH] Processing Invitation");
            }
            
            if (string.IsNullOrEmpty(user.Email))
            {
                if (showDebugs)
                {
                    Debug.Log("[BRANCH] Completely new User");
                }
                
                // Updates invited user email and pass
                _sm.StartCoroutine(_sm.AuthManager.UpdatePassword(inv.TemporaryPassword,
                    OnSuccess: () =>
                    {
                        // The email is changed only after the password update succeeds, and the
                        // invitation is marked accepted only after both. A failure at any step
                        // leaves the later steps undone.
                        _sm.StartCoroutine(_sm.AuthManager.UpdateEmail(inv.InviteeEmail, 
                        OnSuccess: () =>
                        {
                            inv.Accepted = true;
                            inv.AcceptedAt = DateTime.UtcNow;

                            UpdateInvitation(inv,
                            onSuccess: () =>
                            {
                                // Passes false whatever logOut is, so a brand-new account is kept
                                // and stays signed in.
                                FinalizeUser(user, inv, false);
                            },
                            onFailure: error =>
                            {
                                CleanupAndHideLoading("Invitation update failed: " + error);
                            });
                        }, 
                        OnFailure: error =>
                        {
                            CleanupAndHideLoading("Email update failed: " + error);
                        }, isTokenInvitation: true));
                    },
                    OnFailure: error =>
                    {
                        CleanupAndHideLoading("Password update failed: " + error);
                    }, isTokenInvitation: true,showDebugLogs:false));
                return;
            }

            if (!string.IsNullOrEmpty(user.CompanyId))
            {
                if (showDebugs)
                {
                    Debug.Log("[BRANCH] Same Invitation accepted");
                }
                
                // An Id that differs from FirebaseUserId means this record is a profile of another
                // account. The main user record, keyed by FirebaseUserId, must list it in
                // UserProfiles.
                if (!user.Id.Equals(user.FirebaseUserId))
                {
                    if (showDebugs)
                    {
                        Debug.Log("[BRANCH] Different IDs: current " + user.Id + " , FB: " + user.FirebaseUserId);
                    }
                    
                    // Need to add this profile to main user
                    var firebaseUser = new User(user.FirebaseUserId);
                    _sm.StartCoroutine(firebaseUser.GetWithTask<User>((mainUser) =>
                    {
                        // Check if its already added
                        var profileAdded = false;
                        // Scans the profile values for a ProfileId equal to this user's Id. Any
                        // match means there is nothing to write.
                        foreach (var profile in mainUser.UserProfiles)
                        {
                            if (profile.Value.ProfileId.Equals(user.Id))
                            {
                                profileAdded = true;
                                break;
                            }
                        }
                    
                        // Add the current user as profile and save
                        if (!profileAdded)
                        {
                            if (showDebugs)
                            {
                                Debug.Log("[BRANCH] Don't have such profile");
                            }
                            
                            mainUser.AddNewProfile(user.Id, user.CompanyId, user.AssociatedUserId, user.UserType, user.UserRole);

                            // Only the UserProfiles field is written back, and it is written as
                            // the whole dictionary.
                            var upd = new Dictionary<string, object>()
                            {
                                { "UserProfiles", mainUser.UserProfiles }
                            };
                            
                            mainUser.UpdatePropertiesFromDb(upd, 
                            OnSuccess: () =>
                            {
                                OnUserUpdate(logOut);
                            }, 
                            OnFailure: (error) =>
                            {
                                CleanupAndHideLoading("Profile update failed: " + error);
                            },
                            logForThis: true);
                        }
                        else OnUserUpdate(logOut);
                    }, (error) =>
                    {
                        CleanupAndHideLoading("Main user fetch failed: " + error);
                    }));
                    return;
                }

                // Same Id: with logOut the account is deleted and signed out; without it, home
                // opens and no success popup is shown.
                if (logOut)
                {
                    DeleteHelpUserAndLogout();
                    return;
                }

                _sm.ResetHomeStates();
                _sm.GoToHomeState(true, true);
                AppManager.SetLoadingScreen(false);
                return;
            }

            if (showDebugs)
            {
                Debug.Log("[BRANCH] New role accepted");
            }
            
            // The new-role case. The invitation is marked accepted and saved first, and
            // FinalizeUser then copies role, type and company onto the user.
            inv.Accepted = true;
            inv.AcceptedAt = DateTime.UtcNow;
            UpdateInvitation(inv, () =>
            {
                FinalizeUser(user, inv, logOut);
            }, error =>
            {
                CleanupAndHideLoading("Invitation update failed: " + error);
            });
        }

        /// <summary>
        /// Ends the profile-link branch. logout deletes the account and signs out; otherwise home
        /// states are reset and a success popup is shown.
        /// </summary>
        private void OnUserUpdate(bool logout)
        {
            if (logout)
            {
                DeleteHelpUserAndLogout();
                return;
            }
            
            _sm.ResetHomeStates();
            _sm.GoToHomeState(true, true);
            _sm.Popup_SuccessMessagePopup.Display("Invitation has been accepted.", 3f);
            AppManager.SetLoadingScreen(false);
        }

        /// <summary>
        /// All follow-up steps, from clearing remembered credentials and signing out to returning
        /// to homeState and the popup, run inside the first callback passed to DeleteAccount, so
        /// they happen only once it is invoked.
        /// </summary>
        private void DeleteHelpUserAndLogout()
        {
            if (showDebugs)
            {
                Debug.Log("[BRANCH] Invoked Delete");
            }

            _sm.StartCoroutine(_sm.AuthManager.DeleteAccount(() =>
            {
                _sm.AuthManager.RememberUserCredentials = false;
                _sm.AuthManager.SignOut();
                _sm.ChangeState(_sm.homeState);
                _sm.Popup_SuccessMessagePopup.Display("Invitation has been accepted. Please, login to application.", 3f);
                AppManager.SetLoadingScreen(false);
            }, null, false));
        }

        /// <summary>
        /// Saves the invitation document through AddOrUpdateDb and forwards the result. onSuccess
        /// is invoked without a null check, so it is required; onFailure may be null.
        /// </summary>
        private void UpdateInvitation(Invitation inv, Action onSuccess, Action<string> onFailure)
        {
            if (showDebugs)
            {
                Debug.Log("[BRANCH] Updating Invitation");
            }
            
            inv.AddOrUpdateDb(OnSuccess: () =>
            {
               onSuccess.Invoke();
            }, OnFailure: (error) =>
            {
                onFailure?.Invoke(error);
            }, customDocumentName: null, logForThis: true);
        }

        /// <summary>
        /// Role, type, company and associated user are always overwritten from the invitation.
        /// Password, names, email and phone are filled only where missing, so values the user
        /// already has are kept. The user is then written with addingNewDocument true.
        /// </summary>
        private void FinalizeUser(User user, Invitation inv, bool logOut)
        {
            if (showDebugs)
            {
                Debug.Log("[BRANCH] Finalize user");
            }
            
            user.AssociatedUserId = inv.InviterId;
            user.UserRole = inv.InviteeUserRole;
            user.UserType = inv.InviteeUserType;
            user.CompanyId = inv.InviterCompanyId;

            if (string.IsNullOrEmpty(user.TemporaryPassword))
            {
                user.TemporaryPassword = inv.TemporaryPassword;
            }

            if (string.IsNullOrEmpty(user.FirstName))
            {
                user.FirstName = inv.InviteeFirstName;
            }
            
            if (string.IsNullOrEmpty(user.LastName))
            {
                user.LastName = inv.InviteeLastName;
            }
            
            if (string.IsNullOrEmpty(user.Email))
            {
                user.Email = inv.InviteeEmail;
            }
            
            // Checked against null only, while the string fields above also treat an empty value
            // as missing.
            if (user.PhoneNumber == null)
            {
                user.PhoneNumber = inv.InviteePhoneNumber;
            }

            // A default schedule is set only when the user has none. The signed-in
            // AuthManager.User is passed in as the reference.
            if (user.AvailableSchedules.Count < 1)
            {
                user.SetDefaultScheduleIfSalesperson(_sm.AuthManager.User);
            }

            user.AddOrUpdateDb(OnSuccess: () =>
            {
              FinishInvitationProcess(logOut);
            }, OnFailure: (error) =>
            {
                CleanupAndHideLoading("Final user write failed: " + error);
            }, customDocumentName: null, logForThis: true, addingNewDocument: true);
        }

        /// <summary>
        /// With logOut it repeats the steps of DeleteHelpUserAndLogout. Otherwise credentials are
        /// remembered and home opens; the greeting and the first GoToHomeState argument, true only
        /// for salespersons, come from AuthManager.User rather than from the record just written.
        /// </summary>
        private void FinishInvitationProcess(bool logOut)
        {
            if (logOut)
            {
                _sm.StartCoroutine(_sm.AuthManager.DeleteAccount(() =>
                {
                    _sm.AuthManager.RememberUserCredentials = false;
                    _sm.AuthManager.SignOut();
                    _sm.ChangeState(_sm.homeState);
                    _sm.Popup_SuccessMessagePopup.Display("Invitation has been accepted. Please, login to application.", 3f);
                    AppManager.SetLoadingScreen(false);
                }, null, false));
                return;
            }
            
            _sm.ResetHomeStates();
            _sm.Popup_SuccessMessagePopup.Display("Welcome " + _sm.AuthManager.User.FirstName + "!", 3f);
            _sm.AuthManager.RememberUserCredentials = true;
            AppManager.SetLoadingScreen(false);
            _sm.GoToHomeState(_sm.AuthManager.User.UserType == User.UserTypes.Salesperson, false);
        }

        /// <summary>
        /// Shared exit for failures. The message is logged only with showDebugs on, the popup
        /// appears only when showPopup is true, and every call in this class leaves that at its
        /// default of false. The loading screen is always hidden.
        /// </summary>
        private void CleanupAndHideLoading(string message, bool showPopup = false)
        {
            if (showDebugs)
            {
                Debug.Log(message);
            }

            if (showPopup)
            {
                _sm.Popup_ErrorMessagePopup.Display(message, 3f);
            }
            
            AppManager.SetLoadingScreen(false);
        }

        /// <summary>
        /// Unlike CleanupAndHideLoading, this always logs the message and always shows the error
        /// popup.
        /// </summary>
        private void ShowError(string message)
        {
            Debug.Log(message);
            _sm.Popup_ErrorMessagePopup.Display(message, 3f);
            AppManager.SetLoadingScreen(false);
        }

        /// <summary>
        /// Runs the flow that follows a link, using tokenTest, without link parsing or the
        /// duplicate check. useJwt picks the redeem path or the direct path.
        /// </summary>
        public void TestToken(bool useJwt = true)
        {
            _token = tokenTest;
            _useJwt = useJwt;
            
            if (string.IsNullOrEmpty(_token))
            {
                Debug.LogWarning("[BRANCH] No 'token' param found.");
                return;
            }
            
            StartCoroutine(WaitTillAutologinCompleted());
        }
    }

    /// <summary>
    /// The classes below are JSON shapes for JsonUtility. Field names must match the JSON keys
    /// exactly, so renaming a field silently leaves it unset.
    /// </summary>
    [Serializable]
    public class CustomTokenResponse
    {
        public string customToken;
    }
    
    /// <summary>
    /// Only metadata is read from the BUO JSON; its other keys are ignored.
    /// </summary>
    [Serializable]
    public class BUOWrapper
    {
        public string metadata;
    }
    
    /// <summary>
    /// use_jwt is kept as a string and parsed later with bool.TryParse, so a missing or unparsable
    /// value falls back to the next source.
    /// </summary>
    [Serializable]
    public class MetadataWrapper
    {
        public string token;
        public string use_jwt;
    }
    
    /// <summary>
    /// Request body for the redeem POST in RedeemInviteTokenCor.
    /// </summary>
    [Serializable]
    public class RedeemRequest
    {
        public string token;
    }
}
