/*
 * Option flags for ridge blocks; both flags default to true on construction.
 */
namespace RalroRa.Revit.FramingExtensions4D.Classes.Framing.Update.Ridges {
	public class RidgeBlockSettings {
		public bool RotateFacingOfStudToOutsideOfFrame { get; set; } = true;

		public bool AllowOnlyOneHighestRidge { get; set; } = true;

		public RidgeBlockSettings() {
		}
	}
}
