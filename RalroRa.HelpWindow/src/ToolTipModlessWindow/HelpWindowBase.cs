using System;
using System.Windows;

namespace RalroRa.HelpWindow.ToolTipModlessWindow
{
    /// <summary>
    /// A window that owns a modeless help window beside it: the help window follows it when it moves or is resized.
    /// </summary>
    public class HelpWindowBase : Window
    {
        /// <summary>
        /// The modeless help window shown at the right edge of this window, if any.
        /// </summary>
        public Window HelpWindow { get; set; }

        protected void TreeConfigMainWindow_OnLocationChanged(object sender, EventArgs e)
        {
            PlaceHelpWindow();
        }

        protected void TreeConfigMainWindow_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            PlaceHelpWindow();
        }

        private void PlaceHelpWindow()
        {
            if (HelpWindow != null)
            {
                HelpWindow.Left = Left + ActualWidth;
                HelpWindow.Top = Top;
            }
        }
    }
}
