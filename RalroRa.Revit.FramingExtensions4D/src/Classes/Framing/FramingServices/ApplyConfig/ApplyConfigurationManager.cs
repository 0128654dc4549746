using Autodesk.Revit.UI;
using RalroRa.Revit.FramingExtensions4D.Forms;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Framing.FramingServices.ApplyConfig
{
    /// <summary>
    /// Applies the framing window's configuration: keeps the window and the active document, and runs
    /// <see cref="OnApply"/> when the window's Apply button is clicked.
    /// </summary>
    public abstract class ApplyConfigurationManager
    {
        protected readonly MainWindow _window;
        protected readonly UIDocument _uiDoc;

        protected ApplyConfigurationManager(MainWindow window, UIApplication uiApp)
        {
            _window = window;
            _uiDoc = uiApp.ActiveUIDocument;
            window.buttonApply.Click += (sender, e) => OnApply();
        }

        protected abstract void OnApply();
    }
}
