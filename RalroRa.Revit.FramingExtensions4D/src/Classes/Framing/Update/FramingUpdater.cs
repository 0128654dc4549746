// Plain version of the framing engine, which would outgrow its callers: updating a frame stores it, with its
// configuration, back on its host; no members are made, moved or deleted.
using RalroRa.ProgressBar;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses;
using RalroRa.Revit.FramingExtensions4D.Classes.Framing.FramingServices;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class FramingUpdater
    {
        private readonly FramingHost _framingHost;

        public FramingUpdater(FramingHost framingHost, TotalFrame frame)
        {
            _framingHost = framingHost;
        }

        /// <summary>
        /// Whether the update was started by applying a configuration to frames.
        /// </summary>
        public bool IsApplyManagerUpdater { get; set; }

        /// <summary>
        /// Shows the framing progress when asked to.
        /// </summary>
        public static void StartProgress(bool show)
        {
            if (show)
            {
                Progress.Show("Framing");
            }
        }

        /// <summary>
        /// Stores the frame on its host in place of the frame with the same id.
        /// </summary>
        public void UpdateFrame(TotalFrame frame)
        {
            var frames = TotalFrameUtils.GetFrames(_framingHost);
            var index = frames.FindIndex(f => f.Id == frame.Id);
            if (index < 0)
            {
                frames.Add(frame);
            }
            else
            {
                frames[index] = frame;
            }
            TotalFrameUtils.SetFrames(_framingHost, frames);
        }
    }
}
