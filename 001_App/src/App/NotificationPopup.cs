namespace App
{
    /// <summary>
    /// Asks the user to turn push notifications on in the device settings; its texts are the scene's.
    /// </summary>
    public class NotificationPopup : ConfirmationPopup
    {
        public void Open()
        {
            gameObject.SetActive(true);
        }
    }
}
