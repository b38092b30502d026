using System;
using TMPro;
using UnityEngine;
using UnityEngine.Events;

namespace App
{
    /// <summary>
    /// Counts down on its label to a target on the signed-in user's clock and tells once when it is reached.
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

        /// <summary>
        /// Now on the signed-in user's clock, as the callers give the target.
        /// </summary>
        private static DateTime Now => DateTimeUtility.ToLocalTime(DateTime.UtcNow, AppManager.instance.AuthManager.User);

        private TimeSpan UpdateLabel()
        {
            DateTime now = Now;
            TimeSpan left = _target > now ? _target - now : TimeSpan.Zero;
            Label.text = $"{(int)left.TotalHours:00}:{left:mm\\:ss}";
            return left;
        }
    }
}
