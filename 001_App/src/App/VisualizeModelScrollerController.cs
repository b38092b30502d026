/*
 * Supplies an EnhancedScroller with fixed-height rows of product models. SetList turns
 * ProductModels into SpawnedModel entries. GetCellView returns an unbound view, and the data is
 * bound in the visibility callback: SetData when a cell becomes active and Clear when it goes
 * inactive. Recycled cells stop their downloads first. SetDelegates has to run before cells become
 * visible, because the stored callbacks are passed to each cell at bind time. EnableScroll turns
 * scrolling, the raycast blocker, the mask alpha and the loaded rows' toggles on or off together.
 */
using EnhancedUI.EnhancedScroller;
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace App
{
    public class VisualizeModelScrollerController : MonoBehaviour, IEnhancedScrollerDelegate
    {
        public EnhancedScroller scroller;
        public VisualModelCellView CellViewPrefab;

        public ToggleGroup ToggleGroup;

        public ScrollRect ScrollRectComponent;

        public Image ScrollMaskImage;

        public GameObject RaycastBlocker;

        private List<SpawnedModel> _data = new List<SpawnedModel>();

        private Action<SpawnedModel> _onModelDownloaded;

        private Action<SpawnedModel> _onModelSelected;

        private AppStateMachine _sm;

        /// <summary>
        /// Every row has this same height.
        /// </summary>
        private float cellSize = 700;

        private void Awake()
        {
            _sm = AppStateMachine.Instance;
        }

        private void Start()
        {
            scroller.Delegate = this;
            scroller.cellViewVisibilityChanged = CellViewVisibilityChanged;
            scroller.cellViewWillRecycle = CellViewWillRecycle;
        }

        public int GetNumberOfCells(EnhancedScroller scroller)
        {
            return _data.Count;
        }

        public void EnableScroll(bool enable)
        {
            foreach (var model in _data)
            {
                // Only toggles whose model has finished loading are shown or hidden, so rows still
                // loading keep their current state.
                if (model.SelectionToggle &&
                    model.ModelObject)
                {
                    model.SelectionToggle.gameObject.SetActive(enable);
                }
            }

            ScrollRectComponent.enabled = enable;
            RaycastBlocker.SetActive(enable);
            Color tempColor = ScrollMaskImage.color;
            // When enabled, the mask alpha is 0.01, and when disabled it is 0.
            tempColor.a = enable ? 0.01f : 0f;
            ScrollMaskImage.color = tempColor;
        }

        public void SetDelegates(Action<SpawnedModel> onModelDownloaded, Action<SpawnedModel> onModelSelected)
        {
            _onModelDownloaded = onModelDownloaded;
            _onModelSelected = onModelSelected;
        }

        public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
        {
            // The data is bound in CellViewVisibilityChanged rather than here.
            return scroller.GetCellView(CellViewPrefab) as VisualModelCellView;
        }
        
        public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
        {
            return cellSize;
        }
        
        public void SetList(List<ProductModel> models = null, int? indexToJump = null)
        {
            ClearList();
            
            // Models with a null FileName are skipped, so indexes may shift. For example, models
            // [A, B with no FileName, C] give _data [A, C], and indexToJump is a _data index, so 1
            // lands on C.
            if (models != null && models.Count > 0)
            {
                for (int i = 0 ; i < models.Count; i++)
                {
                    if (models[i].FileName != null)
                    {
                        _data.Add(new SpawnedModel() {ProductModel = models[i]});
                    }
                }
            }

            scroller.ReloadData();
            
            if (indexToJump != null)
            {
                scroller.JumpToDataIndex((int)indexToJump);
            }
        }

        private void ClearList()
        {
            // _sm is fetched again in case SetList runs before this component's Awake.
            if (!_sm)
            {
                _sm = AppStateMachine.Instance;
            }
            
            foreach (var model in _data)
            {
                // Icon textures made for the old rows are destroyed. The shared default icon is
                // kept because other rows and later cells still use it.
                if (model.Texture && model.Texture != _sm.StorageManager.DefaultIcon)
                {
                    Destroy(model.Texture);
                    model.Texture = null;
                }
            }
            
            _data.Clear();
        }
        
        private bool CheckIfModelDuplicated(ProductModel model, List<ProductModel> models, int index)
        {
            for (int i = 0; i < index; i++)
            {
                Debug.Log("FileName " + models[i].FileName);
                Debug.Log("FileDisplayName " + models[i].FileDisplayName);
                Debug.Log("Id " + models[i].Id);
                Debug.Log("ModelName " + models[i].ModelName);
                if (model.FileName.Equals(models[i].FileName))
                {
                    return true;
                }
            }

            return false;
        }

        private void CellViewVisibilityChanged(EnhancedScrollerCellView cellView)
        {
            VisualModelCellView visualModelCellView = cellView as VisualModelCellView;
            // An active cell is rebound to the row at its current dataIndex with the current
            // callbacks and toggle group. An inactive cell drops its listeners and callbacks.
            if (visualModelCellView.active)
            {
                visualModelCellView.SetData(_data[visualModelCellView.dataIndex], visualModelCellView.dataIndex, _onModelDownloaded, _onModelSelected, ToggleGroup);
            }
            else
            {
                visualModelCellView.Clear();
            }
        }
        
        private void CellViewWillRecycle(EnhancedScrollerCellView cellView)
        {
            VisualModelCellView visualModelCellView = cellView as VisualModelCellView;
            visualModelCellView.WillRecycle();
        }
    }
}
