using Autodesk.Revit.DB;
using RalroRa.Common.ValueProviders.Implementations;
using RalroRa.ElementExtentions;
using System.Collections.Generic;
using RalroRa.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using RalroRa.Revit.FramingDimensioning.DataAccess.Repositories;

namespace RalroRa.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
	/// <summary>
	/// Класс, предназначенный для выполнения обмера одного выбранного элемента.
	/// </summary>
	public class SingleElementMeasurerGeneric : IElementMeasurer<Element>
	{
		/// <summary>
		/// Обертка активного и связанных документов.
		/// </summary>
		private DocumentContainer _docH;

		/// <summary>
		/// Правило обмера элемента.
		/// </summary>
		private ElementMeasureRule _measurementRule;

		/// <summary>
		/// Провайдер типов размеров.
		/// </summary>
		private DimensionTypesRepository _dimensionTypeProvider;

		/// <summary>
		/// Текущий вид.
		/// </summary>
		private View _view;

		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="SingleElementMeasurerGeneric"/>.
		/// </summary>
		public SingleElementMeasurerGeneric(DocumentContainer docH, ElementMeasureRule rule,
			DimensionTypesRepository dimensionTypeProvider, View view)
		{
			_docH = docH;
			_measurementRule = rule;
			_dimensionTypeProvider = dimensionTypeProvider;
			_view = view;
		}

		/// <summary>
		/// Выполняет обмер выбранного элемента.
		/// </summary>
		/// <param name="item">Обмериваемый элемент.</param>
		public IEnumerable<Autodesk.Revit.DB.Dimension> Measure(Element item)
		{
			IList<Autodesk.Revit.DB.Dimension> dimensions = null;

			if (item != null)
			{
				ElementMeasurerGeneric measurer = null;

				if (_view != null)
				{
					measurer = new ElementMeasurerGeneric(_docH.UiDoc, new QuickProvider<View>(_view));
				}
				else
				{
					measurer = new ElementMeasurerGeneric(_docH.UiDoc);
				}

				measurer.Dimensioner.DimensionType = _dimensionTypeProvider.GetDimensionType(_measurementRule.DimensionType.Id);

				dimensions = measurer.MeasureElement(item, _measurementRule, _view);
			}

			return dimensions;
		}
	}
}
