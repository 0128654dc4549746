using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RalroRa.Revit.FramingExtensions4D;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses.Profile;
using RalroRa.Revit.FramingExtensions4D.Classes.Framing.Bracing;
using RalroRa.Revit.FramingExtensions4D.Classes.Framing.Bracing.BraceGroups.Modify;
using RalroRa.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using RalroRa.Revit.FramingExtensions4D.Classes.Framing.Host;
using RalroRa.Revit.FramingExtensions4D.Classes.Framing.Nogging;
using RalroRa.Revit.FramingExtensions4D.Classes.Framing.Parameters;
using RalroRa.Revit.FramingExtensions4D.Classes.Framing.Update;
using RalroRa.Revit.FramingExtensions4D.Classes.Framing.Update.Cut.Cutters;
using RalroRa.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Services.Miter;
using RalroRa.Revit.FramingExtensions4D.Classes.Library;
using RalroRa.Revit.FramingExtensions4D.Classes.Mirror;
using RalroRa.Revit.FramingExtensions4D.Classes.Selection;
using RalroRa.Revit.FramingExtensions4D.Classes.Utils;
using RalroRa.Revit.FramingExtensions4D.Classes.WorkShop.ExtendedData;
using RalroRa.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;
using RalroRa.Utilities.SerializationUtils;
using Xunit;

namespace RalroRa.Tests
{
    public class FramingModelTests
    {
        private static readonly string WallModel =
            "<Element Id=\"2\" Class=\"View\" Name=\"Elevation\"><Parameter Name=\"AssemblyTags\" /></Element>" +
            FrameModels.Host(1, "Wall", "OST_Walls", "", ("F1", "System", new[] { 10, 11, 12, 13, 14 }), ("F2", "Virtual", new[] { 15 }))
                .Replace("<Parameter", "<Line X0=\"0\" Y0=\"0\" Z0=\"0\" X1=\"10\" Y1=\"0\" Z1=\"0\" /><Parameter") +
            FrameModels.Member(10, 1, "F1", "VerticalStud", new[] { 3.0, 0, 0, 3, 0, 8 }, buildInPlace: true) +
            FrameModels.Member(11, 1, "F1", "KingStud", new[] { 1.0, 0, 0, 1, 0, 8 }) +
            FrameModels.Member(12, 1, "F1", "BottomStud", new[] { 0.0, 0, 0, 10, 0, 0 }, extra: "") +
            FrameModels.Member(13, 1, "F1", "Brace", new[] { 0.0, 0, 0, 3, 0, 8 }) +
            FrameModels.Member(14, 1, "F1", "NoggingStud", new[] { 1.0, 0, 4, 3, 0, 4 }, buildInPlace: true) +
            FrameModels.Member(15, 1, "F2", "VerticalStud", new[] { 5.0, 0, 0, 5, 0, 8 }) +
            "<Element Id=\"20\" UniqueId=\"uid-20\" Class=\"FamilyInstance\" Category=\"OST_StructuralFraming\" Family=\"M_Stud\" Type=\"C89\" />";

        private static (UIApplication UiApp, Document Doc, TotalFrame Frame) OpenWall()
        {
            var uiApp = Models.Open(WallModel);
            var doc = uiApp.ActiveUIDocument.Document;
            return (uiApp, doc, ExtractFrameRelatedDataFromElement.GetFrameFromStud(doc.GetElement(new ElementId(10)), null));
        }

        private static Element Get(Document doc, int id) => doc.GetElement(new ElementId(id));

        [Fact]
        public void SelectionGivesTheFramedHostsOfTheAskedKind()
        {
            var (uiApp, doc, _) = OpenWall();
            uiApp.ActiveUIDocument.Selection.SetElementIds(new List<ElementId> { new ElementId(11), new ElementId(1), new ElementId(20) });

            var walls = FramedHostObjectSelectionManager.GetFramesFromSelectionByHostType(uiApp, FrameHostType.Wall);

            var wall = Assert.Single(walls);
            Assert.Equal(new[] { "F1", "F2" }, wall.Frames.Select(f => f.Id));
            Assert.Equal(5, wall.Frames[0].AllFrameMembers.Count);
            Assert.Empty(FramedHostObjectSelectionManager.GetFramesFromSelectionByHostType(uiApp, FrameHostType.Floor));
        }

        [Fact]
        public void LeftRightSetterFactoryPicksTheSetterByItsFlags()
        {
            Assert.IsType<EmptyLeftRightSetter>(LeftRightSetterFactory.Create(true, false, XYZ.BasisZ, true, false, true));
            Assert.IsType<EmptyLeftRightSetter>(LeftRightSetterFactory.Create(true, false, XYZ.BasisZ, false, false, false));
            Assert.IsType<StandartLeftRightSetter>(LeftRightSetterFactory.Create(true, false, XYZ.BasisZ, false, false, true));
            Assert.IsType<StandartLeftRightSetter>(LeftRightSetterFactory.Create(true, false, XYZ.BasisZ, true, true, false));
        }

        [Fact]
        public void StandardSetterMarksTheEndsByThePitch()
        {
            var flat = new ProfileSegment(Line.CreateBound(XYZ.Zero, new XYZ(4, 0, 0)));
            var sloped = new ProfileSegment(Line.CreateBound(new XYZ(4, 0, 0), new XYZ(8, 0, 2)));
            var setter = new StandartLeftRightSetter(false, true, XYZ.BasisZ);

            setter.CurrentIsPerpendicularSetNext(flat, sloped);
            setter.CurrentIsPerpendicularSetNext(sloped, flat);
            setter.NextIsPerpendicularSetCurrent(sloped, flat);
            setter.NextIsPerpendicularSetCurrent(flat, sloped);

            Assert.Equal((true, false, true, false), (sloped.IsEndLeft, sloped.IsTConnectionStart, sloped.IsEndRight, sloped.IsTConnectionEnd));
            Assert.Equal((false, true, false, true), (flat.IsEndLeft, flat.IsTConnectionStart, flat.IsEndRight, flat.IsTConnectionEnd));
            Assert.True(new LeftRightManager(0, 1).IsTopOrBottomSegmentSingleOne());
            Assert.False(new LeftRightManager(1, 1).IsTopOrBottomSegmentSingleOne());
        }

        [Fact]
        public void EndLengthenMovesThePlaneAndKeepsSettingsByKey()
        {
            var lengthen = EndLengthen.CreateOrSetToPoint(null, XYZ.Zero, XYZ.BasisZ, 2);
            lengthen.SetSetting("gap", 1);
            lengthen.SetSetting("gap", 3.5);

            Assert.True(lengthen.Plane.Origin.IsAlmostEqualTo(new XYZ(0, 0, 2)));
            Assert.Equal("ExternallyLengthenedByOtherElements", lengthen.LengthenType.ToString());
            Assert.Equal(3.5, (double)Serializer.DeserializeXml(Assert.Single(lengthen.Settings.SerializedSettings).Value, typeof(double), false));
        }

        [Fact]
        public void PickFiltersAcceptFrameMembersOnly()
        {
            var (_, doc, _) = OpenWall();
            var studs = new StudSelectionFilter();
            var braces = new BraceGroupElementSelectionFilter(studs);

            Assert.True(studs.AllowElement(Get(doc, 10)));
            Assert.False(studs.AllowElement(Get(doc, 20)));
            Assert.False(studs.AllowElement(Get(doc, 1)));
            Assert.False(studs.AllowElement(null));
            Assert.True(braces.AllowElement(Get(doc, 13)));
            Assert.False(braces.AllowElement(Get(doc, 10)));
            Assert.False(braces.AllowReference(null, XYZ.Zero));
        }

        [Fact]
        public void CornerBeamsFollowThePickedTypeAlsoAfterXml()
        {
            var (_, doc, _) = OpenWall();
            var info = new BracingPickedPointInfo(new LineBeamAndSegmentUID(null, "F1", (FamilyInstance)Get(doc, 10), default))
            {
                ClosestIntersectingSegment = new LineBeamAndSegmentUID(null, "F1", (FamilyInstance)Get(doc, 12), default),
                PickedSegmentType = BracePickedType.Vertical
            };
            var copy = (BracingPickedPointInfo)Serializer.DeserializeXml(Serializer.SerializeXml(info), typeof(BracingPickedPointInfo), false);

            copy.GetCornerBeams(doc, out var beamV, out var beamH);
            Assert.Equal((10, 12), (beamV.Id.IntegerValue, beamH.Id.IntegerValue));
            copy.PickedSegmentType = BracePickedType.Horizontal;
            copy.GetCornerBeams(doc, out beamV, out beamH);
            Assert.Equal((12, 10), (beamV.Id.IntegerValue, beamH.Id.IntegerValue));
        }

        [Fact]
        public void PartLayerIsTheLayerThePartLiesIn()
        {
            var uiApp = Models.Open(
                "<Element Id=\"3\" Class=\"FloorType\" Name=\"Deck\"><Layer Width=\"0.1\" /><Layer Width=\"0.05\" /></Element>" +
                "<Element Id=\"4\" Class=\"Floor\" Category=\"OST_Floors\" Type=\"Deck\"><Point X=\"0\" Y=\"0\" Z=\"1\" /></Element>" +
                "<Element Id=\"5\" Class=\"Part\" Category=\"OST_Parts\" Host=\"4\"><Point X=\"2\" Y=\"2\" Z=\"1.12\" /></Element>" +
                "<Element Id=\"6\" Class=\"Part\" Category=\"OST_Parts\" Host=\"4\"><Point X=\"2\" Y=\"2\" Z=\"3\" /></Element>");
            var doc = uiApp.ActiveUIDocument.Document;

            Assert.Equal(1, FramingPartUtils.GetPartLayer(new FramingHost(Get(doc, 5))).LayerIndex);
            Assert.Null(FramingPartUtils.GetPartLayer(new FramingHost(Get(doc, 6))));
        }

        [Fact]
        public void MainFrameLinesAreItsVerticalMembersInOrder()
        {
            var (_, doc, frame) = OpenWall();
            var virtualFrame = TotalFrameUtils.GetFrames(frame.FramingHost)[1];

            var byCurrent = new VerticalFreeNoggingCalculator(frame.FramingHost, virtualFrame).GetMainFrameLines(true);
            var byMain = new VerticalFreeNoggingCalculator(frame.FramingHost, virtualFrame).GetMainFrameLines(false);

            Assert.Equal(new[] { "uid-15" }, byCurrent.Select(l => l.SegmentBeamUID));
            Assert.Equal(new[] { "uid-11", "uid-10" }, byMain.Select(l => l.SegmentBeamUID));
        }

        [Fact]
        public void MainFrameLinesFollowAWallAlongYWhateverTheirXNoise()
        {
            var studs = new[] { (Id: 10, Y: 9.0, X: 0.0), (Id: 11, Y: 2.0, X: 1e-9), (Id: 12, Y: 4.0, X: 2e-9), (Id: 13, Y: 6.0, X: 3e-9) };
            var doc = Models.Open(FrameModels.Host(1, "Wall", "OST_Walls", "", ("F1", "System", studs.Select(s => s.Id).ToArray()))
                    .Replace("<Parameter", "<Line X0=\"0\" Y0=\"0\" Z0=\"0\" X1=\"0\" Y1=\"10\" Z1=\"0\" /><Parameter") +
                string.Concat(studs.Select(s => FrameModels.Member(s.Id, 1, "F1", "VerticalStud", new[] { s.X, s.Y, 0, s.X, s.Y, 8 })))).ActiveUIDocument.Document;
            var frame = ExtractFrameRelatedDataFromElement.GetFrameFromStud(Get(doc, 10), null);

            var lines = new VerticalFreeNoggingCalculator(frame.FramingHost, frame).GetMainFrameLines(true);

            Assert.Equal(new[] { "uid-11", "uid-12", "uid-13", "uid-10" }, lines.Select(l => l.SegmentBeamUID));
        }

        [Fact]
        public void BuildInPlaceIsClearedOnTheListedKindsOnly()
        {
            var (_, doc, frame) = OpenWall();

            new NulifyBuildInPlaceParameters(frame, doc).SetBuildInPlaceToFalse();

            Assert.False(StudInfo.GetStudInfo(Get(doc, 10)).BuildInPlace);
            Assert.True(StudInfo.GetStudInfo(Get(doc, 14)).BuildInPlace);
        }

        [Fact]
        public void BeamCuttersAddAndRemoveCuts()
        {
            var (_, doc, frame) = OpenWall();
            var plate = (FamilyInstance)Get(doc, 12);
            var members = frame.AllFrameMembers.Select(m => m.InstanceElement).ToList();

            Assert.True(new CutBeamsWithBeamEndsCutter().Cut(plate, members));
            Assert.True(SolidSolidCutUtils.CutExistsBetweenElements(plate, Get(doc, 10), out var plateCutsStud) && plateCutsStud);
            Assert.False(SolidSolidCutUtils.CutExistsBetweenElements(Get(doc, 14), plate, out _));
            Assert.True(new BeamsUnCuter().Cut(plate, members));
            Assert.False(new BeamsUnCuter().Cut(plate, members));
            Assert.False(SolidSolidCutUtils.CutExistsBetweenElements(Get(doc, 10), plate, out _));
        }

        [Fact]
        public void MirrorFramesMirrorsMembersAcrossTheHostsMiddle()
        {
            var (uiApp, doc, _) = OpenWall();
            uiApp.ActiveUIDocument.Selection.SetElementIds(new List<ElementId> { new ElementId(1) });

            Assert.Equal(Result.Succeeded, MirrorFrames.PromptToMirrorFrame(uiApp.ActiveUIDocument));

            Assert.Equal(7, ((LocationCurve)Get(doc, 10).Location).Curve.GetEndPoint(0).X, 9);
            Assert.Equal(5, ((LocationCurve)Get(doc, 15).Location).Curve.GetEndPoint(0).X, 9);
        }

        [Fact]
        public void ViewTagsArePersistedOnTheViewAndDeleted()
        {
            var (_, doc, _) = OpenWall();
            var view = (View)Get(doc, 2);
            var tags = new ViewTags { TagInstances = { new ViewTagInstance { TagUID = "uid-20" } } };

            Assert.True(tags.Persist(view));
            Assert.False(tags.Persist(view, "Missing"));
            var read = ViewTags.GetViewTags(view);
            read.DeleteTags(doc);

            Assert.Equal(new[] { "uid-20" }, read.TagInstances.Select(t => t.TagUID));
            Assert.Null(Get(doc, 20));
            Assert.Empty(ViewTags.GetViewTags(null).TagInstances);
        }

        [Fact]
        public void AssemblySchemaIsCreatedOnceThenFound()
        {
            var schema = AssemblyPersistence.GetOrCreateSchema();
            Assert.Equal("tools4Revit_SmartAssembliesInfo", schema.SchemaName);
            Assert.Same(schema, AssemblyPersistence.GetOrCreateSchema());
            Assert.Same(schema, AssemblyPersistence.GetSchema());
        }

        [Fact]
        public void ConfigurationFoldersLiveUnderTheUsersApplicationData()
        {
            var appData = UserFolders.ApplicationData;
            try
            {
                GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.FloorFrame;
                FramingConfigurationPathConfigUtils.SetPath(FramingConfigurationPathConfigUtils.GetPathSettingsOld(), null);
                Assert.True(ConfigurationRepositoryPathUtils.CreateDefaultConfigurationFilesLocationUserSettingsPathXml(appData));
                var common = ConfigurationRepositoryPathUtils.GetPathToCommonToolFolderNotChanging();

                Assert.StartsWith(appData, common);
                Assert.Equal(Path.Combine(common, "Framing Configurations", "FloorFrame"), ConfigurationRepositoryPathUtils.GetPathToFramingConfigurations());
                ConfigurationRepositoryPathUtils.DeleteDefaultFramingConfigurationsFolder();
                Assert.False(Directory.Exists(common));
            }
            finally
            {
                GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.WallFrame;
            }
        }

        [Fact]
        public void CatalogListKeepsAtLeastOneRow()
        {
            var items = new CustomItems();
            items.NewCommand.Execute(null);
            items.SelectedItem = items.Items[0];
            Assert.False(items.DeleteCommand.CanExecute(null));

            items.NewCommand.Execute(null);
            Assert.True(items.DeleteCommand.CanExecute(null));
            items.DeleteCommand.Execute(null);

            Assert.Single(items.Items);
            Assert.Null(items.SelectedItem);
            Assert.Equal("", items.Items[0].Item);
        }

        [Fact]
        public void MissingTypeInfoComparesNameFamilyAndUid()
        {
            var type = new CommonTypeInfoBase { TypeName = "C89", TypeFamilyName = "M_Stud", TypeUID = "u1", Width = 1 };
            var missing = new OriginalTypeInfoNotFoundInCurrentProject("M_Stud", "C89", "u1", 2, 3);

            Assert.True(missing.IsEqaulTo(type));
            Assert.False(missing.IsEqaulTo(new CommonTypeInfoBase { TypeName = "C89", TypeFamilyName = "M_Stud", TypeUID = "u2" }));
            Assert.False(missing.IsEqaulTo((CommonTypeInfoBase)null));
        }
    }
}
