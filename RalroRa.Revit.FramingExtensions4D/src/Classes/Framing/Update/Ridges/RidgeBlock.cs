/*
 * Holds a ridge block connection together with the settings that govern it.
 */
using RalroRa.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Framing.Update.Ridges {
	public class RidgeBlock {
		public RidgeBlockSettings BlockSettings { get; set; } = new RidgeBlockSettings();

		public RidgeBlock() {
		}

		/// <summary>
		/// Starts null until assigned, unlike BlockSettings, which gets a default instance.
		/// </summary>
		public CustomConnectionBase Block { get; set; }
	}
}
