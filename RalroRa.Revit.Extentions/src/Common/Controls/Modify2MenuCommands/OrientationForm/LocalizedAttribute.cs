namespace RalroRa.Revit.Extentions.Common.Controls.Modify2MenuCommands.OrientationForm
{
    /// <summary>
    /// The caption of an enum member, with its localization key; read as the WPF extensions' <see cref="RalroRa.Wpf.Extensions.Attributes.LocalizedAttribute"/>.
    /// </summary>
    public class LocalizedAttribute : RalroRa.Wpf.Extensions.Attributes.LocalizedAttribute
    {
        public LocalizedAttribute(string key, string description) : base(key, description)
        {
        }
    }
}
