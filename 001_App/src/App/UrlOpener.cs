using UnityEngine;

namespace App
{
    public static class UrlOpener
    {
        /// <summary>
        /// Opens the URL (a page, a mailto: address) with the system's application for it.
        /// </summary>
        public static void Open(string url)
        {
            Application.OpenURL(url);
        }
    }
}
