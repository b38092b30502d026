using System;
using UnityEngine;
using UnityEngine.UI;

namespace App
{
    /// <summary>
    /// The measurement to take next, by name and icon, closed with "Got it".
    /// </summary>
    public class MeasurementDescriptionPopup : GotItPopup
    {
        public RawImage Image_Icon;

        public void Open(ProductMeasurement measurement, Action onGotIt)
        {
            var icon = new Texture2D(2, 2);
            Image_Icon.texture = measurement.Icon?.File != null && icon.LoadImage(measurement.Icon.File) ? icon : null;
            Open(measurement.Name, onGotIt);
        }
    }
}
