using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RalroRa.ElementExtentions;
using RalroRa.Geometry;
using RalroRa.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
using RalroRa.GeometryAnalyzer.Models;
using RalroRa.Licensing;
using RalroRa.Revit.ExcelReader.Utils;
using RalroRa.Revit.Extentions.Common.Controls.SortMarkClasses.Controllers;
using RalroRa.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers;
using RalroRa.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using RalroRa.Revit.FramingDimensioning.DataAccess.Repositories;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses.Profile;
using RalroRa.Revit.FramingExtensions4D.Classes.Utils;
using RalroRa.Revit.FramingExtensions4D.Forms;
using RalroRa.Revit.FramingExtensions4D.Forms.MarkupExtensions;
using RalroRa.Revit.FramingExtensions4D.SortMark.BuisnessLogic.QrBarcode;
using RalroRa.Revit.FramingExtensions4D.TrussRT.TrussMemberMark;
using RalroRa.SmartBrowser.Mui;
using RalroRa.Wpf.Styles;

namespace LibraryParts
{
    /// <summary>
    /// Runs each library part once and prints what it returns. Usage: LibraryParts model.xml [qr.png]
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            var config = (DistributorConfiguration)new XmlSerializer(typeof(DistributorConfiguration)).Deserialize(
                new StringReader("<configuration><appSettings><add key=\"Distributor\" value=\"North\" /></appSettings></configuration>"));
            Console.WriteLine($"Licensing: distributor configuration: {string.Join(", ", config.AppSettings.Adds.Select(a => a.Key + "=" + a.Value))}");

            var uiApp = new UIApplication(new Autodesk.Revit.ApplicationServices.Application());
            var doc = uiApp.OpenAndActivateDocument(args[0]).Document;
            var member = doc.GetElement(new ElementId(101));
            var rule = new ElementMeasureRule { DimensionType = (DimensionType)doc.GetElement(new ElementId(3)) };
            var dimension = new SingleElementMeasurerGeneric(new DocumentContainer(uiApp), rule, new DimensionTypesRepository(doc), null).Measure(member).Single();
            Console.WriteLine($"FramingDimensioning: measured element {member.Id}: {dimension.Value} ft in view {dimension.View.Name}");

            Console.WriteLine($"SmartBrowser.Mui: localized string: '{SmartBrowserMui.GetString("labelMissing", "default text")}'");
            Console.WriteLine($"Wpf.Styles: themes: {string.Join(", ", new AvailableThemeResources().ThemesResources.Select(t => t.Key + "=" + t.Value.GetType().Name))}");
            Console.WriteLine($"Revit.Extentions: sort mark: {new SortMarkViewItem { CurrentMark = "W-01", NewMark = "W-02" }}");
            IArgument<int> argument = new Argument<int>(42);
            Console.WriteLine($"ExcelReader.Utils: argument: {argument.Value}");

            var lines = new List<Line> { Line.CreateBound(XYZ.Zero, XYZ.BasisX), Line.CreateBound(XYZ.Zero, XYZ.BasisX), Line.CreateBound(XYZ.Zero, XYZ.BasisY) };
            Console.WriteLine($"Geometry: lines: {lines.Count} -> {lines.Distinct(new LineComparer()).Count()} after de-duplication");
            Console.WriteLine($"GeometryAnalyzer: preset cuts: {new CutsPrecollectorEmpty { Cuts = { new CutInfo() } }.CollectPossibleCuts(null, new List<FaceInfo>()).Count}");

            var roof = new TreeNodesInfoVM(FrameHostType.RoofFrame);
            Console.WriteLine($"FramingExtensions4D: roof tree: {roof.Ct}, Ridge '{roof.Ridge.DisplayName}', preview {roof.GetPreviewImage("WallFraming", RalroRa.Revit.FramingExtensions4D.Classes.Mark.StudType.TopStud)}");
            Console.WriteLine($"FramingExtensions4D: enum caption: {new LocalizedEnum(typeof(TrussMemberType)).GetMultilanguageString(TrussMemberType.DiagonalWeb)}");
            var qrPath = args.Length > 1 ? args[1] : "qr.png";
            using (var qr = new QrImageGenerator(150, 150).GenerateQrCode("TR-1"))
            {
                qr.Save(qrPath, System.Drawing.Imaging.ImageFormat.Png);
                Console.WriteLine($"FramingExtensions4D: QR code of 'TR-1': {qr.Width}x{qr.Height} written to {qrPath}");
            }
            var flat = new ProfileSegment(Line.CreateBound(XYZ.Zero, new XYZ(4, 0, 0)));
            var sloped = new ProfileSegment(Line.CreateBound(new XYZ(4, 0, 0), new XYZ(8, 0, 2)));
            var setter = LeftRightSetterFactory.Create(false, true, XYZ.BasisZ, false, true, true);
            setter.CurrentIsPerpendicularSetNext(flat, sloped);
            setter.NextIsPerpendicularSetCurrent(flat, sloped);
            Console.WriteLine($"FramingExtensions4D: plate ends: {setter.GetType().Name} marks next start end-left={sloped.IsEndLeft}, current end right={flat.IsEndRight}");
        }
    }
}
