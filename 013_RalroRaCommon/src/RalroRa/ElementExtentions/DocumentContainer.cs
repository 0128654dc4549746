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
    }
}
