using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB.Structure;
using RalroRa.CommonControls.UI.TreeConfiguration.Classes;
using RalroRa.Revit.FramingExtensions4D;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using RalroRa.Revit.FramingExtensions4D.Classes.Mark;
using RalroRa.Revit.FramingExtensions4D.Classes.WorkShop;
using RalroRa.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags.Enums;
using RalroRa.Revit.FramingExtensions4D.Forms;
using RalroRa.Revit.FramingExtensions4D.Forms.MarkupExtensions;
using RalroRa.Revit.FramingExtensions4D.Forms.RP;
using RalroRa.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using RalroRa.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using RalroRa.Revit.FramingExtensions4D.Forms.SmartDetails.Model.Configurations;
using RalroRa.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using RalroRa.Revit.FramingExtensions4D.SortMark.BuisnessLogic.QrBarcode;
using RalroRa.Revit.FramingExtensions4D.TrussRT.TrussMemberMark;
using RalroRa.Utilities.AppDomainUtils;
using RalroRa.Utilities.SerializationUtils;
using RalroRa.Wpf.Extensions.EventsHandlers.WeakAction;
using RalroRa.Wpf.Extensions.ObservableCollections;
using Xunit;
using static RalroRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;

namespace RalroRa.Tests
{
    public class FramingFormsTests
    {
        private static T WithHost<T>(FrameHostType hostType, Func<T> build)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = hostType;
            try
            {
                return build();
            }
            finally
            {
                GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.WallFrame;
            }
        }

        [Fact]
        public void TreeLayoutsFollowHostAndMaterial()
        {
            var wall = new TreeNodesInfoVM(FrameHostType.WallFrame);
            var roof = WithHost(FrameHostType.RoofFrame, () => new TreeNodesInfoVM(FrameHostType.RoofFrame));
            var steelFloor = new TreeNodesInfoVM(FrameHostType.FloorFrame, StructuralMaterialType.Steel);

            Assert.Equal(("Wall Framing", "Common Settings", true), (wall.WallFraming.DisplayName, wall.CommonSettings.DisplayName, wall.LConnection.IsVisible));
            Assert.Equal((ConfigurationType.Wood, "Stud, Top and Bottom Plate (Roof)", "Ridge Stud (Floor)", false),
                (roof.Ct, roof.WallFraming.DisplayName, roof.Ridge.DisplayName, roof.LConnection.IsVisible));
            Assert.EndsWith("Tree\\RoofFrame\\Noging.png", roof.Nogging.ResourceImage);
            Assert.Equal(("Bridging", "Bridging", "FloorWallFrame"), (steelFloor.Nogging.PreviewResourceImage, steelFloor.Nogging2.PreviewResourceImage, steelFloor.CommonSettings.PreviewResourceImage));
            Assert.EndsWith("Tree\\FloorFrame\\ContinuousNoging.png", steelFloor.Nogging2.ResourceImage);
        }

        [Fact]
        public void PreviewImagesArePrefixedByConfigurationType()
        {
            var tree = new TreeNodesInfoVM(FrameHostType.FloorFrame);
            string Preview(ConfigurationType ct, string tag, StudType studType)
            {
                tree.Ct = ct;
                return tree.GetPreviewImage(tag, studType);
            }

            Assert.Equal("BattenDoorFraming_King_Studs", Preview(ConfigurationType.Batting, "DoorFraming", StudType.KingStud));
            Assert.Equal("FloorWallFraming_Top_Plate", Preview(ConfigurationType.Wood, "WallFraming", StudType.TopStud));
            Assert.Equal("LogWindowFraming_Sill", Preview(ConfigurationType.Siding, "OpeningFraming", StudType.SillStud));
            Assert.Equal("LogOpeningFrame", Preview(ConfigurationType.WoodLog, "Ridge", StudType.KingStud));
            Assert.Equal("FloorOpeningFrame", Preview(ConfigurationType.Wood, "WindowFraming", StudType.VerticalStud));
            Assert.Equal("VerticalSidingNogging2", Preview(ConfigurationType.VerticalSiding, "Nogging2", StudType.NoggingStud));
            Assert.Equal("WallFraming_Bottom_Plate_Cut", Preview(ConfigurationType.System, "Bottom_Plate_Cut", StudType.BottomStud));
        }

        [Fact]
        public void TabNamesComeFromStudTypesWithNoggingSuffixes()
        {
            var nested = new NoggingInfoVM { StudsType = StudType.NoggingStud, Index = 2 };
            var tab = new NameIRuleParameterProviderExtended
            {
                TAG = "Nogging",
                RuleParamProvider =
                {
                    new NoggingInfoVM { StudsType = StudType.NoggingStud, Index = 1 },
                    new NoggingBlockVm { StudsType = StudType.NoggingStud, Index = 2 },
                    new RuleParameterExtendedProvider { TAG = "CustomDisplayName", DisplayName = "kept" },
                    new RuleParameterExtendedProvider { StudsType = StudType.INVALID, GroupName = "Group" },
                    new DoubleTabOpeningRuleParameterProviderBase
                    {
                        StudsType = StudType.KingStud,
                        RuleParameters = { new RuleParameterExtended { ValueObject = new ObservableCollectionEx<IRuleParameterExtendedProvider> { nested } } }
                    }
                }
            };

            new TreeNodesInfoVM().SetTabNames(new ObservableCollectionEx<NameIRuleParameterProviderExtended> { tab }, StructuralMaterialType.Wood);
            var names = tab.RuleParamProvider.Select(p => p.DisplayName).ToList();
            new TreeNodesInfoVM().SetTabNames(new ObservableCollectionEx<NameIRuleParameterProviderExtended> { tab }, StructuralMaterialType.Steel);

            Assert.Equal(new[] { "Nogging Stud II", "Nogging Stud 3", "kept", "Group", "King Stud" }, names);
            Assert.Equal("Bridging III", nested.DisplayName);
        }

        [Fact]
        public void SetToCopiesNodesAndKeepsVisibilityWhenTheWholeTreeIsOpen()
        {
            var tree = WithHost(FrameHostType.FloorFrame, () => new TreeNodesInfoVM(FrameHostType.FloorFrame));
            var door = new NameIRuleParameterProviderExtended { TAG = "DoorFraming", IsVisible = true };
            var ridge = new NameIRuleParameterProviderExtended { TAG = "Ridge", IsVisible = false };

            tree.SetTo(new ObservableCollectionEx<NameIRuleParameterProviderExtended> { door });
            GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
            ConfigAppDomain.SetComponentName("Concrete Framing");
            try
            {
                tree.SetTo(new ObservableCollectionEx<NameIRuleParameterProviderExtended> { ridge });
                Assert.True(TreeNodesInfoVM.IsConcreteVisible());
                GLOBAL_SETTINGS.OPEN_ALL_TREE = false;
                Assert.False(TreeNodesInfoVM.IsConcreteVisible());
            }
            finally
            {
                GLOBAL_SETTINGS.OPEN_ALL_TREE = false;
                ConfigAppDomain.SetComponentName("");
            }

            Assert.Equal(("Door Framing", false), (door.Name, door.IsVisible));
            Assert.EndsWith("FloorFrame\\Door_Framing.png", door.ImageResourceName);
            Assert.Equal(("Ridge Stud (Floor)", false), (ridge.Name, ridge.IsVisible));
        }

        [Fact]
        public void SmartAssembliesTabPicturesFollowTheSettings()
        {
            var settings = new SmartAssembliesSettingsVM();
            var window = new SmartAssembliesTreeWindowVM(settings);
            TreeViewTabProviderBase Tab(string tag) => window.TreeNodes.SelectMany(n => n.TabsProvider).Cast<TreeViewTabProviderBase>().Single(t => t.TAG == tag);

            var notes = settings.DimesnionPrioritys.NotePositioningSettings;
            notes.NoteUnderlineLeft = true;
            notes.JoinDimensionCorners = true;
            var withoutUnderlines = Tab("NotesPositioning").TabInnerImage;
            notes.PutNoteUnderlines = true;
            notes.NoteUnderlineTop = true;
            settings.DimesnionPrioritys.Priority.Single(p => p.Item == DimensionableItemType.Rebar).IsSelected = true;
            settings.DimesnionPrioritys.Priority.Single(p => p.Item == DimensionableItemType.Openings).IsSelected = true;
            settings.MainElementPriorities.Priorities[2].IsSelected = true;
            settings.MainElementPriorities.Priorities[0].IsSelected = true;
            settings.CutIsOpeningIfBiggerThen = 4;

            Assert.Equal(new[] { "Main Element Geometry", "Smart Dimensions", "Dimensioning Priority & Notes", "Note Positioning" }, window.TreeNodes.Select(n => n.DisplayName));
            Assert.EndsWith("\\NotePositioningC.png", withoutUnderlines);
            Assert.EndsWith("\\NotePositioningTLC.png", Tab("NotesPositioning").TabInnerImage);
            Assert.EndsWith("\\DimensionPrioritySideOO.png", Tab("DimensioningPriority").TabOutterImage);
            Assert.EndsWith("\\CommonDimensioningFB.png", Tab("CommonDimensioningInView").TabInnerImage);
            Assert.EndsWith("\\OpeningsDC.png", Tab("Openings").TabInnerImage);
            settings.CutIsOpeningIfBiggerThen = 5;
            Assert.EndsWith("\\OpeningsDO.png", Tab("Openings").TabInnerImage);
            Assert.Equal("Smart Dimensions", Tab("SmartDimensioningTabTemplate").DisplayName);
        }

        [Fact]
        public void EnumCaptionsComeFromBothAttributeKinds()
        {
            Assert.Equal("left", new LocalizedEnum(typeof(TagginRulePositionHorizontal)).GetMultilanguageString(TagginRulePositionHorizontal.Left));
            Assert.Equal("Top Center", new LocalizedEnum(typeof(SheetViewAlignmentPosition)).GetMultilanguageString(SheetViewAlignmentPosition.TopCenter));
            Assert.Equal("Top Chord", new LocalizedEnum(typeof(TrussMemberType)).GetMultilanguageString(TrussMemberType.TopChord));
            Assert.Equal("", new LocalizedEnum(typeof(TrussMemberType)).GetMultilanguageString(null));
        }

        [Fact]
        public void QrCodeDecodesBackToItsText()
        {
            using (var bitmap = new QrImageGenerator(120, 120).GenerateQrCode("W-01/42"))
            {
                Assert.Equal((120, 120), (bitmap.Width, bitmap.Height));
                Assert.Equal("W-01/42", new ZXing.BarcodeReader().Decode(bitmap).Text);
            }
        }

        [Fact]
        public void GroupsAreSyncedOnceAndTabPicturesAreLocalized()
        {
            Assert.NotNull(UserFolders.ApplicationData);
            var syncer = new ConfigurationGroupSyncer(SmartDetailsConfigurationType.PointEndFaces);
            syncer.SyncAvailableGroups(new ConfigurationGroup { Groups = { new ConfigurationGroupItem { ConfigurationName = "A" } } });
            syncer.SyncAvailableGroups(new ConfigurationGroup { Groups = { new ConfigurationGroupItem { ConfigurationName = "A" }, new ConfigurationGroupItem { ConfigurationName = "B" } } });
            syncer.SyncAvailableGroups(null);

            Assert.Equal(new[] { "A", "B" }, ConfigurationsGroupRepository.GetRepository(SmartDetailsConfigurationType.PointEndFaces).Get().Select(g => g.ConfigurationName));
            Assert.Empty(ConfigurationsGroupRepository.GetRepository(SmartDetailsConfigurationType.PointSideFaces).Get());

            var add = new WeakAction<TreeViewTabProviderWithAddRemove>(_ => { });
            var can = new WeakFunc<bool>(() => true);
            Assert.EndsWith("\\Tabs\\PointEndFacesTree_Tab1_2D_X.png", new PointEndFacesTab(add, add, can, can).TabInnerImage);
            Ac.Mui.Localization.Language = "de";
            try
            {
                Assert.EndsWith("\\Tabs\\PointSideFacesTree_Tab1_2D_X_de.png", new PointSideFacesTab(add, add, can, can).TabInnerImage);
            }
            finally
            {
                Ac.Mui.Localization.Language = "en";
            }
        }

        [Fact]
        public void RecordsNotifyAndSerializeAsTheirMembersSay()
        {
            var rule = new RuleParameterExtendedWithCommand { CommandCaption = "Pick" };
            var changes = new List<string>();
            rule.PropertyChanged += (s, e) => changes.Add(e.PropertyName);
            rule.CommandCaption = "Pick";
            var numbers = new SerializableDictionary<string, int> { ["W"] = 3, ["F"] = 7 };
            var read = (SerializableDictionary<string, int>)Serializer.DeserializeXml(Serializer.SerializeXml(numbers), typeof(SerializableDictionary<string, int>), false);

            Assert.Equal(new[] { "CommandCaption" }, changes);
            Assert.Equal(new[] { "W=3", "F=7" }, read.Select(e => e.Key + "=" + e.Value));
        }
    }
}
