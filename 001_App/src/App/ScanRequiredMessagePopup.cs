namespace App
{
    /// <summary>
    /// Asks to scan more of the room when a tap meets no scanned surface.
    /// </summary>
    public class ScanRequiredMessagePopup : MessagePopup
    {
        public void Display(float duration)
        {
            Display("Scan required: move your phone slowly over the surface you want to measure.", duration);
        }

        public void ForceHide()
        {
            Close();
        }
    }
}
