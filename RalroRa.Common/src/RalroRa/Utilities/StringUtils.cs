using System;
using System.Globalization;

namespace RalroRa.Utilities
{
    public static class StringUtils
    {
        /// <summary>
        /// The current date and time to the minute, fit for a file name: 2026-12-18_14-05.
        /// </summary>
        public static string GetTimeStampWithMinutes()
        {
            return DateTime.Now.ToString("yyyy-MM-dd_HH-mm", CultureInfo.InvariantCulture);
        }
    }
}
