using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalroRa.Tests
{
    /// <summary>
    /// Runs code that shows dialogs: each message box is closed as soon as it shows, and its text is kept.
    /// </summary>
    internal static class MessageBoxes
    {
        private static readonly Type MessageBoxForm = typeof(MessageBox).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm");
        private static readonly FieldInfo MessageText = MessageBoxForm.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

        /// <param name="answer">Answers any other dialog that shows; without it such a dialog is cancelled.</param>
        public static List<string> Run(Action action, Action<Form> answer = null)
        {
            var texts = new List<string>();
            using (var timer = new Timer { Interval = 20 })
            {
                timer.Tick += (sender, args) =>
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        if (MessageBoxForm.IsInstanceOfType(form))
                        {
                            texts.Add((string)MessageText.GetValue(form));
                            form.Close();
                        }
                        else if (answer != null)
                        {
                            answer(form);
                        }
                        else
                        {
                            form.DialogResult = DialogResult.Cancel;
                        }
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }
    }

    /// <summary>
    /// The user's application data folder of the tests: a temporary folder, set once since Mono reads it once.
    /// </summary>
    internal static class UserFolders
    {
        public static readonly string ApplicationData = SetApplicationData();

        private static string SetApplicationData()
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", path);
            return path;
        }
    }

    /// <summary>
    /// Opens models of the Revit stand-in written from element XML.
    /// </summary>
    internal static class Models
    {
        public static UIApplication Open(string elements, string unitSystem = "METRIC")
        {
            var uiApp = new UIApplication(new Autodesk.Revit.ApplicationServices.Application());
            uiApp.Application.OpenDocumentFile(Write(elements, unitSystem));
            return uiApp;
        }

        public static string Write(string elements, string unitSystem = "METRIC")
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            File.WriteAllText(path, $"<Document Title=\"Test\" DisplayUnitSystem=\"{unitSystem}\">{elements}</Document>");
            return path;
        }
    }
}
