/*
 * Base class for activity rows. It holds the bound data and the customer, switches between the
 * loading, loaded and error panels, and wraps text in a strikethrough tag. SetData takes the
 * customer from the data. Subclasses override OnGetCustomerSuccess to fill their labels and then
 * call DataLoaded or DataLoadedError.
 */
using App;
using UnityEngine;
using UnityEngine.UI;
using EnhancedUI.EnhancedScroller;
using TMPro;

namespace Desktop
{
    public class CellViewActivityDesktop : EnhancedScrollerCellView
    {

        //UI
        public GameObject LoadingPanel;
        public GameObject LoadedPanel;
        public GameObject LoadedErrorPanel;
        public TMP_Text LoadedErrorPanelMessage;

        //Data
        protected DesktopStateMachine _sm;
        protected User customer;

        public  DataActivityDesktop data;

        private void Start()
        {
            _sm = DesktopStateMachine.Instance;
        }

        public void SetData(DataActivityDesktop data)
        {
            // SetData can run before Start, so the state machine instance is fetched here if it is
            // still unset.
            if (!_sm)
            {
                _sm = DesktopStateMachine.Instance;
            }

            this.data = data;


            // Without a user the error panel is shown and OnGetCustomerSuccess is skipped, so
            // subclasses never see a null customer.
            if (data.User == null)
            {
                DataLoadedError("Could not find customer");
                return;
            }
            OnGetCustomerSuccess(data.User);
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
        /// <summary>
        /// Empty hook that the scroller controllers call before a cell is reused; subclasses can
        /// override it.
        /// </summary>
        public virtual void WillRecycle()
        {

        }

        protected virtual void OnGetCustomerSuccess(User customer)
        {
            this.customer = customer;
        }

        protected string GetStrikethrough(string str)
        {
            // TextMeshPro rich-text strikethrough; the callers use it for completed or expired
            // items.
            return "<s>" + str + "</s>";
        }
    }
    
   
    
}
