/*
 * Exercises the data layer against the file-backed store that the scene loads. Documents are saved
 * through coroutines started on Sm, and the scene is run until they finish. They are then read
 * back by id, by a single field filter and by a dictionary of filters, and the raw stored JSON is
 * inspected. Three helpers wrap the start, run and assert sequence so each test holds only data
 * and expectations. Other tests cover empty results, missing documents, data prepared on disk
 * before a reload, deletion, and icon downloads from storage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using App;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class DataLayerTests : Scene
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts with a freshly loaded
        /// mobile scene; the third test calls LoadMobile again to prove that data survives a
        /// reload.
        /// </summary>
        public DataLayerTests() => LoadMobile();


        /// <summary>
        /// The handle carries only the id. The success callback captures the result and a failure
        /// fails the test. found stays null unless a document is delivered, which is how a missing
        /// id yields null.
        /// </summary>
        private T Get<T>(string id) where T : FirestoreCollection, new()
        {
            T found = null;
            var handle = new T { Id = id };
            Sm.StartCoroutine(handle.GetWithTask<T>(t => found = t, Assert.Fail));
            Run();
            // Checked after Run, so an error logged while the coroutine ran fails the test even
            // when neither callback did.
            Assert.Empty(Engine.Errors);
            return found;
        }

        /// <summary>
        /// The caller supplies a lambda that builds the coroutine from a blank T and the success
        /// callback, so one helper serves both the field-value form and the dictionary form of
        /// GetAllWithTask. The result is null if the success callback never fires.
        /// </summary>
        private List<T> All<T>(Func<T, Action<List<T>>, IEnumerator> read) where T : FirestoreCollection, new()
        {
            List<T> found = null;
            Sm.StartCoroutine(read(new T(), list => found = list));
            Run();
            return found;
        }

        /// <summary>
        /// Saves with no success callback and a failing error callback, then requires that no
        /// engine error was logged during the run.
        /// </summary>
        private void Write(FirestoreCollection document)
        {
            Sm.StartCoroutine(document.AddOrUpdateDbWithTask(null, Assert.Fail));
            Run();
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void DocumentsReadBackByIdAndByEachQueryForm()
        {
            // The nested measurement, icon and model are filled so the round trip shows that
            // nested lists and objects survive. The enum set to None is later checked as a string
            // in the raw store.
            var product = new Product("p1") { Name = "Door", CompanyId = "c1", VisualizationOption = ProductVisualizationOptions.None };
            product.RequiredMeasurements.Add(new ProductMeasurement { Name = "Width", AllowedOptions = { MeasuringTypes.Horizontal }, Icon = new ProductIcon { Id = "i1", CompanyId = "c1" } });
            product.Models.Add(new ProductModel { Id = "m1", ModelName = "Oak" });
            bool hiddenBeforeSuccess = false;
            // The callback-based save shows the loading screen at once, as the next assertion
            // proves. The flag records whether the screen was already hidden when the success
            // callback ran.
            product.AddOrUpdateDb(() => hiddenBeforeSuccess = !AppManager.instance.LoadingScreen.activeSelf);
            Assert.True(AppManager.instance.LoadingScreen.activeSelf);
            var at = new DateTime(2030, 1, 2, 3, 4, 5, DateTimeKind.Utc);
            // Write's Run also lets the earlier product save finish, so the flag can only be
            // checked after this line.
            Write(new Activity("Call", ActivityTypes.CALLSCHEDULED, "c1", "cu", "s1", "p1", "call1", at));
            Assert.True(hiddenBeforeSuccess);

            var read = Get<Product>("p1");
            Assert.Equal(("Door", "Width", MeasuringTypes.Horizontal, "i1", "Oak"),
                (read.Name, read.RequiredMeasurements[0].Name, read.RequiredMeasurements[0].AllowedOptions.Single(), read.RequiredMeasurements[0].Icon.Id, read.Models[0].ModelName));
            // Field query for CompanyId equal to c1, with the trailing false passed as shown;
            // exactly one product is expected back.
            Assert.Equal("p1", All<Product>((p, ok) => p.GetAllWithTask<Product>(ok, Assert.Fail, "c1", "CompanyId", false)).Single().Id);

            // Two filters at once, with the enum matched by its name; this agrees with the raw
            // store, which holds enum values as strings.
            var activity = All<Activity>((a, ok) => a.GetAllWithTask<Activity>(ok, Assert.Fail, new Dictionary<string, string> { { "SalespersonId", "s1" }, { "Type", "CALLSCHEDULED" } })).Single();
            // The scheduled time must come back equal and still marked UTC, not shifted to local
            // time.
            Assert.Equal((ActivityTypes.CALLSCHEDULED, at, DateTimeKind.Utc), (activity.Type, activity.ScheduledDateTime, activity.ScheduledDateTime.Kind));
            var stored = Firestore;
            Assert.Equal("CALLSCHEDULED", (string)stored["Activity"][activity.Id]["Type"]);
            Assert.Equal("None", (string)stored["Product"]["p1"]["VisualizationOption"]);
        }

        [Fact]
        public void EmptyQueryGivesEmptyListAndMissingDocumentNull()
        {
            // A query that matches nothing must give an empty list rather than null or a failure.
            Assert.Empty(All<User>((u, ok) => u.GetAllWithTask<User>(ok, Assert.Fail, "nobody", "Email")));
            Assert.Null(Get<User>("missing"));

            string error = null;
            // Updating a nonexistent document must reach the error callback with a message that
            // starts with No document. Had the success callback run instead, error would read
            // updated and StartsWith would fail.
            new User("missing").UpdatePropertiesFromDb(new Dictionary<string, object> { { "Email", "a@b.c" } }, () => error = "updated", e => error = e);
            Run();
            Assert.StartsWith("No document", error);
        }

        [Fact]
        public void PreparedDataIsReadAndWhatOneRunWritesTheNextReads()
        {
            // The directory may not exist yet in a fresh data directory. The file is written
            // before any read, so the read below proves that data prepared on disk is loaded.
            Directory.CreateDirectory(Path.GetDirectoryName(FirestoreFile));
            File.WriteAllText(FirestoreFile, "{\"User\": {\"u1\": {\"Email\": \"a@b.c\", \"UserType\": \"Salesperson\", \"CompanyId\": \"c1\"}}}");
            var user = Get<User>("u1");
            Assert.Equal(("u1", User.UserTypes.Salesperson), (user.Id, user.UserType));
            user.FirstName = "Ann";
            Write(user);

            // After the reload, both reads come from what the previous load saved. Seeing both
            // fields shows the write kept the prepared Email next to the changed FirstName.
            LoadMobile();
            Assert.Equal(("Ann", "a@b.c"), (Get<User>("u1").FirstName, Get<User>("u1").Email));
            // After deletion, Get must give null, the same as for an id that was never stored.
            Sm.StartCoroutine(user.DeleteFromDbWithTask());
            Run();
            Assert.Null(Get<User>("u1"));
        }

        [Fact]
        public void ProductDownloadsItsMeasurementIconsFromStorage()
        {
            var stored = new ProductIcon { Id = "i1", CompanyId = "c1", FileName = "i1.png", FileDisplayName = "width.png" };
            var absent = new ProductIcon { Id = "i2", CompanyId = "c1", FileName = "i2.png", FileDisplayName = "height.png" };
            // Only the first icon is uploaded, at the storage path it will be downloaded from. The
            // second is left absent and the third measurement has no icon at all.
            Sm.StartCoroutine(Sm.StorageManager.Upload(new byte[] { 1, 2 }, stored.GetFirebaseStoragePath(), stored.FileDisplayName));
            var product = new Product { RequiredMeasurements = { new ProductMeasurement { Icon = stored }, new ProductMeasurement { Icon = absent }, new ProductMeasurement() } };
            bool completed = false;
            // Completion must still be signalled even though one download finds nothing and one
            // measurement has no icon. The stored icon gets its bytes and a local copy, while the
            // absent icon's File stays null.
            product.DownloadMeasurementIcons(Sm.StorageManager, () => completed = true);
            Run();

            Assert.True(completed);
            Assert.Equal(new byte[] { 1, 2 }, stored.File);
            Assert.True(File.Exists(stored.GetLocalStoragePath()));
            Assert.Null(absent.File);
        }
    }
}
