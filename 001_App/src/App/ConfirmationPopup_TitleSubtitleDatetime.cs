using System;
using TMPro;

namespace App
{
    /// <summary>
    /// A title and a subtitle with the start and end of an event, in the user's time.
    /// </summary>
    public class ConfirmationPopup_TitleSubtitleDatetime : ConfirmationPopup_TitleSubtitle
    {
        public TMP_Text Text_Datetime;

        public void Display(bool optionalButtonEnabled, bool dismissButtonEnabled, string dismissButtonText, string confirmButtonText, string title, string subtitle, DateTime start, DateTime end, User user, Action cancelAction, Action confirmAction = null, bool showEventPassedPop = false)
        {
            Text_Datetime.text = DateTimeUtility.GetFormattedDateTime_UTCtoLocalTime(start, user) + " - " + DateTimeUtility.GetFormattedTime_UTCtoLocalTime(end, user);
            base.Display(optionalButtonEnabled, dismissButtonEnabled, dismissButtonText, confirmButtonText, title, subtitle, cancelAction, confirmAction, showEventPassedPop);
        }
    }
}
