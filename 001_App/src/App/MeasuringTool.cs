using TMPro;
using UnityEngine;

namespace App
{
    /// <summary>
    /// One tape of the measuring screens: its line, and its distance label on a background.
    /// </summary>
    public class MeasuringTool
    {
        public LineRenderer LineRenderer;
        public Transform DistanceGrp;
        public TMP_Text DistanceLabel;
        public SpriteRenderer DistanceBg;
    }

    /// <summary>
    /// Captures the screen; called at the end of the frame, once it is drawn.
    /// </summary>
    public static class ScreenshotUtility
    {
        public static Texture2D TakeScreenshot() => ScreenCapture.CaptureScreenshotAsTexture();
    }
}
