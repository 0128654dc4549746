using System.Linq;
using System.Windows;
using Autodesk.Revit.DB;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses;
using RalroRa.Revit.FramingExtensions4D.Classes.Framing.FramingServices;

namespace RalroRa.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// The framing window: the frame being configured, with OK and Apply.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        public FramingWindowModel WPF { get; set; }
    }

    /// <summary>
    /// The frame the framing window shows.
    /// </summary>
    public class FramingWindowModel
    {
        public TotalFrame Frame { get; set; }

        /// <summary>
        /// Reads the frame again from its host in the document.
        /// </summary>
        public void UpdateTotalFrameModel(Document doc)
        {
            var host = doc.GetElement(Frame.FramingHost.DirectFrameHost.UniqueId);
            Frame = host == null ? Frame : TotalFrameUtils.GetFrames(new FramingHost(host)).FirstOrDefault(f => f.Id == Frame.Id) ?? Frame;
        }
    }
}
