using Autodesk.Revit.DB;

namespace RalroRa.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
	/// <summary>
	/// Правило обмера элемента.
	/// </summary>
	public class ElementMeasureRule
	{
		/// <summary>
		/// Тип размера, которым обмеряется элемент.
		/// </summary>
		public DimensionType DimensionType { get; set; }
	}
}
