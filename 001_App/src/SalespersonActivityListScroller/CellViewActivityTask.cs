/*
 * Task row with a completion toggle. Once the customer loads, it sets the toggle silently from the
 * activity, strikes through completed tasks, and shows a late marker on open tasks scheduled
 * before now. Toggling writes the new state to the database and reports it to the handler from
 * SetData only after the write succeeds.
 */
using System;
using App;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace SalespersonActivityListScroller
{
    public class CellViewActivityTask : CellViewActivity
    {
        public TMP_Text TaskDescriptionLabel;
        public TMP_Text CustomerNameLabel;
        public Toggle Checkmark;
        public GameObject LatePanel;

        Action<bool> OnCompletionStatusChanged;

        private void OnEnable()
        {
            Checkmark.onValueChanged.AddListener(OnTaskToggleChanged);
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            Checkmark.onValueChanged.RemoveListener(OnTaskToggleChanged);
        }

        public void SetData(Data data, Action<bool> onCompletionStatusChanged)
        {
            SetData(data);
            OnCompletionStatusChanged = onCompletionStatusChanged;
        }

        public override void WillRecycle()
        {
            base.WillRecycle();
        }

        protected override void OnGetCustomerSuccess(User customer)
        {
            base.OnGetCustomerSuccess(customer);

            // Set without notifying, so rebinding a recycled cell writes nothing to the database.
            Checkmark.SetIsOnWithoutNotify(data.activity.IsCompleted);

            if (data.activity.IsCompleted)
            {
                LatePanel.SetActive(false);
                TaskDescriptionLabel.text = GetStrikethrough(data.activity.Name);
                // Falls back to the customer's email when the full name is null, empty or
                // whitespace.
                CustomerNameLabel.text = string.IsNullOrWhiteSpace(customer.FullName) ? GetStrikethrough(customer.Email) : GetStrikethrough(customer.FullName);
            }
            else
            {
                // Both the scheduled time and the current local time go through DateTimeUtility
                // for the signed-in user before the comparison; an open task whose time has passed
                // shows the late panel.
                LatePanel.SetActive(DateTimeUtility.ToUniversalTime(data.activity.ScheduledDateTime, _sm.AuthManager.User) < DateTimeUtility.ToUniversalTime(DateTime.Now, _sm.AuthManager.User));
                TaskDescriptionLabel.text = data.activity.Name;
                CustomerNameLabel.text = string.IsNullOrWhiteSpace(customer.FullName) ? customer.Email : customer.FullName;
            }
            
            DataLoaded();
        }

        /// <summary>
        /// The model is changed before the write, and the controller is told only after the write
        /// succeeds; a failed write puts the model and the toggle back.
        /// </summary>
        void OnTaskToggleChanged(bool change)
        {
            data.activity.IsCompleted = change;
            data.activity.AddOrUpdateDb(OnActivityUpdateSucessfully, OnActivityUpdateFailure);
        }

        private void OnActivityUpdateSucessfully()
        {
            // The handler may be null, and then a successful write only keeps the new model value.
            if(OnCompletionStatusChanged != null)
            {
                OnCompletionStatusChanged.Invoke(data.activity.IsCompleted);
            }
        }

        private void OnActivityUpdateFailure(string error)
        {
            // Negating restores the previous value, because the toggle changed it by one step; the
            // silent set keeps the rollback from firing another write.
            data.activity.IsCompleted = !data.activity.IsCompleted;
            Checkmark.SetIsOnWithoutNotify(data.activity.IsCompleted);
            _sm.Popup_ErrorMessagePopup.Display(error, 3f);
        }

    }
}
