/*
 * Clears the BuildInPlace flag on selected members of a frame. The stud kinds to clear are listed,
 * and the frame's GetBeams resolves them to family instances in the stored document. Each
 * instance's stud info is then read, changed and stored again.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses;
using RalroRa.Revit.FramingExtensions4D.Classes.Mark;
using RalroRa.Revit.FramingExtensions4D.Classes.Services.GetFrameElement;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Framing.Parameters
{
    /// <summary>
    /// Обнуление у Данных конструкций BuildInPlace
    /// </summary>
    public class NulifyBuildInPlaceParameters
    {
        private readonly TotalFrame _frame;
        private readonly Document _doc;

        public NulifyBuildInPlaceParameters(TotalFrame frame, Document doc)
        {
            _frame = frame;
            _doc = doc;
        }

        /// <summary>
        /// Each beam goes through read, modify and write. Only BuildInPlace is changed, so the
        /// other stud info fields are written back with the values GetStudInfo returned.
        /// </summary>
        public void SetBuildInPlaceToFalse()
        {
            foreach (var beam in GetBeamsToNulify())
            {
                var studInfo = StudInfo.GetStudInfo(beam);
                studInfo.BuildInPlace = false;
                StudInfo.SetStudInfo(beam, studInfo);
            }
        }
        
        
        private List<FamilyInstance> GetBeamsToNulify()
        {
            // These are the stud kinds whose BuildInPlace flag is cleared. Members of any kind not
            // listed keep their current flag.
            var studsMarkToNulify = new List<StudType>
            {
                StudType.VerticalStud,
                StudType.RidgeStud,
                StudType.TopCover,
                StudType.BottomPad,
                StudType.TopCrippleStud,
                StudType.TopCrippleRidgeStud,
                StudType.BottomCripleStud,
                StudType.BottomTrimmerStud,
                StudType.TopTrimmerStud
            };

            return _frame.GetBeams(_doc, studsMarkToNulify, null);
        }
    }
}
