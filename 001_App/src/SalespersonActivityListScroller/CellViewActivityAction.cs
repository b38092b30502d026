/*
 * Activity row with one action button. Once the customer loads, it writes the activity name and a
 * formatted scheduled time. For a completed activity both are struck through and the button is
 * disabled. A button click reports this cell to the handler given to SetData.
 */
using System;
using System.Globalization;
using App;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace SalespersonActivityListScroller
{
    public class CellViewActivityAction : CellViewActivity
    {
        public TMP_Text TaskDescriptionLabel;
        public TMP_Text TimeLabel;
        public Button ActionButton;
        public TMP_Text ActionButtonLabel;
        Action<CellViewActivity> OnActionButtonClick;
        private void OnEnable()
        {
            ActionButton.onClick.AddListener(OnMainButtonClick);
        }
        
        protected override void OnDisable()
        {
            base.OnDisable();
            ActionButton.onClick.RemoveListener(OnMainButtonClick);
        }

        public void SetData(Data data, Action<CellViewActivity> onMainButtonClick)
        {
            SetData(data);
            // Set after the base SetData, which only starts the customer fetch, so the handler is
            // in place before any loaded row can be clicked.
            OnActionButtonClick = onMainButtonClick;
        }

        void OnMainButtonClick()
        {
            // OnActionButtonClick is not null-checked, so a click needs SetData(data, handler) to
            // have run first.
            OnActionButtonClick.Invoke(this);
        }

        public override void WillRecycle()
        {
            base.WillRecycle();
        }

        protected override void OnGetCustomerSuccess(User customer)
        {
            base.OnGetCustomerSuccess(customer);

            string dateTimeFormatted = GetDateTime();

            if (data.activity.IsCompleted)
            {
                ActionButton.interactable = false;
                TaskDescriptionLabel.text = GetStrikethrough(data.activity.Name);
                TimeLabel.text = GetStrikethrough(dateTimeFormatted);
            }
            else
            {
                ActionButton.interactable = true;
                TaskDescriptionLabel.text = data.activity.Name;
                TimeLabel.text = dateTimeFormatted;
            }

            TaskDescriptionLabel.text = TaskDescriptionLabel.text.Replace(" made", "made").Replace(" requested","requested");

            DataLoaded();
        }

        /// <summary>
        /// Normalises the scheduled time to UTC: a Local time is converted, and an Unspecified time
        /// is taken as already UTC. It then converts that time and the current UTC time to the
        /// signed-in user's local time through DateTimeUtility, and picks a format by comparing the
        /// two.
        /// </summary>
        string GetDateTime()
        {
            User user = _sm.AuthManager.User;
            DateTime dateTime = data.activity.ScheduledDateTime;

            switch (dateTime.Kind)
            {
                case DateTimeKind.Utc:
                    break;
                case DateTimeKind.Local:
                    dateTime = dateTime.ToUniversalTime();
                    break;
                default:
                    dateTime = DateTime.SpecifyKind(dateTime, DateTimeKind.Utc);
                    break;
            }

            DateTime localDateTime = DateTimeUtility.ToLocalTime(dateTime, user);
            DateTime userLocalTimeNow = DateTimeUtility.ToLocalTime(DateTime.SpecifyKind(DateTime.UtcNow, DateTimeKind.Utc), user);

            TimeSpan timeDiff = userLocalTimeNow - localDateTime;

            // A future time on today's date gives a negative difference and still passes, so the
            // date match decides in practice. A time of 2:30 PM today prints "02:30 PM"; the same
            // time on the previous day prints the full MM/dd/yyyy form.
            if (timeDiff.TotalDays <= 1 && userLocalTimeNow.Date == localDateTime.Date)
            {
                return localDateTime.ToString("hh:mm tt", CultureInfo.InvariantCulture);
            }
            return localDateTime.ToString("MM/dd/yyyy hh:mm tt", CultureInfo.InvariantCulture);
        }
    }
}
