/*
 * Shows one salesperson's name or email and a selected mark, and forwards a click to the action
 * given in SetData. The listener is added on enable and removed on disable, so a row switched off
 * and on again still holds exactly one listener.
 */
using System;
using App;
using EnhancedUI.EnhancedScroller;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Desktop
{
    /// <summary>
    /// A salesperson's row: the name, and the mark of the selected one.
    /// </summary>
    public class TeamMemberCellView : EnhancedScrollerCellView
    {
        public TMP_Text Text_Name;
        public GameObject Selected;
        public Button Button_Select;

        private Action _onSelect;

        private void OnEnable()
        {
            Button_Select.onClick.AddListener(OnButtonSelectClicked);
        }

        private void OnDisable()
        {
            Button_Select.onClick.RemoveListener(OnButtonSelectClicked);
        }

        public void SetData(User salesperson, bool selected, Action onSelect)
        {
            Text_Name.text = salesperson.FullNameOrEmail;
            Selected.SetActive(selected);
            _onSelect = onSelect;
        }

        private void OnButtonSelectClicked()
        {
            _onSelect();
        }
    }
}
