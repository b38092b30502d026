// Stand-in for Cloud Firestore (Firebase.Firestore): documents kept in persistentDataPath/firebase/firestore.json
// ({"Collection": {"documentId": {fields}}}), read on each call and written on each change; [FirestoreData]
// classes mapped through their [FirestoreProperty] members; equality queries; document and query listeners that
// are told of every change on the main thread (Engine.Post). Tasks complete at once.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;

namespace Firebase.Firestore
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class FirestoreDataAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class FirestorePropertyAttribute : Attribute
    {
        public string Name { get; }
        public Type ConverterType { get; set; }
        public FirestorePropertyAttribute() { }
        public FirestorePropertyAttribute(string name) => Name = name;
    }

    public abstract class FirestoreConverter<T>
    {
        public abstract object ToFirestore(T value);
        public abstract T FromFirestore(object value);
    }

    /// <summary>Stores an enum as its member's name.</summary>
    public class FirestoreEnumNameConverter<T> : FirestoreConverter<T> where T : struct, Enum
    {
        public override object ToFirestore(T value) => value.ToString();
        public override T FromFirestore(object value) => Enum.Parse<T>((string)value);
    }

    public readonly struct Timestamp
    {
        private readonly DateTime _utc;
        private Timestamp(DateTime utc) => _utc = utc;

        public static Timestamp FromDateTime(DateTime dateTime) => dateTime.Kind == DateTimeKind.Utc
            ? new Timestamp(dateTime)
            : throw new ArgumentException("Conversion from DateTime to Timestamp requires the DateTime kind to be Utc", nameof(dateTime));

        public static Timestamp GetCurrentTimestamp() => new Timestamp(DateTime.UtcNow);
        public DateTime ToDateTime() => _utc;
    }

    public class FirestoreException : Exception
    {
        public FirestoreException(string message) : base(message) { }
    }

    public sealed class SetOptions
    {
        public static readonly SetOptions MergeAll = new SetOptions();
    }

    public class FirebaseFirestore
    {
        public static FirebaseFirestore DefaultInstance { get; } = new FirebaseFirestore();
        internal readonly List<ListenerRegistration> Listeners = new List<ListenerRegistration>();

        private static string FilePath => Path.Combine(Application.persistentDataPath, "firebase", "firestore.json");

        /// <summary>
        /// A path with slashes is used whole as one top-level collection name, where Firestore
        /// would read it as nested collections and documents.
        /// </summary>
        public CollectionReference Collection(string path) => new CollectionReference(this, path);

        internal JObject Load() => File.Exists(FilePath)
            ? JsonConvert.DeserializeObject<JObject>(File.ReadAllText(FilePath), new JsonSerializerSettings { DateTimeZoneHandling = DateTimeZoneHandling.Utc })
            : new JObject();

        /// <summary>Reads the documents into a result; a data file that cannot be read fails the read.</summary>
        internal Task<T> Read<T>(Func<JObject, T> read)
        {
            try
            {
                return Task.FromResult(read(Load()));
            }
            catch (Exception e)
            {
                return Task.FromException<T>(e);
            }
        }

        /// <summary>Reads the documents, applies a change, saves them and tells the listeners of this data folder.</summary>
        internal Task Change(Action<JObject> change)
        {
            try
            {
                var root = Load();
                change(root);
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                File.WriteAllText(FilePath, root.ToString());
                // Only writes made through this process's instance reach listeners; an edit to
                // firestore.json from outside never notifies them, unlike Firestore, which pushes
                // server changes to listeners.
                foreach (var listener in Listeners.Where(l => l.DataPath == Application.persistentDataPath).ToList()) listener.Check(root);
                return Task.CompletedTask;
            }
            catch (Exception e)
            {
                return Task.FromException(e);
            }
        }

        internal static JObject Collection(JObject root, string name, bool create = false)
        {
            if (root[name] is JObject collection) return collection;
            if (create) root[name] = collection = new JObject();
            else collection = new JObject();
            return collection;
        }
    }

    public class Query
    {
        internal readonly FirebaseFirestore Firestore;
        internal readonly string CollectionName;
        private readonly List<(string field, JToken value)> _filters = new List<(string, JToken)>();

        internal Query(FirebaseFirestore firestore, string collection) => (Firestore, CollectionName) = (firestore, collection);

        public Query WhereEqualTo(string fieldPath, object value)
        {
            var query = new Query(Firestore, CollectionName);
            query._filters.AddRange(_filters);
            query._filters.Add((fieldPath, Mapper.ToToken(value)));
            return query;
        }

        /// <summary>
        /// A field path is looked up as one top-level key, so "a.b" does not reach a nested field
        /// as it does in Firestore; results come in the file's stored order, not ordered by
        /// document id as Firestore returns them.
        /// </summary>
        internal List<DocumentSnapshot> Run(JObject root) => FirebaseFirestore.Collection(root, CollectionName).Properties()
            .Where(p => _filters.All(f => JToken.DeepEquals(p.Value[f.field], f.value)))
            .Select(p => new DocumentSnapshot(p.Name, (JObject)p.Value)).ToList();

        /// <summary>
        /// The changes list is always empty here, while in Firestore a one-time query reports each
        /// returned document as added.
        /// </summary>
        public Task<QuerySnapshot> GetSnapshotAsync() => Firestore.Read(root => new QuerySnapshot(Run(root), new List<DocumentChange>()));

        /// <summary>Told at once of the documents that match (none too), then of each change: added, modified or removed.</summary>
        public ListenerRegistration Listen(Action<QuerySnapshot> callback)
        {
            var last = new Dictionary<string, DocumentSnapshot>();
            bool first = true;
            return new ListenerRegistration(Firestore, root =>
            {
                var documents = Run(root);
                var now = documents.ToDictionary(d => d.Id);
                var changes = documents.Where(d => !last.ContainsKey(d.Id)).Select(d => new DocumentChange(DocumentChange.Type.Added, d))
                    .Concat(documents.Where(d => last.TryGetValue(d.Id, out var was) && !JToken.DeepEquals(was.Data, d.Data)).Select(d => new DocumentChange(DocumentChange.Type.Modified, d)))
                    .Concat(last.Values.Where(d => !now.ContainsKey(d.Id)).Select(d => new DocumentChange(DocumentChange.Type.Removed, d)))
                    .ToList();
                last = now;
                if (changes.Count == 0 && !first) return null;
                first = false;
                return () => callback(new QuerySnapshot(documents, changes));
            });
        }
    }

    public class CollectionReference : Query
    {
        internal CollectionReference(FirebaseFirestore firestore, string path) : base(firestore, path) { }

        /// <summary>
        /// As with collections, a slash does not reach a subcollection; the whole string becomes
        /// the document id.
        /// </summary>
        public DocumentReference Document(string path) => new DocumentReference(this, path);
    }

    public class DocumentReference
    {
        private readonly CollectionReference _collection;
        public string Id { get; }

        internal DocumentReference(CollectionReference collection, string id) => (_collection, Id) = (collection, id);

        private JObject Find(JObject root) => FirebaseFirestore.Collection(root, _collection.CollectionName)[Id] as JObject;

        /// <summary>Writes the object's fields; with MergeAll the fields it does not have are kept.</summary>
        public Task SetAsync(object documentData, SetOptions options = null) => _collection.Firestore.Change(root =>
        {
            var data = (JObject)Mapper.ToToken(documentData);
            var existing = Find(root);
            if (options == SetOptions.MergeAll && existing != null)
                existing.Merge(data, new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Replace, MergeNullValueHandling = MergeNullValueHandling.Merge });
            else FirebaseFirestore.Collection(root, _collection.CollectionName, true)[Id] = data;
        });

        public Task UpdateAsync(IDictionary<string, object> updates) => _collection.Firestore.Change(root =>
        {
            var existing = Find(root) ?? throw new FirestoreException($"No document to update: {_collection.CollectionName}/{Id}");
            // Keys are set as top-level fields as they stand; Firestore's UpdateAsync reads a
            // dotted key as a path into nested maps.
            foreach (var update in updates) existing[update.Key] = Mapper.ToToken(update.Value);
        });

        public Task DeleteAsync() => _collection.Firestore.Change(root => FirebaseFirestore.Collection(root, _collection.CollectionName).Remove(Id));

        public Task<DocumentSnapshot> GetSnapshotAsync() => _collection.Firestore.Read(root => new DocumentSnapshot(Id, Find(root)));

        /// <summary>Told at once of the document, then of each change (a removed document does not exist).</summary>
        public ListenerRegistration Listen(Action<DocumentSnapshot> callback)
        {
            string last = "";
            return new ListenerRegistration(_collection.Firestore, root =>
            {
                var data = Find(root);
                if (data?.ToString() == last) return null;
                last = data?.ToString();
                var snapshot = new DocumentSnapshot(Id, data);
                return () => callback(snapshot);
            });
        }
    }

    public class DocumentSnapshot
    {
        internal readonly JObject Data;
        public string Id { get; }
        public bool Exists => Data != null;

        internal DocumentSnapshot(string id, JObject data) => (Id, Data) = (id, (JObject)data?.DeepClone());

        public T ConvertTo<T>() => (T)Mapper.FromToken(Data, typeof(T));
    }

    public class DocumentChange
    {
        public enum Type { Added, Modified, Removed }
        public Type ChangeType { get; }
        public DocumentSnapshot Document { get; }
        internal DocumentChange(Type type, DocumentSnapshot document) => (ChangeType, Document) = (type, document);
    }

    public class QuerySnapshot
    {
        private readonly List<DocumentChange> _changes;
        public IEnumerable<DocumentSnapshot> Documents { get; }
        public int Count => Documents.Count();

        internal QuerySnapshot(List<DocumentSnapshot> documents, List<DocumentChange> changes) => (Documents, _changes) = (documents, changes);

        public IEnumerable<DocumentChange> GetChanges() => _changes;
    }

    public class ListenerRegistration
    {
        internal readonly string DataPath;
        private readonly FirebaseFirestore _firestore;
        private readonly Func<JObject, Action> _check;

        /// <summary>check works out what changed and returns the callback to run on the main thread, or null.</summary>
        internal ListenerRegistration(FirebaseFirestore firestore, Func<JObject, Action> check)
        {
            (_firestore, _check, DataPath) = (firestore, check, Application.persistentDataPath);
            firestore.Listeners.Add(this);
            Check(firestore.Load());
        }

        internal void Check(JObject root)
        {
            var deliver = _check(root);
            if (deliver != null) Engine.Post(() => { if (_firestore.Listeners.Contains(this)) deliver(); });
        }

        public void Stop() => _firestore.Listeners.Remove(this);
    }
}
