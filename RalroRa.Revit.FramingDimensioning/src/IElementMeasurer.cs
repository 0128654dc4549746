using System.Collections.Generic;

namespace RalroRa.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
	/// <summary>
	/// Измеритель элементов: создаёт размеры элемента.
	/// </summary>
	public interface IElementMeasurer<in T>
	{
		IEnumerable<Autodesk.Revit.DB.Dimension> Measure(T item);
	}
}
