using System;
using System.Collections.Generic;
using App;
using UnityEngine;

namespace Desktop
{
    /// <summary>
    /// A panel the project overview opens whose content is absent here (model choice, group-call participants,
    /// project info, invite contributor, photo and file info, request to sign).
    /// </summary>
    public class ProjectPanel : MonoBehaviour
    {
        public Canvas Canvas;
        public string ProjectId;
        public Project Project;
        public List<User> Contributors;
        public Action OnChanged;

        public void Open(Project project)
        {
            Open(project, null, null);
        }

        public void Open(string projectId, Action onChanged)
        {
            ProjectId = projectId;
            OnChanged = onChanged;
            Canvas.enabled = true;
        }

        public void Open(Project project, List<User> contributors, Action onChanged)
        {
            Project = project;
            Contributors = contributors;
            Open(project.Id, onChanged);
        }

        public void Close()
        {
            Canvas.enabled = false;
        }
    }
}
