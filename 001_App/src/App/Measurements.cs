using System.Collections.Generic;
using Firebase.Firestore;

namespace App
{
    /// <summary>
    /// A measurement a product asks for; an empty AllowedOptions allows every type.
    /// </summary>
    [FirestoreData]
    public class ProductMeasurement
    {
        [FirestoreProperty]
        public string Name { get; set; }

        [FirestoreProperty]
        public ProductIcon Icon { get; set; }

        [FirestoreProperty]
        public List<MeasuringTypes> AllowedOptions { get; set; } = new List<MeasuringTypes>();

        [FirestoreProperty]
        public MeasuringTypes DefaultOption { get; set; }
    }

    /// <summary>
    /// A measurement taken on a project; the flags let the measuring flow resume where it stopped.
    /// </summary>
    [FirestoreData]
    public class ProjectMeasurement
    {
        [FirestoreProperty]
        public string Name { get; set; }

        [FirestoreProperty]
        public float Value { get; set; }

        [FirestoreProperty]
        public float LastValue { get; set; }

        [FirestoreProperty]
        public bool IsRequired { get; set; }

        [FirestoreProperty]
        public bool IsMeasured { get; set; }

        [FirestoreProperty]
        public bool IsMeasurementConfirmed { get; set; }

        [FirestoreProperty]
        public bool IsTakeExtraMeasurementConfirmed { get; set; }

        public ProjectMeasurement() { }

        public ProjectMeasurement(string name, float value, bool isRequired)
        {
            Name = name;
            Value = value;
            IsRequired = isRequired;
        }
    }

    public enum MeasuringTypes
    {
        FreeStyle,
        Horizontal,
        Vertical
    }
}
