/*
 * Shows a client's projects in an EnhancedScroller, one fixed-height row per project, and binds
 * each cell with its project's Data as the scroller fetches it. SetList replaces the whole list
 * and reloads.
 */
using System.Collections.Generic;
using EnhancedUI.EnhancedScroller;
using UnityEngine;

namespace SalespersonClientProjectsScroller
{
    public class ScrollerController : MonoBehaviour, IEnhancedScrollerDelegate
    {
        [SerializeField]
        private float cellHeight = 220f;
        private List<Data> _data;
        public EnhancedScroller scroller;
        public CellView CellViewPrefab;

        void Awake()
        {
            // Delegate and list are set in Awake, so both exist before any other object's Start
            // calls SetList.
            scroller.Delegate = this;
            _data = new List<Data>();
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
            CellView cellView = scroller.GetCellView(CellViewPrefab) as CellView;
            cellView.SetData(_data[dataIndex]);
            return cellView;
        }

        public void SetList(List<App.Project> projects)
        {
            _data?.Clear();

            // Null or empty input leaves the list empty, and the scroller still reloads so that it
            // shows no rows.
            if (projects is not null && projects.Count > 0)
            {
                for (int i = 0; i < projects?.Count; i++)
                {
                    _data.Add(new Data(projects[i]));
                }
            }

            scroller.ReloadData();
        }
    }
}
