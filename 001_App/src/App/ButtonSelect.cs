using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace App
{
    /// <summary>
    /// A select field: tapping it raises OnSelect, its clear (x) button empties it and raises OnClear.
    /// </summary>
    public class ButtonSelect : MonoBehaviour
    {
        public Button Button_Select;
        public Button Button_Clear;
        public TMP_Text Text_Value;
        public UnityEvent OnSelect = new UnityEvent();
        public UnityEvent OnClear = new UnityEvent();

        private void Awake()
        {
            Button_Select.onClick.AddListener(OnSelect.Invoke);
            Button_Clear.onClick.AddListener(() =>
            {
                Display(null);
                OnClear.Invoke();
            });
        }

        /// <summary>
        /// Shows the value; null shows the field empty.
        /// </summary>
        public void Display(string text)
        {
            Text_Value.text = text;
        }
    }
}
