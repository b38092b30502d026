/*
 * Describes a product stored in Firestore: its required measurements, models, icon and flags for
 * extra measurements, photos and configuration. DeepCopy builds an independent copy whose lists
 * and nested objects are all new. DownloadMeasurementIcons starts one storage download for each
 * required measurement that has an icon, registers each with AddToList, and fills the icon's File
 * bytes from the downloaded file. A PNG of the manager's default icon is used if that file is
 * missing or unreadable. It then passes onCompleted to WaitAllInParallel without awaiting it.
 */
using System;
using System.Collections.Generic;
using Firebase.Firestore;
using UnityEngine;
using Aldalix;
using Cysharp.Threading.Tasks;

namespace App
{
    [FirestoreData]
    public class Product : FirestoreCollection
    {
        [FirestoreProperty]
        public string Name { get; set; }

        [FirestoreProperty]
        public string CompanyId { get; set; }

        [FirestoreProperty]
        public bool ExtraMeasurementsAllowed { get; set; } = true;

        [FirestoreProperty]
        public bool PhotosAllowed { get; set; } = true;

        [FirestoreProperty]
        public bool ConfigurationRequired { get; set; }

        [FirestoreProperty(ConverterType = typeof(FirestoreEnumNameConverter<ProductVisualizationOptions>))]
        public ProductVisualizationOptions VisualizationOption { get; set; }

        [FirestoreProperty]
        public List<ProductMeasurement> RequiredMeasurements { get; set; } = new List<ProductMeasurement>();

        [FirestoreProperty]
        public List<ProductModel> Models { get; set; } = new List<ProductModel>();

        [FirestoreProperty]
        public ProductModel Model { get; set; }

        [FirestoreProperty]
        public ProductIcon Icon { get; set; }

        public Product() { }

        public Product(string id) : base(id) => Id = id;

        /// <summary>
        /// Model, Icon and each entry of Models are copied with their own DeepCopy, and each
        /// required measurement into a new one, so the copy shares no list or object with the source.
        /// </summary>
        public Product DeepCopy()
        {
            var cloneProduct = new Product();

            // Id is copied too, so the copy refers to the same document as the source.
            cloneProduct.Id = Id;
            cloneProduct.Name = Name;
            cloneProduct.CompanyId = CompanyId;
            cloneProduct.ExtraMeasurementsAllowed = ExtraMeasurementsAllowed;
            cloneProduct.PhotosAllowed = PhotosAllowed;
            cloneProduct.ConfigurationRequired = ConfigurationRequired;
            cloneProduct.VisualizationOption = VisualizationOption;
            // Only Name, Icon, AllowedOptions and DefaultOption carry over into each new
            // measurement; a null Icon stays null, while a null AllowedOptions makes the List
            // constructor throw.
            cloneProduct.RequiredMeasurements = RequiredMeasurements.ConvertAll(measurement => new ProductMeasurement
            {
                Name = measurement.Name,
                Icon = measurement.Icon?.DeepCopy(),
                AllowedOptions = new List<MeasuringTypes>(measurement.AllowedOptions),
                DefaultOption = measurement.DefaultOption
            });
            cloneProduct.Model = Model != null ? Model.DeepCopy() : null;
            cloneProduct.Icon = Icon != null ? Icon.DeepCopy() : null;

            // The new Product already holds an empty Models list, so copies are appended to it; a
            // null entry in Models would throw here.
            foreach (ProductModel model in Models)
            {
                cloneProduct.Models.Add(model.DeepCopy());
            }

            return cloneProduct;
        }

        public void DownloadMeasurementIcons(StorageManager storageManager, Action onCompleted, bool showPopupError = true, bool showLoadingScreen = true)
        {
            // The foreach variable is fresh on each iteration, so each callback writes to the icon
            // of its own measurement.
            foreach (var measurement in RequiredMeasurements)
            {
                // Measurements without an icon are skipped and get no download.
                if (measurement.Icon != null)
                {
                    storageManager.Download(
                        measurement.Icon.GetFirebaseStoragePath(),
                        measurement.Icon.GetLocalStoragePath(),
                        measurement.Icon.FileDisplayName,
                        (filePath) =>
                        {
                            try
                            {
                                // After the success callback File is never null: either the file's
                                // bytes or the default icon encoded as PNG.
                                if (System.IO.File.Exists(filePath))
                                {
                                    measurement.Icon.File = System.IO.File.ReadAllBytes(filePath);
                                }
                                else
                                {
                                    Debug.LogWarning($"Measurement Icon file not found at {filePath}");
                                    measurement.Icon.File = storageManager.DefaultIcon.EncodeToPNG(); // Fallback
                                }
                            }
                            catch (Exception ex)
                            {
                                Debug.LogError($"Failed to read Measurement Icon file: {ex.Message}");
                                measurement.Icon.File = storageManager.DefaultIcon.EncodeToPNG(); // Fallback
                            }
                        },
                        (error) =>
                        {
                            // A download error clears File to null instead of using the fallback,
                            // so later readers of File must handle null.
                            measurement.Icon.File = null;
                        },
                        null,
                        showLoadingScreen,
                        showPopupError
                    ).AddToList();
                }
            }

            // Forget starts the UniTask without awaiting it, so this method returns before the
            // downloads finish; code that needs the icon bytes belongs in onCompleted.
            storageManager.WaitAllInParallel(onCompleted).Forget();
        }
    }
}
