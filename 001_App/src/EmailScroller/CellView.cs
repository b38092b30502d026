/*
 * Edits one email entry in place: SetData ties the row to a Data object and points that Data back
 * at the row, typing writes straight into its Email and hides the warning, ShowWarning displays a
 * message, and the delete button calls the action from SetData.
 */
using System;
using EnhancedUI.EnhancedScroller;
using TMPro;
using UnityEngine.UI;

namespace EmailScroller
{
    /// <summary>
    /// An email field with its warning and a delete button.
    /// </summary>
    public class CellView : EnhancedScrollerCellView
    {
        public TMP_InputField InputField_Email;
        public TMP_Text Text_Warning;
        public Button Button_Delete;

        private Data _data;
        private Action _onDelete;

        private void OnEnable()
        {
            InputField_Email.onValueChanged.AddListener(OnEmailChanged);
            Button_Delete.onClick.AddListener(OnButtonDeleteClicked);
        }

        private void OnDisable()
        {
            InputField_Email.onValueChanged.RemoveListener(OnEmailChanged);
            Button_Delete.onClick.RemoveListener(OnButtonDeleteClicked);
        }

        public void SetData(Data data, Action onDelete)
        {
            _data = data;
            // The back link lets code holding the Data reach its row to show a warning; when a row
            // is recycled, the Data it showed before still points at it.
            _data.CellView = this;
            _onDelete = onDelete;
            // Setting text raises onValueChanged, which runs OnEmailChanged and writes the same
            // email back into _data.
            InputField_Email.text = data.Email;
            // Hidden on every rebind so a recycled row never shows an earlier entry's warning.
            Text_Warning.gameObject.SetActive(false);
        }

        public void ShowWarning(string message)
        {
            Text_Warning.text = message;
            Text_Warning.gameObject.SetActive(true);
        }

        /// <summary>
        /// A new email clears the row's warning.
        /// </summary>
        private void OnEmailChanged(string email)
        {
            _data.Email = email;
            Text_Warning.gameObject.SetActive(false);
        }

        private void OnButtonDeleteClicked()
        {
            _onDelete();
        }
    }
}
