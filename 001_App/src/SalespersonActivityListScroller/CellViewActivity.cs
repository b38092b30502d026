/*
 * Base row for the salesperson activity list. SetData shows the loading panel, then fetches the
 * activity's customer in a coroutine run on the shared state machine. A fetch error switches to
 * the error panel. On success the base OnGetCustomerSuccess only stores the customer, so the
 * loading panel stays up until a subclass override fills its labels and calls DataLoaded.
 */
using App;
using EnhancedUI.EnhancedScroller;
using TMPro;
using UnityEngine;

namespace SalespersonActivityListScroller
{
    public class CellViewActivity : EnhancedScrollerCellView
    {
        protected AppStateMachine _sm;
        public GameObject LoadingPanel;
        public GameObject LoadedPanel;
        public GameObject LoadedErrorPanel;
        public TMP_Text LoadedErrorPanelMessage;
        private Coroutine GetCustomerCoroutine;
        protected User customer;
        public Data data;

        void Awake()
        {
            _sm = AppStateMachine.Instance;
        }

        public void SetData(Data data)
        {
            DataLoading();
            this.data = data;
            customer = new User(data.activity.CustomerId);
            // The coroutine runs on the state machine, not on this cell, so the handle is kept for
            // OnDisable to stop. Whatever error text the fetch reports, the row shows the fixed
            // message "Could not find customer".
            GetCustomerCoroutine = _sm.StartCoroutine(customer.GetWithTask<User>(OnGetCustomerSuccess, (string error) => DataLoadedError("Could not find customer")));
        }

        protected void DataLoading()
        {
            LoadingPanel.SetActive(true);
            LoadedPanel.SetActive(false);
            LoadedErrorPanel.SetActive(false);
        }

        protected void DataLoaded()
        {
            LoadingPanel.SetActive(false);
            LoadedPanel.SetActive(true);
            LoadedErrorPanel.SetActive(false);
        }

        protected void DataLoadedError(string error)
        {
            LoadingPanel.SetActive(false);
            LoadedPanel.SetActive(false);
            LoadedErrorPanel.SetActive(true);
            LoadedErrorPanelMessage.text = error;

        }

        public virtual void OnCellViewVisibilityChanged(bool visibility)
        {
        }

        public virtual void WillRecycle()
        {
        }

        protected virtual void OnDisable()
        {
            // Stopping the fetch on disable keeps a late customer result from filling a hidden or
            // recycled row.
            if (GetCustomerCoroutine != null)
            {
                _sm.StopCoroutine(GetCustomerCoroutine);
            }
        }

        protected virtual void OnGetCustomerSuccess(User customer)
        {
            this.customer = customer;
        }

        /// <summary>
        /// Wraps the text in TextMeshPro strikethrough rich-text tags; rows use it for completed
        /// items.
        /// </summary>
        protected string GetStrikethrough(string str)
        {
            return "<s>"+str+"</s>";
        }
    }
}
