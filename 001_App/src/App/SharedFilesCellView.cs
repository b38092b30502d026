using System;
using EnhancedUI.EnhancedScroller;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace App
{
    /// <summary>
    /// A shared file's row: its name, its signing status when it is under signing, and a dot menu whose
    /// delete removes the file's record before telling the list.
    /// </summary>
    public class SharedFilesCellView : EnhancedScrollerCellView
    {
        public TMP_Text Text_FileName;
        public TMP_Text Text_Status;
        public Toggle Toggle_DotMenu;
        public GameObject DotMenuPanel;
        public Button Button_Delete;

        private SharedFileProjectData _data;
        private Action<SharedFileProjectData, bool> _onDotMenuClicked;
        private Action<SharedFileProjectData> _onFileDelete;

        private void Awake()
        {
            Toggle_DotMenu.onValueChanged.AddListener(OnDotMenuToggled);
            Button_Delete.onClick.AddListener(OnDeleteClicked);
        }

        public void SetData(SharedFileProjectData data, Action<SharedFileProjectData, bool> onDotMenuClicked, Action<SharedFileProjectData> onFileDelete, Action onDocumentStatusChanged)
        {
            _data = data;
            _data.RelatedCellView = this;
            _onDotMenuClicked = onDotMenuClicked;
            _onFileDelete = onFileDelete;

            Text_FileName.text = data.SharedFile.GenericFile.FileDisplayName;
            Text_Status.text = data.SharedFile.Status.ToString();
            Text_Status.gameObject.SetActive(data.SharedFile.Status != SharedFile.BoldSignStatus.None);
            ClosePanels();
        }

        /// <summary>
        /// Closes the dot menu and tells the list.
        /// </summary>
        public void CloseDotMenu()
        {
            Toggle_DotMenu.isOn = false;
        }

        /// <summary>
        /// Closes the dot menu without telling the list.
        /// </summary>
        public void ClosePanels()
        {
            Toggle_DotMenu.SetIsOnWithoutNotify(false);
            DotMenuPanel.SetActive(false);
        }

        private void OnDotMenuToggled(bool isOn)
        {
            DotMenuPanel.SetActive(isOn);
            _onDotMenuClicked.Invoke(_data, isOn);
        }

        private void OnDeleteClicked()
        {
            CloseDotMenu();
            SharedFileProjectData data = _data;
            data.SharedFile.DeleteFromDb(() => _onFileDelete.Invoke(data));
        }
    }
}
