using App;
using UnityEngine;

namespace Desktop
{
    /// <summary>
    /// The panel that reschedules a customer's call (its content is absent here).
    /// </summary>
    public class SchedulePanel : MonoBehaviour
    {
        public Canvas Canvas;
        public Call Call;
        public string CustomerId;

        public void Open(Call call, string customerId)
        {
            Call = call;
            CustomerId = customerId;
            Canvas.enabled = true;
        }
    }
}
