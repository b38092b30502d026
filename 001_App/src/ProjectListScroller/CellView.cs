/*
 * Shows one project row in a recycled scroller list. SetData writes the project's name and
 * archived flag into the row and stores the click handler. The main button is wired only while the
 * object is enabled, and a click passes the bound Data back to that handler.
 */
using System;
using App;
using EnhancedUI.EnhancedScroller;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace ProjectListScroller
{
    public class CellView : EnhancedScrollerCellView
    {
        public TMP_Text projectName;
        public Button buttonMain;
        public GameObject archivedIcon;
        private Data _data;
        private Action<Data> _mainButtonClicked;

        private void OnEnable()
        {
            buttonMain.onClick.AddListener(OnMainButtonClicked);
        }

        private void OnDisable()
        {
            buttonMain.onClick.RemoveListener(OnMainButtonClicked);
        }

        public void SetData(Data data, Action<Data> mainButtonClicked)
        {
            _data = data;
            projectName.text = data.Project.Name;
            _mainButtonClicked = mainButtonClicked;

            archivedIcon.SetActive(_data.Project.IsArchived);
        }

        void OnMainButtonClicked()
        {
            // If the handler is null, a click before SetData does nothing; otherwise the handler
            // receives the Data bound most recently.
            _mainButtonClicked?.Invoke(_data);
        }

        public void WillRecycle() {}
    }
}
