using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Firebase.Auth;
using UnityEngine;

namespace App
{
    /// <summary>
    /// The signed-in account and its profile. Each operation shows the loading screen; on a failure it
    /// hides it and shows the error, and the caller's onFailure, if any, is told too. Callers hide the
    /// loading screen in their success callbacks.
    /// </summary>
    public class AuthManager : MonoBehaviour
    {
        private const string RememberKey = "RememberUserCredentials";

        /// <summary>
        /// The signed-in user's profile document; null when signed out.
        /// </summary>
        public User User { get; private set; }

        public FirebaseUser FirebaseUser { get; private set; }

        /// <summary>
        /// Whether the next start signs this account back in.
        /// </summary>
        public bool RememberUserCredentials
        {
            get => PlayerPrefs.GetInt(RememberKey, 0) == 1;
            set => PlayerPrefs.SetInt(RememberKey, value ? 1 : 0);
        }

        private void Awake()
        {
            FirebaseUser = FirebaseAuth.DefaultInstance.CurrentUser;
        }

        public void SetUser(User user)
        {
            User = user;
        }

        /// <summary>
        /// Signs in with a custom token; the account's profile is read when fetchUserData, and made (not yet
        /// stored) when it has none.
        /// </summary>
        public IEnumerator LoginAndRegisterWithToken(string token, Action<User> OnWelcome, Action<string> OnFailure = null, bool fetchUserData = true, bool sendWelcomeInvitation = false)
        {
            bool signedIn = false;
            yield return Run(() => FirebaseAuth.DefaultInstance.SignInWithCustomTokenAsync(token), () => signedIn = true, OnFailure);
            if (!signedIn)
            {
                yield break;
            }
            User user = null;
            if (fetchUserData)
            {
                yield return new User(FirebaseUser.UserId).GetWithTask<User>(u => user = u);
            }
            User = user ?? new User(FirebaseUser.UserId);
            OnWelcome?.Invoke(User);
        }

        /// <summary>
        /// The signed-in account's profile for the invitation, which becomes the current one: the current profile
        /// when it has no company or the invitation's, else the account's profile of that company, else a new one.
        /// </summary>
        public void CreateUserWithInvitation(Invitation invitation, Action<User> OnUserUpdate, Action<string> OnFailure = null)
        {
            if (string.IsNullOrEmpty(User.CompanyId) || User.CompanyId == invitation.InviterCompanyId)
            {
                OnUserUpdate(User);
                return;
            }
            var filters = new Dictionary<string, string> { { "FirebaseUserId", FirebaseUser.UserId }, { "CompanyId", invitation.InviterCompanyId } };
            StartCoroutine(User.GetAllWithTask<User>(profiles =>
            {
                User = profiles.FirstOrDefault() ?? new User { FirebaseUserId = FirebaseUser.UserId, Email = User.Email };
                OnUserUpdate(User);
            }, OnFailure, filters));
        }

        public IEnumerator SendVerificationEmail(Action onSuccess, Action<string> onFailure = null)
        {
            return Run(() => FirebaseUser.SendEmailVerificationAsync(), onSuccess, onFailure);
        }

        /// <summary>
        /// Reads the account again, which refreshes FirebaseUser.IsEmailVerified.
        /// </summary>
        public IEnumerator Reload(Action onSuccess, Action<string> onFailure = null)
        {
            return Run(() => FirebaseUser.ReloadAsync(), onSuccess, onFailure);
        }

        public IEnumerator ResetPassword(string email, Action onSuccess, Action<string> onFailure = null)
        {
            return Run(() => FirebaseAuth.DefaultInstance.SendPasswordResetEmailAsync(email), onSuccess, onFailure);
        }

        public IEnumerator UpdatePassword(string password, Action OnSuccess, Action<string> OnFailure = null, bool isTokenInvitation = false, bool showDebugLogs = false)
        {
            if (showDebugLogs)
            {
                Debug.Log("[Auth] Updating the password" + (isTokenInvitation ? " of an invited account" : ""));
            }
            return Run(() => FirebaseUser.UpdatePasswordAsync(password), OnSuccess, OnFailure);
        }

        /// <summary>
        /// Changes the account's email and the profile's.
        /// </summary>
        public IEnumerator UpdateEmail(string email, Action OnSuccess, Action<string> OnFailure = null, bool isTokenInvitation = false)
        {
            return Run(() => FirebaseUser.UpdateEmailAsync(email), () =>
            {
                if (User != null)
                {
                    User.Email = email;
                }
                OnSuccess?.Invoke();
            }, OnFailure);
        }

        /// <summary>
        /// Deletes the signed-in account; with deleteUserData its profile document goes too.
        /// </summary>
        public IEnumerator DeleteAccount(Action onSuccess, Action<string> onFailure = null, bool deleteUserData = false)
        {
            User user = User;
            return Run(() => FirebaseUser.DeleteAsync(), () =>
            {
                if (deleteUserData && user != null)
                {
                    user.DeleteFromDb(showLoadingScreen: false);
                }
                onSuccess?.Invoke();
            }, onFailure);
        }

        public void SignOut()
        {
            FirebaseAuth.DefaultInstance.SignOut();
            FirebaseUser = null;
            User = null;
        }

        private IEnumerator Run(Func<Task> operation, Action onSuccess, Action<string> onFailure)
        {
            AppManager.SetLoadingScreen(true);
            Task task = operation();
            yield return task;
            FirebaseUser = FirebaseAuth.DefaultInstance.CurrentUser ?? FirebaseUser;
            if (task.IsFaulted)
            {
                string error = task.Exception.GetBaseException().Message;
                AppManager.SetLoadingScreen(false);
                AppManager.instance.ErrorMessagePopup.Display(error, 3f);
                onFailure?.Invoke(error);
                yield break;
            }
            onSuccess?.Invoke();
        }
    }
}
