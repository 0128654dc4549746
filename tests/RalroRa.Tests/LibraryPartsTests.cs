using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using RalroRa.Geometry;
using RalroRa.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
using RalroRa.GeometryAnalyzer.Models;
using RalroRa.Licensing;
using RalroRa.Revit.ExcelReader.Utils;
using RalroRa.Revit.Extentions.Calculate.Heating;
using RalroRa.Revit.Extentions.Common.Controls.SortMarkClasses.Controllers;
using Xunit;

namespace RalroRa.Tests
{
    public class LibraryPartsTests
    {
        [Fact]
        public void DistributorConfigurationReadsAppSettings()
        {
            var xml = "<configuration><appSettings><add key=\"a\" value=\"1\"/><add key=\"b\" value=\"2\"/></appSettings></configuration>";
            var config = (DistributorConfiguration)new XmlSerializer(typeof(DistributorConfiguration)).Deserialize(new StringReader(xml));
            Assert.Equal(new[] { "a=1", "b=2" }, config.AppSettings.Adds.Select(a => a.Key + "=" + a.Value));
        }

        [Fact]
        public void RecordsGiveTheirTextForms()
        {
            var uiApp = Models.Open("<Element Id=\"7\" Class=\"FamilySymbol\" Name=\"R\" />");
            var symbol = (FamilySymbol)uiApp.ActiveUIDocument.Document.GetElement(new ElementId(7));
            Assert.Equal("symbolId=7;Power=500;Length=1.5", new RadiatorSymbolInfo(symbol, 500, 1.5).ToString());
            var item = new SortMarkViewItem { CurrentMark = "A", NewMark = "B", SortMarkId = "1", LastSortMarkId = "2", CalculatedSortMarkId = "3", LastCalculatedSortMarkId = "4" };
            Assert.Equal("CurrentMark : A, New Mark : B, Sort Mark Id : 1, Last Sort Mark Id : 2, Calculated Index : 3, Last Calculated Index : 4", item.ToString());
        }

        [Fact]
        public void ArgumentIsReadThroughItsInterface()
        {
            IArgument<string> argument = new Argument<string>("x");
            Assert.Equal("x", argument.Value);
        }

        [Fact]
        public void LineComparerRemovesLinesWithTheSameEndPoints()
        {
            var a = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 0, 0));
            var same = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 0, 0));
            var reversed = Line.CreateBound(new XYZ(1, 0, 0), new XYZ(0, 0, 0));
            var distinct = new List<Line> { a, same, reversed }.Distinct(new LineComparer()).ToList();
            Assert.Equal(new[] { a, reversed }, distinct);
        }

        [Fact]
        public void LineComparerHandlesNullAndUnboundLines()
        {
            var comparer = new LineComparer();
            var line = Line.CreateBound(XYZ.Zero, XYZ.BasisX);
            var unbound = Line.CreateUnbound(XYZ.Zero, XYZ.BasisX);
            Assert.True(comparer.Equals(null, null));
            Assert.False(comparer.Equals(line, null));
            Assert.Equal(unbound.GetHashCode(), comparer.GetHashCode(unbound));
        }

        [Fact]
        public void EmptyCutsPrecollectorReturnsItsPresetCuts()
        {
            var cut = new CutInfo();
            var precollector = new CutsPrecollectorEmpty { Cuts = { cut } };
            Assert.Equal(new[] { cut }, precollector.CollectPossibleCuts(null, new List<FaceInfo>()));
        }
    }
}
