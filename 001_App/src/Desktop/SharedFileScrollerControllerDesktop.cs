/*
 * Shows a list of shared files in a scroller. Each cell is bound as soon as the scroller hands it
 * out in GetCellView, with its file, the button and rename callbacks and the viewport rect used
 * for clipping checks. A rename reloads the whole list so the cells are bound again.
 */
using System.Collections.Generic;
using App;
using EnhancedUI.EnhancedScroller;
using TMPro;
using Aldalix.FiniteStateMachine;
using UnityEngine;
using UnityEngine.UI;
using IState = Aldalix.FiniteStateMachine.IState;

namespace Desktop
{
    public class SharedFileScrollerControllerDesktop: MonoBehaviour,IEnhancedScrollerDelegate
    {
        public EnhancedScroller scroller;
        public SharedCellView CellViewPrefab;
        
        public RectTransform viewPortRectTransform;
        
        /// <summary>
        /// Created at declaration, so SetList works even before Start; the ??= in Start then keeps
        /// this list.
        /// </summary>
        private List<SharedData> _data = new List<SharedData>();
        /// <summary>
        /// Public, so the Inspector value replaces this default for every row.
        /// </summary>
        public float cellHeight = 285f;
        
        private void Start()
        {
            scroller.Delegate = this;
            _data ??= new List<SharedData>();
        }
        
        public int GetNumberOfCells(EnhancedScroller scroller)
        {
            return _data.Count;
        }

        public int GetNumberOfCells()
        {
            return _data.Count;
        }

        public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
        {
            return cellHeight;
        }

        

        public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
        {
            var cellView = scroller.GetCellView(CellViewPrefab) as SharedCellView;
                // Binding happens on every fetch, including reused cells, so no visibility
                // callback is needed.
                cellView.SetData(_data[dataIndex], OnButtonClicked,OnFileRenamed,viewPortRectTransform);
            return cellView;
        }

        public void SetList(List<SharedFile> sharedFiles)
        {
            _data?.Clear();
            
            if (sharedFiles != null && sharedFiles.Count>0)
           {         
               for (int i = 0; i < sharedFiles.Count; i++)
               {
                   _data.Add(new SharedData(sharedFiles[i]));
               }
           }
           scroller.ReloadData();
        }
        

        private void OnButtonClicked(SharedData data, int buttonId)
        {
            
           
            switch (buttonId)
            {
                case 0:
                    break;
                case 1:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Reloading makes the scroller fetch the visible cells again through GetCellView, which
        /// rebinds them with the new name.
        /// </summary>
        private void OnFileRenamed(string path)
        {
            scroller.ReloadData();
        }
    }
}
