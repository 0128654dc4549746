using RalroRa.ProgressBar;

namespace RalroRa.Utilities
{
    /// <summary>
    /// The progress of the commands.
    /// </summary>
    public static class ProgressUtilities
    {
        /// <summary>
        /// Shows the progress with the title, unless it is shown already and <paramref name="forceShow"/> is not set;
        /// with <paramref name="sendClosingMsg"/> the title is written again when the progress is hidden.
        /// </summary>
        public static void ShowProgress(string title, bool forceShow = false, bool sendClosingMsg = true)
        {
            if (!Progress.IsShown || forceShow)
            {
                Progress.Show(title);
                _closingMessage = sendClosingMsg ? title : null;
            }
        }

        private static string _closingMessage;

        public static void SetStatus(string status)
        {
            Progress.SetStatus(status);
        }

        /// <summary>
        /// Hides the progress; with <paramref name="clearStatus"/> its last status is cleared too.
        /// </summary>
        public static void Hide(bool clearStatus = false)
        {
            if (Progress.IsShown && _closingMessage != null)
            {
                Progress.SetStatus(_closingMessage);
            }
            _closingMessage = null;
            Progress.Hide(clearStatus);
        }
    }
}
