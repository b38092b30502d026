/*
 * Shows one row for an activity that has an action button, which the activity controller uses for
 * quote requests. The row shows the activity name on one line and its scheduled time, both struck
 * through once the activity is completed. A click on the button is reported through the callback
 * handed to SetData, with the button listener added on enable and removed on disable.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using App;
using EnhancedUI.EnhancedScroller;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Desktop {
    public class CellViewActivityActionDesktop : CellViewActivityDesktop {
        public TMP_Text TaskDescriptionLabel;
        public TMP_Text TimeLabel;
        public Button ActionButton;
        public TMP_Text ActionButtonLabel;
        public GameObject LatePanel;

        private Action<CellViewActivityDesktop> OnActionButtonClick;

        private void OnEnable() {
            ActionButton.onClick.AddListener(OnMainButtonClick);
        }

        private void OnDisable() {
            ActionButton.onClick.RemoveListener(OnMainButtonClick);
        }

        /// <summary>
        /// The base SetData runs first, so the labels are filled by OnGetCustomerSuccess before the
        /// click callback is stored.
        /// </summary>
        public void SetData(DataActivityDesktop data, Action<CellViewActivityDesktop> onMainButtonClick) {
            SetData(data);
            OnActionButtonClick = onMainButtonClick;
        }

        private void OnMainButtonClick() {
            OnActionButtonClick(this);
        }

        protected override void OnGetCustomerSuccess(User customer) {
            base.OnGetCustomerSuccess(customer);

            // Now minus scheduled time, both converted to UTC with the signed-in user's settings;
            // positive once the scheduled time has passed.
            TimeSpan timeDifference = 
                DateTimeUtility.ToUniversalTime(DateTime.Now, _sm.AuthManager.User) -
                DateTimeUtility.ToUniversalTime(data.Activity.ScheduledDateTime, _sm.AuthManager.User);

            // diff in days and 24 hours ahead or before and day is the same
            string time;
            // A negative difference (a future time) also passes the first test, so the date check
            // decides. A time later today shows as "03:00 PM". Any other day, past or future,
            // shows as "MM/dd/yyyy hh:mm tt".
            if (timeDifference.TotalDays <= 1 && DateTime.Now.Date == DateTimeUtility.ToLocalTime(data.Activity.ScheduledDateTime, _sm.AuthManager.User).Date) {
                time = DateTimeUtility.ToLocalTime(data.Activity.ScheduledDateTime, _sm.AuthManager.User).ToString("hh:mm tt", CultureInfo.InvariantCulture);
            }
            else {
                time = DateTimeUtility.ToLocalTime(data.Activity.ScheduledDateTime, _sm.AuthManager.User).ToString("MM/dd/yyyy hh:mm tt", CultureInfo.InvariantCulture);
            }

            // CRLF, a lone CR and a lone LF each become one space, so a multi-line name fits the
            // single-line label.
            string taskDescription = Regex.Replace(data.Activity.Name, @"\r\n?|\n", " ");

            // Completed activities disable the button and strike through both labels. LatePanel is
            // hidden in both branches.
            if (data.Activity.IsCompleted) {
                LatePanel.SetActive(false);
                ActionButton.interactable = false;
                TaskDescriptionLabel.text = GetStrikethrough(taskDescription);
                TimeLabel.text = GetStrikethrough(time);
                DataLoaded();
            }
            else {
                ActionButton.interactable = true;
                TaskDescriptionLabel.text = taskDescription;
                TimeLabel.text = time;
                LatePanel.SetActive(false);
                DataLoaded();
            }
        }
    }   
}
