/*
 * Plain data holder with one public string field and no behavior.
 */
using UnityEngine;

namespace App
{
    public class Filter
    {
        /// <summary>
        /// Starts as null, since nothing here assigns it.
        /// </summary>
        public string HasStringInName;
    }
}
