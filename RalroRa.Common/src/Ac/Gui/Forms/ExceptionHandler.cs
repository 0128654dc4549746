using System;
using System.Windows.Forms;

namespace Ac.Gui.Forms
{
    /// <summary>
    /// Shows an error to the user.
    /// </summary>
    public static class ExceptionHandler
    {
        public static void Show(Exception exception)
        {
            MessageBox.Show(exception.Message + Environment.NewLine + Environment.NewLine + exception,
                exception.GetType().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
