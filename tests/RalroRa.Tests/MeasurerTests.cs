using System.Linq;
using Autodesk.Revit.DB;
using RalroRa.ElementExtentions;
using RalroRa.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers;
using RalroRa.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using RalroRa.Revit.FramingDimensioning.DataAccess.Repositories;
using Xunit;

namespace RalroRa.Tests
{
    public class MeasurerTests
    {
        private const string Model =
            "<Element Id=\"1\" Class=\"View\" Name=\"Level 1\" />" +
            "<Element Id=\"2\" Class=\"View\" Name=\"Section\" />" +
            "<Element Id=\"3\" Class=\"DimensionType\" Name=\"Linear\" />" +
            "<Element Id=\"10\" Class=\"FamilyInstance\" Category=\"OST_StructuralFraming\" Family=\"M_Stud\" Type=\"C89\">" +
            "<Line X0=\"0\" Y0=\"0\" Z0=\"0\" X1=\"0\" Y1=\"0\" Z1=\"8\" /></Element>";

        [Fact]
        public void MeasuresTheElementWithTheRulesDimensionType()
        {
            var uiApp = Models.Open(Model);
            var doc = uiApp.ActiveUIDocument.Document;
            var section = (View)doc.GetElement(new ElementId(2));
            var rule = new ElementMeasureRule { DimensionType = (DimensionType)doc.GetElement(new ElementId(3)) };
            var measurer = new SingleElementMeasurerGeneric(new DocumentContainer(uiApp), rule, new DimensionTypesRepository(doc), section);

            var dimension = Assert.Single(measurer.Measure(doc.GetElement(new ElementId(10))));
            Assert.Equal(8, dimension.Value);
            Assert.Same(section, dimension.View);
            Assert.Equal("Linear", dimension.DimensionType.Name);
        }

        [Fact]
        public void MeasuresInTheActiveViewWithoutViewAndNothingWithoutElement()
        {
            var uiApp = Models.Open(Model);
            var doc = uiApp.ActiveUIDocument.Document;
            var rule = new ElementMeasureRule { DimensionType = (DimensionType)doc.GetElement(new ElementId(3)) };
            var measurer = new SingleElementMeasurerGeneric(new DocumentContainer(uiApp), rule, new DimensionTypesRepository(doc), null);

            Assert.Equal("Level 1", measurer.Measure(doc.GetElement(new ElementId(10))).Single().View.Name);
            Assert.Null(measurer.Measure(null));
        }
    }
}
