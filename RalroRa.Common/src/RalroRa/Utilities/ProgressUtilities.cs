using RalroRa.ProgressBar;

namespace RalroRa.Utilities
{
    /// <summary>
    /// The progress of the commands.
    /// </summary>
    public static class ProgressUtilities
    {
        /// <summary>
        /// Shows the progress with the title, unless it is shown already and <paramref name="forceShow"/> is not set.
        /// The console progress sends no closing message, whatever <paramref name="sendClosingMsg"/> asks.
        /// </summary>
        public static void ShowProgress(string title, bool forceShow = false, bool sendClosingMsg = true)
        {
            if (!Progress.IsShown || forceShow)
            {
                Progress.Show(title);
            }
        }

        public static void SetStatus(string status)
        {
            Progress.SetStatus(status);
        }

        /// <summary>
        /// Hides the progress; with <paramref name="clearStatus"/> its last status is cleared too.
        /// </summary>
        public static void Hide(bool clearStatus = false)
        {
            Progress.Hide(clearStatus);
        }
    }
}
