using System;

namespace RalroRa.ProgressBar
{
    /// <summary>
    /// Progress of a long operation: its title and status, written to the console as they change.
    /// </summary>
    public static class Progress
    {
        public static bool IsShown { get; private set; }

        public static string Status { get; private set; } = "";

        public static void Show(string title)
        {
            IsShown = true;
            SetStatus(title);
        }

        public static void SetStatus(string status)
        {
            Status = status;
            Console.WriteLine(status);
        }

        /// <summary>
        /// Ends the progress; with <paramref name="clearStatus"/> the last status is cleared too.
        /// </summary>
        public static void Hide(bool clearStatus = false)
        {
            IsShown = false;
            if (clearStatus)
            {
                Status = "";
            }
        }
    }
}
