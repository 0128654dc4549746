/*
 * Gathers the vertical lines and beams used to place vertical free noggings, taken either from the
 * calculator's own frame or from the main frame it aligns with. The host and frame are fixed at
 * construction and shared by every call.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Framing.Nogging

{
    public class VerticalFreeNoggingCalculator

    {

        private readonly Framing.FramingServices.FramingHost _frameHost;
        private readonly DataClasses.TotalFrame _frame;
        private TwoArrayNoggingsManager _twoArrayManager;


        public VerticalFreeNoggingCalculator(Framing.FramingServices.FramingHost frameHost
            , DataClasses.TotalFrame frame)
        {
            this._frameHost = frameHost;
            this._frame = frame;
        }


        public List<DataClasses.LineBeamAndSegmentUID> GetMainFrameLines(bool isByCurrentFrame)
        {
            List<DataClasses.LineBeamAndSegmentUID> lines = new List<DataClasses.LineBeamAndSegmentUID>();

            // Any exception is caught, so the caller gets an empty list instead of an error.
            try
            {
                DataClasses.TotalFrame frame;
                if(isByCurrentFrame) frame = this._frame;
                else frame = DataClasses.TotalFrameUtils.GetMainFrameForAlignWithMainFrame(this._frameHost, this._frame);
                if (frame != null)
                {
                    // Settings always come from this calculator's frame, even when the lines come
                    // from the main frame; other settings types leave the list empty.
                    var settings = this._frame.VerticalFreeNoggingManager.Settings.Settings as DataClasses.DefaultConfig.VerticalFreeNogingInfo;
                    if (settings != null)
                    {
                        var verticalNogSett = settings.Settings;
                        var dontTakeBuildInPlace = verticalNogSett.OpeningSettings.DontTakeBuildInPlace;
                        // DontTakeBuildInPlace is forced off for this query, and the saved value
                        // is written back afterwards.
                        verticalNogSett.OpeningSettings.DontTakeBuildInPlace = false;
                        lines = DataClasses.TotalFrameUtils.GetVerticalLinesAndBeams(
                            frame, this._frameHost.Document
                            , null, verticalNogSett, true);
                        verticalNogSett.OpeningSettings.DontTakeBuildInPlace = dontTakeBuildInPlace;
                    }
                }
            }
            catch
            {

            }

            return lines;
        }
    }
}
