/*
 * Holds the component identifier used by package and component lookups.
 */
namespace RalroRa.CncMetalExporter
{
	internal class CurrentComponentId
	{
		public static string Id = "5C1B77CB-40D5-4D46-B4D6-8FF936814D65";
	}
}
