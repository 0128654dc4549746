/*
 * Represents one end of a framing member as a Revit plane, plus how that end's lengthening is
 * determined; either constructor can build the plane. Optional key-value settings are created only
 * when the first one is set.
 */
using System.Windows.Controls;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses.FramingJoins;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses.Opening;
using Autodesk.Revit.DB;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Services.Miter
{
    public class EndLengthen
    {
        public EndLengthenType LengthenType;
        public readonly Plane Plane;

        public AdditionalSerializableSettingsBase Settings { get; set; }

        public EndLengthen(Plane plane, EndLengthenType lengthenType = EndLengthenType.AutoCalculatedFromProfile)
        {
            this.Plane = plane;
            this.LengthenType = lengthenType;
        }

        public EndLengthen(XYZ normal, XYZ origin, EndLengthenType lengthenType = EndLengthenType.AutoCalculatedFromProfile)
        {
            Plane = Plane.CreateByNormalAndOrigin(normal, origin);
            this.LengthenType = lengthenType;
        }


        /// <summary>
        /// Builds a new instance whose plane origin is moved along the normal, e.g. origin (0,0,0),
        /// normal (1,0,0), distance 2 gives (2,0,0); a non-unit normal scales that offset.
        /// </summary>
        public static EndLengthen CreateOrSetToPoint(EndLengthen endLengthen, XYZ origin, XYZ normal, double distance)
        {
            return new EndLengthen(normal, origin + normal * distance, EndLengthenType.ExternallyLengthenedByOtherElements);
        }

        public void SetSetting<T>(string key, T value)
        {
            // Created on first use, so Settings stays null until a value is set.
            if (Settings == null)
                Settings = new AdditionalSerializableSettingsBase();

            Settings.SetSerializedSetting<T>(key, value);
        }

    }
}
