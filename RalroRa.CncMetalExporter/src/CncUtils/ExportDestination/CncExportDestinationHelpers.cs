using System.Drawing;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RalroRa.CncUtils.ExportDestination.Model;

namespace RalroRa.CncUtils.ExportDestination
{
    public static class CncExportDestinationHelpers
    {
        /// <summary>
        /// Edits the export destination settings in a dialog: OK saves them (Succeeded), Cancel leaves them (Cancelled).
        /// </summary>
        public static Result ShowConfigurationDialog(UIApplication uiApp, string title, Document doc)
        {
            var configuration = CncExportDestinationConfiguration.Get() ?? new CncExportDestinationConfiguration();
            using (var form = new Form { Text = title, Size = new Size(520, 560), StartPosition = FormStartPosition.CenterScreen })
            {
                var grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = configuration, ToolbarVisible = false };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
                var buttons = new Panel { Dock = DockStyle.Bottom, Height = 32 };
                buttons.Controls.Add(ok);
                buttons.Controls.Add(cancel);
                form.Controls.Add(grid);
                form.Controls.Add(buttons);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return Result.Cancelled;
                }
            }
            configuration.Save();
            return Result.Succeeded;
        }
    }
}
