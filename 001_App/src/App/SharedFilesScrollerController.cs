/*
 * Fills an EnhancedScroller with shared-file rows. Each row pairs a SharedFile with a Project.
 * SetList rebuilds the backing list and reloads the scroller. Each cell view gets its data and
 * three callbacks, so rows can report dot-menu toggles, deletions and status changes back here.
 * While one row's dot menu is open, the other rows' panels close and vertical scrolling is locked
 * until the menu closes.
 */
using System;
using System.Collections.Generic;
using EnhancedUI.EnhancedScroller;
using UnityEngine;

namespace App
{
    /// <summary>
    /// Feeds an EnhancedScroller with one row per shared file, sizing each row by whether the file
    /// carries a status other than None.
    /// </summary>
    public class SharedFilesScrollerController : MonoBehaviour, IEnhancedScrollerDelegate
    {
        public EnhancedScroller scroller;

        public SharedFilesCellView CellViewPrefab;

        /// <summary>
        /// Backing list indexed by the scroller's dataIndex. Its order is the row order.
        /// </summary>
        private List<SharedFileProjectData> _data = new List<SharedFileProjectData>();

        public float cellStatusHeight = 285f;

        public float cellNoStatusHeight = 180f;
        private Action _onDocumentStatusChanged;

        /// <summary>
        /// The row whose dot menu was opened last, so CloseDotMenuIfAny can close it from outside.
        /// </summary>
        private SharedFilesCellView _clickedCellView;

        private void Start()
        {
            scroller.Delegate = this;
            // Replaces the list with an empty one, so data set before Start would be dropped.
            _data = new List<SharedFileProjectData>();
        }

        public int GetNumberOfCells(EnhancedScroller scroller)
        {
            return _data.Count;
        }
        
        /// <summary>
        /// Same count as the delegate method, for callers that hold no scroller reference.
        /// </summary>
        public int GetNumberOfCells()
        {
            return _data.Count;
        }

        /// <summary>
        /// Non-None files get the taller row (285 by default) so the status block fits; None files
        /// use 180.
        /// </summary>
        public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
        {
            if (_data[dataIndex].SharedFile.Status != SharedFile.BoldSignStatus.None)
            {
                return cellStatusHeight;
            }
            else
            {
                return cellNoStatusHeight;
            }
        }

        public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
        {
            // The scroller gives back a recycled or new view of the prefab type, which is then
            // bound to this row's data.
            SharedFilesCellView cellView = scroller.GetCellView(CellViewPrefab) as SharedFilesCellView;
            cellView.SetData(_data[dataIndex],OnDotMenuClicked, OnFileDelete,_onDocumentStatusChanged);

            return cellView;
        }
        
        /// <summary>
        /// Every file in this overload shares the same project. A null or empty list leaves zero
        /// rows.
        /// </summary>
        public void SetList(List<SharedFile> sharedFiles,Project project, Action onDocumentStatusChanged)
        {
            _data.Clear();
            _onDocumentStatusChanged = onDocumentStatusChanged;
            
            if (sharedFiles != null && sharedFiles.Count > 0)
            {
                foreach (var sharedFile in sharedFiles)
                {
                    _data.Add(new SharedFileProjectData(sharedFile, project));
                }
            }
            scroller.ReloadData();
        }
        
        /// <summary>
        /// Each file is paired with its own project from the dictionary, in the dictionary's
        /// enumeration order.
        /// </summary>
        public void SetList(Dictionary<SharedFile,Project> dataSet, Action onDocumentStatusChanged)
        {
            _data.Clear();
            _onDocumentStatusChanged = onDocumentStatusChanged;
            
            if (dataSet != null && dataSet.Count > 0)
            {
                foreach (var data in dataSet)
                {
                    _data.Add(new SharedFileProjectData(data.Key, data.Value));
                }
            }
            scroller.ReloadData();
        }

        public void CloseDotMenuIfAny()
        {
            if (_clickedCellView != null)
            {
                _clickedCellView.CloseDotMenu();
            }
        }

        private void OnDotMenuClicked(SharedFileProjectData clickedCellViewData,bool isOn)
        {
            // When a menu closes, the only thing needed is to restore scrolling.
            if (!isOn)
            {
                scroller.ScrollRect.vertical = true;
                return;
            }

            // Example with three rows where row 1's menu opens: row 1 becomes _clickedCellView,
            // and rows 0 and 2 close their panels. Rows that have no cell view are skipped by the
            // null-conditional call.
            for (var i = 0; i < _data.Count; i++)
            {
                // find clicked dot menu
                if (_data[i].SharedFile.Id.Equals(clickedCellViewData.SharedFile.Id))
                {
                    _clickedCellView = _data[i].RelatedCellView;
                    continue;
                }
                
                _data[i].RelatedCellView?.ClosePanels();
            }
            
            // Locks vertical scrolling while a menu is open.
            scroller.ScrollRect.vertical = false;
        }
        
        private void OnFileDelete(SharedFileProjectData sharedFile)
        {
            // Removes the row from the backing list and then notifies through the callback stored
            // by SetList, which must not be null.
            _data.Remove(sharedFile);
            _onDocumentStatusChanged.Invoke();
        }
    }
}
