/*
 * Pairs a middle-stud block's connection with its settings. Settings start as a fresh instance,
 * while the connection stays null until a caller assigns it.
 */
using RalroRa.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;
using Autodesk.Revit.DB;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Framing.Update.Ridges.MiddleStudRidge
{
    public class MiddleStudBlock
    {
        public MiddleStudBlockSettings BlockSettings { get; set; } = new MiddleStudBlockSettings();

        public MiddleStudBlock()
        {

        }

        public CustomConnectionBase Block { get; set; }
    }

    public class MiddleStudBlockSettings
    {
        /// <summary>
        /// Declares no members, so every instance carries the same, empty state.
        /// </summary>
        public MiddleStudBlockSettings()
        { }
    }
}
