using System;
using App;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Desktop
{
    /// <summary>
    /// Task cell with a completion toggle, and a late badge for unfinished tasks whose time has passed.
    /// </summary>
    public class CellViewActivityTaskDesktop : CellViewActivityDesktop
    {
        public TMP_Text TaskDescriptionLabel;
        public TMP_Text CustomerNameLabel;
        public Toggle Checkmark;
        public GameObject LatePanel;

        private Action<bool> OnCompletionStatusChanged;

        private void OnEnable()
        {
            Checkmark.onValueChanged.AddListener(OnTaskToggleChanged);
        }

        private void OnDisable()
        {
            Checkmark.onValueChanged.RemoveListener(OnTaskToggleChanged);
        }

        public void SetData(DataActivityDesktop data, Action<bool> onCompletionStatusChanged)
        {
            SetData(data);
            OnCompletionStatusChanged = onCompletionStatusChanged;
        }

        protected override void OnGetCustomerSuccess(User customer)
        {
            base.OnGetCustomerSuccess(customer);

            Checkmark.SetIsOnWithoutNotify(data.Activity.IsCompleted);
            string customerName = customer.FullNameOrEmail;
            if (data.Activity.IsCompleted)
            {
                LatePanel.SetActive(false);
                TaskDescriptionLabel.text = GetStrikethrough(data.Activity.Name);
                CustomerNameLabel.text = GetStrikethrough(customerName);
            }
            else
            {
                LatePanel.SetActive(data.Activity.IsLate(_sm.AuthManager.User));
                TaskDescriptionLabel.text = data.Activity.Name;
                CustomerNameLabel.text = customerName;
            }
            DataLoaded();
        }

        /// <summary>
        /// Saves the task's new status; the list is told once it is saved, and a failed write puts the
        /// status and the toggle back.
        /// </summary>
        private void OnTaskToggleChanged(bool isOn)
        {
            data.Activity.IsCompleted = isOn;
            data.Activity.AddOrUpdateDb(() => OnCompletionStatusChanged?.Invoke(isOn), error =>
            {
                data.Activity.IsCompleted = !isOn;
                Checkmark.SetIsOnWithoutNotify(!isOn);
                _sm.Popup_ErrorMessagePopup.Display(error, 3);
            });
        }
    }
}
