using System;
using TMPro;
using UnityEngine;

namespace App
{
    /// <summary>
    /// A popup over the screens with its title. The scene holds it hidden; pressing one of its
    /// buttons closes it, then runs that button's action.
    /// </summary>
    public class Popup : MonoBehaviour
    {
        public TMP_Text Text_Title;

        public void Close()
        {
            gameObject.SetActive(false);
        }

        protected void Show(string title)
        {
            Text_Title.text = title;
            gameObject.SetActive(true);
        }

        /// <summary>
        /// Closes first, so an action may open the popup again.
        /// </summary>
        protected void Press(Action action)
        {
            Close();
            action?.Invoke();
        }
    }
}
