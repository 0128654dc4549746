using System.Collections.Generic;
using System.Windows;

namespace RalroRa.CommonControls.UI.ReportViews
{
    /// <summary>
    /// A report of processed elements: the counts with and without warnings, and the report's rows.
    /// </summary>
    public class ProcessedElementsWithWarningsReportViewModel
    {
        public ProcessedElementsWithWarningsReportViewModel(string reportTitle, string reportDescription,
            string itemIdColumnName, string messageColumnName, int totalCount, int withoutWarningsCount,
            int withWarningsCount, string warningsDescription, List<SimpleReportItemViewModel> items)
        {
            ReportTitle = reportTitle;
            ReportDescription = reportDescription;
            ItemIdColumnName = itemIdColumnName;
            MessageColumnName = messageColumnName;
            TotalCount = totalCount;
            WithoutWarningsCount = withoutWarningsCount;
            WithWarningsCount = withWarningsCount;
            WarningsDescription = warningsDescription;
            Items = items;
        }

        public string ReportTitle { get; }
        public string ReportDescription { get; }
        public string ItemIdColumnName { get; }
        public string MessageColumnName { get; }
        public int TotalCount { get; }
        public int WithoutWarningsCount { get; }
        public int WithWarningsCount { get; }
        public string WarningsDescription { get; }
        public List<SimpleReportItemViewModel> Items { get; }

        public string ItemDescriptionColumnName { get; set; }
        public string LabelReviewWarnings { get; set; }
        public string Labelwarnings { get; set; }
        public string ReportGeneralResultTitle { get; set; }
        public string TotalCountLabel { get; set; }
        public string WithoutWarningsLabel { get; set; }
        public string WithWarningsLabel { get; set; }
        public Visibility ReportGeneralResultVisibility { get; set; } = Visibility.Visible;
    }
}
