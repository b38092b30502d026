using System;
using TMPro;
using UnityEngine;
using UnityEngine.Events;

namespace App
{
    /// <summary>
    /// Counts down on its label to a target in local time and tells once when it is reached.
    /// </summary>
    public class Countdown : MonoBehaviour
    {
        public TMP_Text Label;
        public UnityEvent ReachedTargetDateTime = new UnityEvent();

        private DateTime _target;
        private bool _counting;

        public void ShowAndUpdateCountdown(DateTime targetLocal)
        {
            _target = targetLocal;
            _counting = true;
            gameObject.SetActive(true);
            UpdateLabel();
        }

        public void HideCountdown()
        {
            _counting = false;
            gameObject.SetActive(false);
        }

        /// <summary>
        /// The event is raised here, never inside ShowAndUpdateCountdown: its listeners show the countdown again.
        /// </summary>
        private void Update()
        {
            if (!_counting || UpdateLabel() > TimeSpan.Zero)
                return;

            _counting = false;
            ReachedTargetDateTime.Invoke();
        }

        private TimeSpan UpdateLabel()
        {
            TimeSpan left = _target > DateTime.Now ? _target - DateTime.Now : TimeSpan.Zero;
            Label.text = $"{(int)left.TotalHours:00}:{left:mm\\:ss}";
            return left;
        }
    }
}
