using Autodesk.Revit.DB;

namespace RalroRa.Revit.FramingDimensioning.DataAccess.Repositories
{
	/// <summary>
	/// Типы размеров документа.
	/// </summary>
	public class DimensionTypesRepository
	{
		private readonly Document _doc;

		public DimensionTypesRepository(Document doc)
		{
			_doc = doc;
		}

		/// <summary>
		/// Тип размера документа с этим идентификатором; null, если такого нет.
		/// </summary>
		public DimensionType GetDimensionType(ElementId id)
		{
			return _doc.GetElement(id) as DimensionType;
		}
	}
}
