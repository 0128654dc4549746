using System.Windows;

namespace RalroRa.CommonControls.UI.ReportViews
{
    /// <summary>
    /// Shows a <see cref="ProcessedElementsWithWarningsReportViewModel"/>: its counts and its rows.
    /// </summary>
    public partial class ProcessedElementsWithWarningsReportView : Window
    {
        public ProcessedElementsWithWarningsReportView()
        {
            InitializeComponent();
        }
    }
}
