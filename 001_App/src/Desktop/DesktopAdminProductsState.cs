/*
 * Lists the signed-in company's products, with a back button and an add button that opens the add
 * or edit product state. Enter clears the scroller, shows the canvas and requests every product
 * whose CompanyId matches the user's. The success callback stores the list and calls Display,
 * which fills the scroller and shows the "none" label when the list is null or empty. A failed
 * load goes back, and Clear empties the list through the same Display path.
 */
using App;
using Cysharp.Threading.Tasks;
using System.Collections.Generic;
using Aldalix;
using Aldalix.FiniteStateMachine;

namespace Desktop
{
    public class DesktopAdminProductsState : State
    {
        DesktopStateMachine _sm;

        /// <summary>
        /// Null until the fetch succeeds and again after Clear. Display treats null the same as an
        /// empty list.
        /// </summary>
        List<Product> products;

        public DesktopAdminProductsState(DesktopStateMachine stateMachine) : base(nameof(DesktopAdminProductsState), stateMachine)
        {
            _sm = stateMachine;
        }

        public override void Enter()
        {
            base.Enter();
            AppManager.SetLoadingScreen(true);

            // The scroller is emptied before loading so products from an earlier visit are not
            // shown while the fetch runs.
            _sm.AdminProductListScroller_Scroller_Controller.SetList(null);

            _sm.SalespersonViewsAdminProductsPanel_Canvas.enabled = true;
            _sm.SalespersonViewsAdminProductsPanel_Button_Back.onClick.AddListener(OnButtonBackClicked);
            _sm.SalespersonViewsAdminProductsPanel_Button_AddProduct.onClick.AddListener(OnButtonAddProductsClicked);

            Product product = new Product();
            // The user's CompanyId is the value matched against the "CompanyId" field.
            _sm.StartCoroutine(product.GetAllWithTask<Product>(OnGetAllProductsSuccess, OnGetAllProductsFailure, _sm.AuthManager.User.CompanyId, "CompanyId", false));
        }

        public override void Exit()
        {
            base.Exit();
            _sm.SalespersonViewsAdminProductsPanel_Canvas.enabled = false;
            _sm.SalespersonViewsAdminProductsPanel_Button_Back.onClick.RemoveListener(OnButtonBackClicked);
            _sm.SalespersonViewsAdminProductsPanel_Button_AddProduct.onClick.RemoveListener(OnButtonAddProductsClicked);

            _sm.AdminProductListScroller_Scroller_Controller.SetList(null);
        }

        public override bool Validate()
        {
            return true;
        }

        void OnButtonBackClicked()
        {
            _sm.Back();
        }

        void OnButtonAddProductsClicked()
        {
            _sm.ChangeState(_sm.salespersonAdminAddEditProductsState);
        }

        void OnGetAllProductsSuccess(List<Product> products)
        {
            this.products = products;

            AppManager.SetLoadingScreen(false);

            Display();
        }

        void OnGetAllProductsFailure(string error)
        {
            AppManager.SetLoadingScreen(false);
            // A failed load hides the loading screen and goes back without a popup.
            _sm.Back();
        }

        public override void Display()
        {
            base.Display();

            _sm.AdminProductListScroller_Scroller_Controller.SetList(products);
            // The "none" label shows for both a null and an empty list, for example before the
            // first load finishes.
            _sm.SalespersonViewsAdminProductsPanel_Label_None.gameObject.SetActive(products == null || products.Count == 0);
        }

        public override void Clear()
        {
            products = null;
            // Display is rerun after the list is dropped, so the scroller empties and the "none"
            // label comes back.
            Display();
        }
    }
}
