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

        public void Open(Project project)
        {
            Canvas.enabled = true;
        }

        public void Open(string projectId, Action onChanged)
        {
            Canvas.enabled = true;
        }

        public void Open(Project project, List<User> contributors, Action onChanged)
        {
            Canvas.enabled = true;
        }

        public void Close()
        {
            Canvas.enabled = false;
        }
    }
}
