using System.Collections;
using UnityEngine;

namespace App
{
    /// <summary>
    /// An error or success message that closes itself after its duration.
    /// </summary>
    public class MessagePopup : Popup
    {
        public void Display(string title, float duration = 3f)
        {
            Show(title);
            StopAllCoroutines();
            StartCoroutine(CloseAfter(duration));
        }

        private IEnumerator CloseAfter(float duration)
        {
            yield return new WaitForSeconds(duration);
            Close();
        }
    }
}
