namespace RalroRa.Revit.FramingExtensions4D.Classes.Library
{
    /// <summary>
    /// A row of the company catalog list: the catalog and its captions.
    /// </summary>
    public class MultiSelectItemWithBrowseCommandModel
    {
        public string Item { get; set; }

        public string DisplayName { get; set; }

        public string DisplayColumnCaption { get; set; }

        public string SelectColumnCaption { get; set; }
    }
}
