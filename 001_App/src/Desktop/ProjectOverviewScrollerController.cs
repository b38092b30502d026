using System;
using System.Collections.Generic;
using System.Linq;
using App;
using EnhancedUI.EnhancedScroller;
using UnityEngine;

namespace Desktop
{
    /// <summary>
    /// A list of the project overview's tabs: a row per item, with a name and a value or a picture. Null lists nothing.
    /// </summary>
    public abstract class ProjectOverviewScrollerController : MonoBehaviour, IEnhancedScrollerDelegate
    {
        public EnhancedScroller scroller;
        public ProjectOverviewCellView CellViewPrefab;
        public float cellHeight = 100f;
        private List<(string Name, string Value, Texture Picture)> _rows = new List<(string, string, Texture)>();

        private void Start()
        {
            scroller.Delegate = this;
            scroller.ReloadData();
        }

        public int GetNumberOfCells(EnhancedScroller scroller)
        {
            return _rows.Count;
        }

        public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
        {
            return cellHeight;
        }

        public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
        {
            ProjectOverviewCellView cellView = scroller.GetCellView(CellViewPrefab) as ProjectOverviewCellView;
            cellView.SetData(_rows[dataIndex].Name, _rows[dataIndex].Value, _rows[dataIndex].Picture);
            return cellView;
        }

        protected void Show(IEnumerable<(string, string, Texture)> rows)
        {
            _rows = rows?.ToList() ?? new List<(string, string, Texture)>();
            scroller.ReloadData();
        }
    }

    /// <summary>
    /// The project's measurements, by name and value in inches.
    /// </summary>
    public class ProjectMeasurementsScrollerController : ProjectOverviewScrollerController
    {
        public void SetList(Project project, Action onMenuClose, Action onChanged)
        {
            Show(project?.Measurements.Select(m => (m.Name, m.Value.ToString("F2") + " in.", (Texture)null)));
        }
    }

    /// <summary>
    /// The project's contributors, by name and email.
    /// </summary>
    public class ProjectContributorsScrollerController : ProjectOverviewScrollerController
    {
        public void SetList(List<User> contributors, Project project, Action onChanged)
        {
            Show(contributors?.Select(u => (u.FullNameOrEmail, u.Email, (Texture)null)));
        }
    }

    /// <summary>
    /// The project's photos (textures in the order of its Photos), by name and picture.
    /// </summary>
    public class ProjectPhotosScrollerController : ProjectOverviewScrollerController
    {
        public void SetList(Project project, List<Texture2D> photos, Action onChanged)
        {
            Show(photos?.Select((photo, i) => (project.Photos[i].FileDisplayName, "", (Texture)photo)));
        }
    }
}
