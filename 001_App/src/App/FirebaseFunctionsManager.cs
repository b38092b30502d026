/*
 * Wraps three callable Cloud Functions, each sent a dictionary of string ids, through one shared
 * Call. Call raises the loading screen, invokes the callable by name and, back on Unity's main
 * thread, hands either the innermost error message to onFailure or nothing to onSuccess. Nothing
 * here lowers the loading screen again, so each handler has to.
 */
using System;
using System.Collections.Generic;
using Firebase.Extensions;
using Firebase.Functions;
using UnityEngine;

namespace App
{
    /// <summary>
    /// Calls the Cloud Functions that change other users' documents. Shows the loading screen; callers hide it.
    /// </summary>
    public class FirebaseFunctionsManager : MonoBehaviour
    {
        public void ArchiveUserData(string userId, Action onSuccess, Action<string> onFailure)
        {
            Call("archiveUserData", new Dictionary<string, object> { { "userId", userId } }, onSuccess, onFailure);
        }

        public void RestoreUserData(string userId, Action onSuccess, Action<string> onFailure)
        {
            Call("restoreUserData", new Dictionary<string, object> { { "userId", userId } }, onSuccess, onFailure);
        }

        /// <summary>
        /// Gives the customer (and the customer's activities) the new salesperson.
        /// </summary>
        public void UpdateAssociatedUser(string customerId, string salespersonId, Action onSuccess, Action<string> onFailure)
        {
            Call("updateAssociatedUser", new Dictionary<string, object> { { "customerId", customerId }, { "salespersonId", salespersonId } }, onSuccess, onFailure);
        }

        /// <summary>
        /// Both callbacks may be null and are then skipped, which leaves the loading screen up;
        /// ContinueWithOnMainThread lets the handlers touch Unity objects.
        /// </summary>
        private void Call(string function, Dictionary<string, object> data, Action onSuccess, Action<string> onFailure)
        {
            AppManager.SetLoadingScreen(true);
            FirebaseFunctions.DefaultInstance.GetHttpsCallable(function).CallAsync(data).ContinueWithOnMainThread(task =>
            {
                // Only a faulted task counts as failure; any other finished task, a canceled one
                // included, goes to onSuccess.
                if (task.IsFaulted)
                {
                    // GetBaseException unwraps the task's AggregateException to its innermost
                    // error, whose message is both logged and passed on.
                    Debug.LogError($"[Functions] {function}: {task.Exception.GetBaseException().Message}");
                    onFailure?.Invoke(task.Exception.GetBaseException().Message);
                }
                else onSuccess?.Invoke();
            });
        }
    }
}
