/*
 * Shows products as a list of rows 64 units tall, with each cell showing the product's name.
 * SetList hands the list to the base class's Show.
 */
using System.Collections.Generic;
using App;

namespace AdminProductListScroller
{
    /// <summary>
    /// The company's products, one row each.
    /// </summary>
    public class ScrollerController : ListScrollerController<Product, CellView>
    {
        protected override float CellHeight => 64f;

        protected override void SetData(CellView cellView, Product product)
        {
            cellView.Text_Name.text = product.Name;
        }

        public void SetList(List<Product> products)
        {
            Show(products);
        }
    }
}
