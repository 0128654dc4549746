namespace RalroRa.CommonControls.UI.ReportViews
{
    /// <summary>
    /// One row of a report: the item it is about, the message and a description.
    /// </summary>
    public class SimpleReportItemViewModel
    {
        public SimpleReportItemViewModel(string itemId, string message, string description)
        {
            ItemId = itemId;
            Message = message;
            Description = description;
        }

        public string ItemId { get; }

        public string Message { get; }

        public string Description { get; }
    }
}
