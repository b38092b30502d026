/*
 * Fills one list row with a name, a value and a picture, overwriting all three on every call so a
 * reused row keeps nothing from its previous item.
 */
using EnhancedUI.EnhancedScroller;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Desktop
{
    /// <summary>
    /// A row of the project overview's lists.
    /// </summary>
    public class ProjectOverviewCellView : EnhancedScrollerCellView
    {
        public TMP_Text Text_Name;
        public TMP_Text Text_Value;
        public RawImage Image;

        public void SetData(string name, string value, Texture picture)
        {
            Text_Name.text = name;
            Text_Value.text = value;
            Image.texture = picture;
        }
    }
}
