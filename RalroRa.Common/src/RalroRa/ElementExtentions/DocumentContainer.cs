using Autodesk.Revit.UI;

namespace RalroRa.ElementExtentions
{
    /// <summary>
    /// The active document of the UI application.
    /// </summary>
    public class DocumentContainer
    {
        public DocumentContainer(UIApplication uiApp)
        {
            UiDoc = uiApp.ActiveUIDocument;
        }

        public UIDocument UiDoc { get; }

        /// <summary>
        /// The project's file name without its extension; its title while it has no file.
        /// </summary>
        public string CurrentProjectFileNameWithoutExtension =>
            string.IsNullOrEmpty(UiDoc.Document.PathName) ? UiDoc.Document.Title : System.IO.Path.GetFileNameWithoutExtension(UiDoc.Document.PathName);
    }
}
