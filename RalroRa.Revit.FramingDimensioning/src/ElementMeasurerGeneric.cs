// Plain version of the suite's dimensioning engine, which would outgrow its callers: it dimensions the element's
// location line in the view with the dimensioner's dimension type and returns the dimensions it created.
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RalroRa.Common.ValueProviders.Interfaces;
using RalroRa.Revit.FramingDimensioning.BusinessLogic.Model.Rule;

namespace RalroRa.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
	/// <summary>
	/// Обмер элементов в виде.
	/// </summary>
	public class ElementMeasurerGeneric
	{
		private readonly UIDocument _uiDoc;
		private readonly IProvider<View> _viewProvider;

		/// <summary>
		/// Обмер в активном виде документа.
		/// </summary>
		public ElementMeasurerGeneric(UIDocument uiDoc)
		{
			_uiDoc = uiDoc;
		}

		/// <summary>
		/// Обмер в виде, который даёт провайдер.
		/// </summary>
		public ElementMeasurerGeneric(UIDocument uiDoc, IProvider<View> viewProvider) : this(uiDoc)
		{
			_viewProvider = viewProvider;
		}

		/// <summary>
		/// Создатель размеров.
		/// </summary>
		public ElementDimensioner Dimensioner { get; } = new ElementDimensioner();

		/// <summary>
		/// Размеры линии расположения элемента в виде (null: вид провайдера, иначе активный вид).
		/// </summary>
		public IList<Dimension> MeasureElement(Element element, ElementMeasureRule rule, View view)
		{
			var dimensions = new List<Dimension>();
			view = view ?? _viewProvider?.Get() ?? _uiDoc.ActiveView;
			if ((element.Location as LocationCurve)?.Curve is Line line)
			{
				var references = new ReferenceArray();
				references.Append(new Reference(element));
				references.Append(new Reference(element));
				dimensions.Add(_uiDoc.Document.Create.NewDimension(view, line, references, Dimensioner.DimensionType));
			}
			return dimensions;
		}
	}

	/// <summary>
	/// Создатель размеров: тип создаваемых размеров.
	/// </summary>
	public class ElementDimensioner
	{
		public DimensionType DimensionType { get; set; }
	}
}
