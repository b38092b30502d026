/*
 * Sets up a signed-in customer and a project whose product has a main model and three extra
 * models, writes their glTF files into the emulated storage folder, and opens the AR visualization
 * before each test. xUnit builds a new instance per test, so every test starts from this
 * constructor's state, with the first model already spawned. The tests then drive the state with
 * simulated touches and clicks and read back the spawned model, the model strip and the canvases.
 * A model can end up without a file, with an unreadable file or with a good copy of the Chair.gltf
 * file from the test output folder.
 */
using System.IO;
using System.Linq;
using App;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class ARVisualizationTests : Scene
    {
        /// <summary>
        /// The model strip's controller, whose active cell views and toggles stand for the models
        /// offered to the user.
        /// </summary>
        private readonly VisualizeModelScrollerController _strip;
        /// <summary>
        /// The state that was current before the visualization opened, which leaving it must return
        /// to.
        /// </summary>
        private readonly Aldalix.FiniteStateMachine.State _home;

        /// <summary>The product's main model m0 and its models m1, m2 (not a glTF file) and m3 (not exported), visualised.</summary>
        public ARVisualizationTests()
        {
            LoadMobile();
            Run();
            // The user is set directly instead of signing in; company c1 matches the project and
            // the storage path written below.
            Sm.AuthManager.SetUser(new User("cu") { CompanyId = "c1", AssociatedUserId = "s1", UserType = User.UserTypes.Customer });
            // m3 gets a null FileName, so it has no stored file at all; every other model expects
            // id + ".gltf".
            ProductModel Model(string id, string name) => new ProductModel { Id = id, CompanyId = "c1", FileName = id == "m3" ? null : id + ".gltf", FileDisplayName = name + ".gltf", ModelName = name };
            var project = new Project("p1") { Name = "Kitchen", CompanyId = "c1", Product = new Product("pr1") { Name = "Chair", Model = Model("m0", "Main"), Models = { Model("m1", "Oak"), Model("m2", "Broken"), Model("m3", "Draft") } } };
            project.AddOrUpdateDb();
            // Only m0, m1 and m2 get files; m2 gets plain text, so loading it fails, which the
            // broken-model test depends on.
            foreach (var id in new[] { "m0", "m1", "m2" })
            {
                // The path follows the emulated storage layout company/ProductModels/model id/file
                // name under the data folder.
                string path = Path.Combine(DataDirectory, "firebase", "storage", "c1", "ProductModels", id, id + ".gltf");
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, id == "m2" ? "not a model" : File.ReadAllText(Path.Combine(System.AppContext.BaseDirectory, "Data", "Chair.gltf")));
            }
            // Both are captured before Visualize changes the state, so _home is the screen to come
            // back to.
            _strip = Sm.CustomerViewsARProjectVisualization_ModelScrollController;
            _home = Sm.GetCurrentState();
            project.Visualize(Sm);
            Run(0.5f);
        }

        /// <summary>
        /// Read anew on each use, so it follows whichever model the state has selected at that
        /// moment.
        /// </summary>
        private SpawnedModel Selected => Sm.aRProjectVisualizationState.selectedModel;

        /// <summary>
        /// Each array is one finger's path of screen points, all fed before frames run, so passing
        /// two arrays makes a two-finger gesture.
        /// </summary>
        private static void Touch(params Vector2[][] fingers)
        {
            foreach (var path in fingers) Input.Feed(path);
            Run(0.5f);
        }

        /// <summary>
        /// A single finger pressing and releasing at the same point, (540, 400), with no movement.
        /// </summary>
        private static void Tap() => Touch(new[] { new Vector2(540, 400), new Vector2(540, 400) });

        [Fact]
        public void TheDefaultModelFollowsTheAimUntilTappedThenMovesAndTurns()
        {
            // Only three cells show: m3 has no file and is left out, and the main model comes
            // last, after Oak and Broken.
            Assert.Equal(new[] { "Oak", "Broken", "Main" }, _strip.scroller.ActiveCellViews.Select(c => c.GetComponentInChildren<TMPro.TMP_Text>(true).text));
            var material = Selected.ModelObject.GetComponentInChildren<MeshRenderer>().material;
            // Before placing, Oak (m1) is the selected model, 3 units ahead at (0, 0, 3) and half
            // transparent while it follows the aim.
            Assert.Equal(("m1", "(0.00, 0.00, 3.00)", 0.5f), (Selected.ProductModel.Id, Selected.ModelObject.transform.position.ToString(), material.color.a));
            // The first tap shows the tap-to-continue canvas, makes the model fully opaque and
            // stops the strip from scrolling.
            Tap();
            Assert.Equal((true, 1f, false), (Sm.CustomerViewsARProjectVisualization_Canvas_TapToContinue.enabled, material.color.a, _strip.ScrollRectComponent.enabled));
            Tap();
            Assert.Equal((true, true), (Sm.CustomerViewsARProjectVisualization_GameObject_Unlocked.activeSelf, Sm.bothUserViewsTakePhoto_Button.gameObject.activeSelf));
            // A one-finger drag from (540, 400) to (800, 300) moves the placed model to (0.28, 0,
            // 1.32).
            Touch(new[] { new Vector2(540, 400), new Vector2(620, 370), new Vector2(710, 330), new Vector2(800, 300), new Vector2(800, 300) });
            Assert.Equal("(0.28, 0.00, 1.32)", Selected.ModelObject.transform.position.ToString());
            // Two fingers moving in opposite directions turn the model: its position stays put and
            // its yaw rounds to 225 degrees.
            Touch(new[] { new Vector2(340, 700), new Vector2(440, 600), new Vector2(540, 500), new Vector2(540, 500) }, new[] { new Vector2(740, 700), new Vector2(640, 800), new Vector2(540, 900), new Vector2(540, 900) });
            Assert.Equal(("(0.28, 0.00, 1.32)", 225f), (Selected.ModelObject.transform.position.ToString(), Mathf.Round(Selected.ModelObject.transform.eulerAngles.y)));
        }

        [Fact]
        public void UnplaceReturnsToPlacingAndAnotherModelOfTheStripTakesItsPlace()
        {
            Tap();
            Tap();
            // Unplacing brings back tap-to-place, hides the photo button and lets the strip scroll
            // again.
            Click(Sm.CustomerViewsARProjectVisualization_Button_Unplace);
            Assert.Equal((true, false, true), (Sm.CustomerViewsARProjectVisualization_GameObject_TapToPlace.activeSelf, Sm.bothUserViewsTakePhoto_Button.gameObject.activeSelf, _strip.ScrollRectComponent.enabled));
            // Kept to check that the Oak model is hidden, not reused, once another model is
            // chosen.
            var oak = Selected.ModelObject;
            // Cell 2 is Main (m0), from the strip order Oak, Broken, Main.
            _strip.scroller.ActiveCellViews[2].GetComponentInChildren<Toggle>().isOn = true;
            Run();
            Assert.Equal(("m0", true, false, false), (Selected.ProductModel.Id, Selected.ModelObject.activeSelf, oak.activeSelf, _strip.scroller.ActiveCellViews[0].GetComponentInChildren<Toggle>().isOn));
            // The newly chosen model takes over the exact position and rotation the previous one
            // had.
            Assert.Equal((oak.transform.position, oak.transform.rotation), (Selected.ModelObject.transform.position, Selected.ModelObject.transform.rotation));
        }

        [Fact]
        public void PhotoShareAddsASharedFileSaveWritesItAndCloseRestoresTheScreen()
        {
            Tap();
            Tap();
            var popup = Sm.Popup_Screenshot;
            // The photo popup hides the visualization canvas and the back button while it is open.
            Click(Sm.bothUserViewsTakePhoto_Button);
            Assert.Equal((true, false, false), (popup.gameObject.activeSelf, Sm.CustomerViewsARProjectVisualization_Canvas.enabled, Sm.CustomerViewsARProjectVisualization_Button_Back.gameObject.activeSelf));
            popup.InputField_FileName.text = "Room";
            Click(popup.Button_Share);
            // The single shared-file document; the typed name gets ".jpg" and the owner is the
            // signed-in user "cu".
            var shared = Firestore["SharedFile"].Single().First;
            Assert.Equal(("Room.jpg", "cu", "Photo saved to your shared files", true), ((string)shared["GenericFile"]["FileDisplayName"], (string)shared["OwnerId"], Sm.Popup_SuccessMessagePopup.Text_Title.text, Sm.CustomerViewsARProjectVisualization_Canvas.enabled));

            // The popup is opened again for each action, since sharing already returned to the
            // visualization canvas.
            Click(Sm.bothUserViewsTakePhoto_Button);
            popup.InputField_FileName.text = "Room";
            Click(popup.Button_Save);
            // Saving writes the photo under the data folder's "exports" directory with the typed
            // name.
            Assert.True(File.Exists(Path.Combine(DataDirectory, "exports", "Room.jpg")));
            Click(Sm.bothUserViewsTakePhoto_Button);
            Click(popup.Button_Close);
            Assert.Equal((true, true), (Sm.CustomerViewsARProjectVisualization_Canvas.enabled, Sm.CustomerViewsARProjectVisualization_Button_Back.gameObject.activeSelf));
        }

        [Fact]
        public void ADataFolderWithASpaceKeepsTheModelsInItsOwnCache()
        {
            // Resets the engine so the mobile scene can be built again on a different data folder.
            Engine.Reset();
            string data = Path.Combine(DataDirectory, "my data");
            Directory.CreateDirectory(data);
            // Moving the emulated storage leaves the folder whose name has a space as the only
            // copy of the model files.
            Directory.Move(Path.Combine(DataDirectory, "firebase"), Path.Combine(data, "firebase"));
            Sm = Player.SceneSetup.Mobile(data);
            Run();
            // Enters the visualization directly with the project and model ids as parameters.
            Sm.ChangeState(Sm.aRProjectVisualizationState, "p1", "m1");
            Run(0.5f);
            // The download cache sits inside the given data folder, under
            // Cache/ProductVisualization and the storage path.
            Assert.True(File.Exists(Path.Combine(data, "Cache", "ProductVisualization", "c1", "ProductModels", "m1", "m1.gltf")));
        }

        [Fact]
        public void ABrokenModelShowsAnErrorLeavingCleansUpForTheNextVisitAndAnUnreadableProjectGoesBack()
        {
            // The unreadable m2 file loaded by the constructor shows this error.
            Assert.Equal("Could not download the product's model", Sm.Popup_ErrorMessagePopup.Text_Title.text);
            string model = Selected.ProductModel.GetLocalStoragePath();
            Assert.True(File.Exists(model));
            var models = Sm.CustomerViewsARProjectVisualization_GameObject_ProductParent.GetComponentsInChildren<ObjectFader>(true);
            // Only the two models whose files loaded, m0 and m1, were spawned under the product
            // parent.
            Assert.Equal(2, models.Length);
            Tap();
            Tap();
            Click(Sm.CustomerViewsARProjectVisualization_Button_Back);
            // Back returns to the earlier state, deletes the downloaded model file and hides the
            // canvas.
            Assert.Equal((_home, false, false), (Sm.GetCurrentState(), File.Exists(model), Sm.CustomerViewsARProjectVisualization_Canvas.enabled));
            // Unity's bool conversion of an object is false once it has been destroyed, so every
            // spawned model must be gone.
            Assert.All(models, m => Assert.False(m));
            Sm.ChangeState(Sm.aRProjectVisualizationState, "p1", "m0");
            Run(0.5f);
            // On a second visit the strip again has exactly three active toggles, none left over
            // from the first visit.
            Assert.Equal(("m0", 3), (Selected.ProductModel.Id, _strip.GetComponentsInChildren<Toggle>().Count(t => t.gameObject.activeInHierarchy)));
            Sm.Back();

            // "{" is not valid JSON, so the project cannot be read and the state falls back to the
            // earlier screen.
            File.WriteAllText(FirestoreFile, "{");
            Sm.ChangeState(Sm.aRProjectVisualizationState, "p1", "");
            Run();
            Assert.Equal(_home, Sm.GetCurrentState());
        }
    }
}
