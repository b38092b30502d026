using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Firebase.Extensions;
using Firebase.Firestore;
using UnityEngine;

namespace App
{
    /// <summary>
    /// Base of the Firestore documents: the collection is named after the class, the document after Id.
    /// The IEnumerator members are coroutines that answer after the task completes, so a stopped coroutine
    /// answers nothing; the others answer on the main thread. Writes show the loading screen while they run.
    /// </summary>
    [FirestoreData]
    public abstract class FirestoreCollection
    {
        private ListenerRegistration _listener;

        public FirestoreCollection() { }

        public FirestoreCollection(string id)
        {
            Id = id;
        }

        [FirestoreProperty]
        public string Id { get; set; }

        [FirestoreProperty]
        public bool IsArchived { get; set; }

        /// <summary>
        /// When the document was first written.
        /// </summary>
        [FirestoreProperty]
        public Timestamp? Timestamp { get; set; }

        private CollectionReference Collection(string collectionName = null) => FirebaseFirestore.DefaultInstance.Collection(collectionName ?? GetType().Name);

        private static string Error(Task task) => task.Exception.GetBaseException().Message;

        public DateTime GetTimestampDateTime(User user) => DateTimeUtility.ToUniversalTime(Timestamp.Value.ToDateTime(), user);

        /// <summary>
        /// The value of this object's property of that name.
        /// </summary>
        public T Get<T>(string fieldName) => (T)GetType().GetProperty(fieldName).GetValue(this);

        #region Reads
        /// <summary>
        /// Reads the document of this Id; a missing document gives null.
        /// </summary>
        public IEnumerator GetWithTask<T>(Action<T> onSuccess, Action<string> onFailure = null) where T : FirestoreCollection
        {
            var task = Collection().Document(Id).GetSnapshotAsync();
            yield return task;
            if (task.IsFaulted)
            {
                Fail(onFailure, Error(task));
                yield break;
            }
            onSuccess?.Invoke(ToObject<T>(task.Result));
        }

        /// <summary>
        /// Reads the documents whose field fieldName equals value; none gives an empty list.
        /// </summary>
        public IEnumerator GetAllWithTask<T>(Action<List<T>> onSuccess, Action<string> onFailure, string value, string fieldName, bool showLoadingScreen = true) where T : FirestoreCollection
        {
            return GetAllWithTask(onSuccess, onFailure, new Dictionary<string, string> { { fieldName, value } }, null, showLoadingScreen);
        }

        /// <summary>
        /// Reads the documents that match every filter (field, value); none gives an empty list. A failed read is
        /// tried again retryCount times, retryDelaySeconds apart. The loading screen is left for the caller to hide.
        /// </summary>
        public IEnumerator GetAllWithTask<T>(Action<List<T>> onSuccess, Action<string> onFailure, Dictionary<string, string> filters, string collectionName = null, bool showLoadingScreen = true, bool logErrors = true, int retryCount = 3, int retryDelaySeconds = 0) where T : FirestoreCollection
        {
            if (showLoadingScreen) AppManager.SetLoadingScreen(true);
            Query query = Collection(collectionName);
            foreach (var filter in filters)
            {
                query = query.WhereEqualTo(filter.Key, filter.Value);
            }

            var task = query.GetSnapshotAsync();
            yield return task;
            for (int retry = 0; task.IsFaulted && retry < retryCount; retry++)
            {
                yield return new WaitForSeconds(retryDelaySeconds);
                task = query.GetSnapshotAsync();
                yield return task;
            }
            if (task.IsFaulted)
            {
                if (logErrors) Debug.LogError($"[Firestore] {Error(task)}");
                onFailure?.Invoke(Error(task));
                yield break;
            }
            onSuccess?.Invoke(task.Result.Documents.Select(ToObject<T>).ToList());
        }
        #endregion

        #region Writes
        /// <summary>
        /// Writes this object to its document (customDocumentName, else Id, made when missing). A new document
        /// replaces whatever was there; otherwise the fields are merged into it.
        /// </summary>
        public void AddOrUpdateDb(Action OnSuccess = null, Action<string> OnFailure = null, string customDocumentName = null, bool logForThis = false, bool addingNewDocument = false, bool showLoadingScreen = true)
        {
            var task = Write(customDocumentName, addingNewDocument, showLoadingScreen);
            if (logForThis) Debug.Log($"[Firestore] Writing {GetType().Name}/{customDocumentName ?? Id}");
            task.ContinueWithOnMainThread(t => Done(t, OnSuccess, OnFailure, showLoadingScreen));
        }

        public IEnumerator AddOrUpdateDbWithTask(Action onSuccess = null, Action<string> onFailure = null)
        {
            var task = Write(null, false, true);
            yield return task;
            Done(task, onSuccess, onFailure, true);
        }

        /// <summary>
        /// Sets only the given fields of the existing document.
        /// </summary>
        public void UpdatePropertiesFromDb(Dictionary<string, object> properties, Action OnSuccess = null, Action<string> OnFailure = null, bool logForThis = false)
        {
            if (logForThis) Debug.Log($"[Firestore] Updating {GetType().Name}/{Id}: {string.Join(", ", properties.Keys)}");
            Collection().Document(Id).UpdateAsync(properties).ContinueWithOnMainThread(t => Done(t, OnSuccess, OnFailure, false));
        }

        public void DeleteFromDb(Action onSuccess = null, Action<string> onFailure = null, bool showLoadingScreen = true)
        {
            if (showLoadingScreen) AppManager.SetLoadingScreen(true);
            Collection().Document(Id).DeleteAsync().ContinueWithOnMainThread(t => Done(t, onSuccess, onFailure, showLoadingScreen));
        }

        public IEnumerator DeleteFromDbWithTask(Action onSuccess = null, Action<string> onFailure = null)
        {
            AppManager.SetLoadingScreen(true);
            var task = Collection().Document(Id).DeleteAsync();
            yield return task;
            Done(task, onSuccess, onFailure, true);
        }

        private Task Write(string documentName, bool replace, bool showLoadingScreen)
        {
            if (showLoadingScreen) AppManager.SetLoadingScreen(true);
            if (string.IsNullOrEmpty(Id)) Id = Guid.NewGuid().ToString().Replace("-", "");
            Timestamp ??= Firebase.Firestore.Timestamp.GetCurrentTimestamp();
            return Collection().Document(documentName ?? Id).SetAsync(this, replace ? null : SetOptions.MergeAll);
        }

        /// <summary>
        /// Hides the loading screen before the caller hears of the result.
        /// </summary>
        private static void Done(Task task, Action onSuccess, Action<string> onFailure, bool hideLoadingScreen)
        {
            if (hideLoadingScreen) AppManager.SetLoadingScreen(false);
            if (task.IsFaulted) Fail(onFailure, Error(task));
            else onSuccess?.Invoke();
        }

        private static void Fail(Action<string> onFailure, string error)
        {
            Debug.LogError($"[Firestore] {error}");
            onFailure?.Invoke(error);
        }
        #endregion

        #region Listeners
        /// <summary>
        /// Tells onUpdate of the document now and after each change; a missing or removed document goes to onError.
        /// </summary>
        public void GetAndListenForUpdates<T>(Action<T> onUpdate, Action<string> onError = null) where T : FirestoreCollection
        {
            _listener = Collection().Document(Id).Listen(snapshot =>
            {
                if (snapshot.Exists) onUpdate?.Invoke(ToObject<T>(snapshot));
                else onError?.Invoke($"{GetType().Name}/{Id} does not exist");
            });
        }

        /// <summary>
        /// Tells onFound of each document that matches the filters, now and whenever one is added or changed,
        /// and onRemoved of each that goes.
        /// </summary>
        public void GetAndListenForIndividualUpdates<T>(Action<T> onFound, Action<T> onRemoved, Dictionary<string, string> filters) where T : FirestoreCollection
        {
            Query query = Collection();
            foreach (var filter in filters)
            {
                query = query.WhereEqualTo(filter.Key, filter.Value);
            }

            _listener = query.Listen(snapshot =>
            {
                foreach (var change in snapshot.GetChanges())
                {
                    if (change.ChangeType == DocumentChange.Type.Removed) onRemoved?.Invoke(ToObject<T>(change.Document));
                    else onFound?.Invoke(ToObject<T>(change.Document));
                }
            });
        }

        public void StopListening()
        {
            _listener?.Stop();
            _listener = null;
        }
        #endregion

        private static T ToObject<T>(DocumentSnapshot snapshot) where T : FirestoreCollection
        {
            if (!snapshot.Exists) return null;
            var result = snapshot.ConvertTo<T>();
            result.Id = snapshot.Id;
            return result;
        }
    }
}
