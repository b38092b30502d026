// Stand-in for Cloud Functions for Firebase (Firebase.Functions): callable functions called by name, run in this
// process on the Firestore stand-in. The deployed functions are below: their data is a map of named arguments.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Firebase.Firestore;

namespace Firebase.Functions
{
    public class FunctionsException : Exception
    {
        public FunctionsException(string message) : base(message) { }
    }

    public class HttpsCallableResult { }

    public class FirebaseFunctions
    {
        public static FirebaseFunctions DefaultInstance { get; } = new FirebaseFunctions();

        private static FirebaseFirestore Db => FirebaseFirestore.DefaultInstance;

        private static readonly Dictionary<string, Func<IDictionary<string, object>, Task>> Deployed = new Dictionary<string, Func<IDictionary<string, object>, Task>>
        {
            ["archiveUserData"] = data => SetArchived((string)data["userId"], true),
            ["restoreUserData"] = data => SetArchived((string)data["userId"], false),
            ["updateAssociatedUser"] = UpdateAssociatedUser,
        };

        public HttpsCallableReference GetHttpsCallable(string name) => new HttpsCallableReference(name);

        internal static async Task<HttpsCallableResult> Call(string name, object data)
        {
            if (!Deployed.TryGetValue(name, out var function)) throw new FunctionsException($"NOT_FOUND: no function {name}");
            // Only an IDictionary<string, object> argument works here, and a function's own
            // exception reaches the caller as is, whereas the Firebase SDK wraps call errors in
            // FunctionsException.
            await function((IDictionary<string, object>)data);
            return new HttpsCallableResult();
        }

        private static Task SetArchived(string userId, bool archived) =>
            Db.Collection("User").Document(userId).UpdateAsync(new Dictionary<string, object> { ["IsArchived"] = archived });

        /// <summary>The customer gets the new salesperson, and so do the customer's activities.</summary>
        private static async Task UpdateAssociatedUser(IDictionary<string, object> data)
        {
            string customerId = (string)data["customerId"], salespersonId = (string)data["salespersonId"];
            await Db.Collection("User").Document(customerId).UpdateAsync(new Dictionary<string, object> { ["AssociatedUserId"] = salespersonId });
            var activities = await Db.Collection("Activity").WhereEqualTo("CustomerId", customerId).GetSnapshotAsync();
            foreach (var activity in activities.Documents)
                await Db.Collection("Activity").Document(activity.Id).UpdateAsync(new Dictionary<string, object> { ["SalespersonId"] = salespersonId });
        }
    }

    public class HttpsCallableReference
    {
        private readonly string _name;
        internal HttpsCallableReference(string name) => _name = name;

        public Task<HttpsCallableResult> CallAsync(object data) => FirebaseFunctions.Call(_name, data);
    }
}
