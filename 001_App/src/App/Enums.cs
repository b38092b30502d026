using System;
using System.Text.RegularExpressions;

namespace App
{
    /// <summary>
    /// Stored by name; the order gives the activity cell prefab.
    /// </summary>
    public enum ActivityTypes
    {
        TASK,
        CALLSCHEDULED,
        QUOTE_REQUEST
    }

    public enum MessageCategory
    {
        Text,
        File
    }

    public enum ProductVisualizationOptions
    {
        None
    }

    public enum ProjectStatus
    {
        Draft,
        QuoteRequested,
        Complete
    }

    public enum ProjectSubStatus
    {
        None
    }

    /// <summary>
    /// The call to action of a project overview; a company allows a set of them as a bit mask.
    /// </summary>
    [Flags]
    public enum ProjectCTA
    {
        NoCallToAction = 0,
        RequestQuote = 1
    }

    public static class Extensions
    {
        /// <summary>
        /// "RequestQuote" gives "Request Quote".
        /// </summary>
        public static string ToSpacedString(this ProjectCTA cta) => Regex.Replace(cta.ToString(), "(?<=[a-z])([A-Z])", " $1");

        /// <summary>
        /// The salesperson's action on a project with this call to action.
        /// </summary>
        public static string ToSalesProjectLabel(this ProjectCTA cta) => cta == ProjectCTA.RequestQuote ? "Process Quote" : cta.ToSpacedString();

        public static string RemoveWhitespaces(this string text) => Regex.Replace(text, @"\s+", "");
    }
}
