/*
 * Shows one shared file as a row with its name and extension, and opens an action panel while the
 * pointer hovers over it. The panel is kept closed while the row is only partly inside the
 * viewport; Update closes it if the row gets clipped and reopens it when a hovered row is back in
 * full view. Panel buttons and renames are forwarded to the callbacks given in SetData. SharedData
 * wraps a SharedFile for the scroller.
 */
using System.IO;
using App;
using EnhancedUI.EnhancedScroller;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Desktop
{
    public class SharedCellView : EnhancedScrollerCellView,IPointerEnterHandler,IPointerExitHandler
    {
        public TMP_Text Name;
        public TMP_Text Extension;
        public ConfirmationPopup_ButtonsSharedFile actionPanel;
        
        public RectTransform cellViewRect;
        
        private System.Action Clicked;
        private SharedData data;
    
        private RectTransform viewPortRect;
        
        //Delegates
        private System.Action<SharedData, int> OnButtonClickedEvent;
        private System.Action<string> OnFileRenamedEvent;
        
        /// <summary>
        /// True between pointer enter and exit, and reset on disable; Update uses it to reopen the
        /// panel after scrolling.
        /// </summary>
        private bool _isPointerEntered = false;


        /// <summary>
        /// The viewport rect is kept for the visibility test. Without it, VisibleHeight returns 0
        /// and the row never counts as partly hidden.
        /// </summary>
        public void SetData(SharedData data,System.Action<SharedData,int> onButtonClickedEvent,System.Action<string> onFileRenamed, RectTransform viewPortRectTransform)
        {
            this.data = data;

            // The name comes from the file-name part of the display name. The extension comes from
            // the stored file name, with its leading dot, or is empty if there is none.
            Name.text = Path.GetFileName(data.sharedFile.GenericFile.FileDisplayName);
            Extension.text = Path.GetExtension(data.sharedFile.GenericFile.FileName);
            OnButtonClickedEvent = onButtonClickedEvent;
            OnFileRenamedEvent = onFileRenamed;
            
            viewPortRect = viewPortRectTransform;
        }

        void Update()
        {
            if (actionPanel.IsOpened && IsPartiallyHidden())
            {
                actionPanel.Close();
            }
            if (_isPointerEntered && !actionPanel.IsOpened && !IsPartiallyHidden())
            {
                ShowActionPanel();
            }
            
        }

        /// <summary>
        /// Closing and clearing hover here stops a hidden or reused cell from reopening the panel
        /// on its next Update.
        /// </summary>
        private void OnDisable()
        {
            actionPanel.Close();
            _isPointerEntered = false;
        }

        private void OnFileOptionButtonClicked(SharedData data, int buttonId)
        {
             OnButtonClickedEvent.Invoke(data,buttonId);
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            _isPointerEntered = true;
            if (IsPartiallyHidden())
            {
                return;
            }
            ShowActionPanel();
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            _isPointerEntered = false;
            actionPanel.Close();
        }

        private void ShowActionPanel()
        {
            // The button lambda reads the data field when pressed, so it reports whatever file the
            // cell holds at that moment.
            actionPanel.Display(true, false, "Cancel", "__notUsed__", null, null, null, new ConfirmationPopup_Buttons.ButtonPress((int buttonID) => OnFileOptionButtonClicked(data, buttonID)), data.sharedFile, OnFileRenamedEvent, true);
        }
        
        /// <summary>
        /// True only when the visible fraction is strictly between 0.001 and 0.999. For example 0.5
        /// is true, while 1.0 (fully shown) and 0 (fully out) are both false.
        /// </summary>
        bool IsPartiallyHidden()
        {
            float epsilonPercentage = 0.001f;
    
            float visibleHeight = VisibleHeight(cellViewRect, viewPortRect);
            return (visibleHeight > epsilonPercentage) && (visibleHeight < (1-epsilonPercentage));
        }
        
        /// <summary>
        /// Converts both rects' world corners into the viewport's local space. Corner 0 is
        /// bottom-left and corner 1 is top-left, so it compares their y values. It returns the
        /// item's overlapping height divided by its full height. For example, an item from y 0 to
        /// 100 against a viewport from 50 to 300 overlaps 100 - 50 = 50, giving 0.5.
        /// </summary>
        float VisibleHeight(RectTransform item, RectTransform viewport)
        {
          
            
            if(!item || !viewport)
                return 0;
            
            // get world corners
            Vector3[] fourCornersArray = new Vector3[4];
            Vector3[] viewPortCornersArray = new Vector3[4];
            item.GetWorldCorners(fourCornersArray);
            viewport.GetWorldCorners(viewPortCornersArray);

            // transform to local space
            Vector3[] fourCornersArrayLocal = new Vector3[4];
            Vector3[] viewPortCornersArrayLocal = new Vector3[4];
            for (int i = 0; i < 4; ++i)
            {
                fourCornersArrayLocal[i] =
                    viewport.InverseTransformPoint(fourCornersArray[i]);
                viewPortCornersArrayLocal[i] =
                    viewport.InverseTransformPoint(viewPortCornersArray[i]);
            }

            
            
            float bottomPos = fourCornersArrayLocal[0].y;
            float topPos = fourCornersArrayLocal[1].y;
            float bottomPosView = viewPortCornersArrayLocal[0].y;
            float topPointView = viewPortCornersArrayLocal[1].y;

            float height = topPos -bottomPos ;
            
            // If its too small in height, just avoid weird numbers
            const float eps = 0.0001f;
            // A zero or near-zero height returns 0 instead of dividing by it.
            if (height <= eps)
                return 0;
            
            // A negative overlap, when the item lies fully outside, is clamped to 0 below.
            var visibleHeight = Mathf.Min(topPos, topPointView) - Mathf.Max(bottomPos, bottomPosView);

            // Visible fraction of the height, clamped to [0..1]
            return Mathf.Clamp01(visibleHeight/height);
        }
        
        
        
    }
    
    
    /// <summary>
    /// Per-row data object for the shared-file scroller, holding the file a SharedCellView
    /// displays.
    /// </summary>
    public class SharedData
    {
        public SharedFile sharedFile;

        public SharedData(SharedFile sharedFile)
        {
            this.sharedFile = sharedFile;
        }
    }
}
