namespace RalroRa.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags
{
    /// <summary>
    /// A smart tag placed on a view.
    /// </summary>
    public class ViewTagInstance
    {
        public string TagUID { get; set; }
    }
}
