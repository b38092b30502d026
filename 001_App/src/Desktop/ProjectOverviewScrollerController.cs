using System;
using System.Collections.Generic;
using System.Linq;
using App;
using UnityEngine;

namespace Desktop
{
    /// <summary>
    /// A list of the project overview's tabs: a row per item, with a name and a value or a picture.
    /// </summary>
    public abstract class ProjectOverviewScrollerController : ListScrollerController<(string Name, string Value, Texture Picture), ProjectOverviewCellView>
    {
        protected override float CellHeight => 100f;

        protected override void SetData(ProjectOverviewCellView cellView, (string Name, string Value, Texture Picture) row)
        {
            cellView.SetData(row.Name, row.Value, row.Picture);
        }
    }

    /// <summary>
    /// The project's measurements, by name and value in inches.
    /// </summary>
    public class ProjectMeasurementsScrollerController : ProjectOverviewScrollerController
    {
        public void SetList(Project project, Action onMenuClose, Action onChanged)
        {
            Show(project?.Measurements.Select(m => (m.Name, m.Value.ToString("F2") + " in.", (Texture)null)).ToList());
        }
    }

    /// <summary>
    /// The project's contributors, by name and email.
    /// </summary>
    public class ProjectContributorsScrollerController : ProjectOverviewScrollerController
    {
        public void SetList(List<User> contributors, Project project, Action onChanged)
        {
            Show(contributors?.Select(u => (u.FullNameOrEmail, u.Email, (Texture)null)).ToList());
        }
    }

    /// <summary>
    /// The project's photos (textures in the order of its Photos), by name and picture.
    /// </summary>
    public class ProjectPhotosScrollerController : ProjectOverviewScrollerController
    {
        public void SetList(Project project, List<Texture2D> photos, Action onChanged)
        {
            Show(photos?.Select((photo, i) => (project.Photos[i].FileDisplayName, "", (Texture)photo)).ToList());
        }
    }
}
