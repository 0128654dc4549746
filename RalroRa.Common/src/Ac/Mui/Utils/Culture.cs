using System.Globalization;
using System.Threading;

namespace Ac.Mui.Utils
{
    /// <summary>
    /// The culture the commands run in.
    /// </summary>
    public static class Culture
    {
        private static readonly CultureInfo OriginalCulture = Thread.CurrentThread.CurrentCulture;
        private static readonly CultureInfo OriginalUiCulture = Thread.CurrentThread.CurrentUICulture;

        /// <summary>
        /// Sets the thread back to the culture it had when the suite was loaded.
        /// </summary>
        public static void ResetCurrentCultureToOriginal()
        {
            Thread.CurrentThread.CurrentCulture = OriginalCulture;
            Thread.CurrentThread.CurrentUICulture = OriginalUiCulture;
        }

        /// <summary>
        /// Keeps the current culture but writes numbers the English way: a point before the decimals, commas between groups.
        /// </summary>
        public static void SetEnglishDecimalNumberFormat()
        {
            var culture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            culture.NumberFormat.NumberDecimalSeparator = ".";
            culture.NumberFormat.NumberGroupSeparator = ",";
            Thread.CurrentThread.CurrentCulture = culture;
        }
    }
}
