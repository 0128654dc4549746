/*
 * Builds display settings for the nodes of a framing settings tree and applies them to tab view
 * models. Each node gets a caption, a pack URI icon, a preview image name and a visibility flag.
 * The host constructor swaps in the floor or roof set from GetFloorInfo or GetRoofInfo.
 * GetSidingInfo stacks overrides on GetLogInfo, and GetVerticalSidingInfo and GetBattenInfo stack
 * theirs on GetSidingInfo. SetTo pushes captions, icons and visibility onto tabs matched by TAG,
 * SetTabNames renames rule parameter entries, and GetPreviewImage maps a tag and stud type to a
 * preview name from Ct and Ft. Visibility reads GLOBAL_STATE and GLOBAL_SETTINGS.OPEN_ALL_TREE.
 */
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using RalroRa.Revit.FramingExtensions4D.Classes.Mark;
using RalroRa.Revit.FramingExtensions4D.Classes.Utils;
using RalroRa.Wpf.Extensions.ObservableCollections;
using System.Linq;
using static RalroRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;

namespace RalroRa.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Holds one TreeNodeInfoVM per settings tree node, plus the host type and configuration the
    /// nodes were built for. Every instance creates its own twenty node objects through the field
    /// initializers. SetTo(TreeNodesInfoVM) hands those same objects to another instance by
    /// reference, so after a copy both instances point at one set of nodes and a change made
    /// through either shows in both. The factories rely on this: they build a set on a scratch
    /// instance and transplant it.
    /// </summary>
    public class TreeNodesInfoVM
    {
        /// <summary>
        /// Host type the node set was built for; GetPreviewImage reads it only when Ct is Wood. The
        /// parameterless constructor leaves it at FloorFrame. An instance made that way whose Ct is
        /// then set to Wood therefore takes the "Floor" preview prefix, even though its captions
        /// and icons are the wall defaults.
        /// </summary>
        FrameHostType _ft = FrameHostType.FloorFrame;
        /// <summary>
        /// Configuration the set was built for. It gets no initializer, so it holds the enum's
        /// default until a factory or SetTo assigns it; the WallFrame path of the host constructor
        /// never assigns it. GetPreviewImage and SetTabNames read it to choose prefixes and tab
        /// names.
        /// </summary>
        private ConfigurationType ct;
        public FrameHostType Ft { get => _ft; set => _ft = value; }
        public ConfigurationType Ct { get => ct; set => ct = value; }

        /// <summary>
        /// The caption is looked up through FramingLocalizationUtils each time an instance is
        /// created, so captions follow the localization state at construction time, not at display
        /// time. The icon is a WPF pack URI into this assembly's Tree images, which the factories
        /// replace with host or configuration specific folders. The last two strings are passed
        /// positionally to TreeNodeInfoVM.
        /// </summary>
        TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionCommonSettings", ""),
                                                            "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png",
                                                            "CommonSettings",
                                                            "WallFrame");
        public TreeNodeInfoVM CommonSettings { get => _commonSettings; set => _commonSettings = value; }

        /// <summary>
        /// This literal caption never reaches the tree, because the parameterless constructor,
        /// which every path runs, overwrites WallFraming.DisplayName.
        /// </summary>
        TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM ("Wall Framing",
                                                            "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png",
                                                            "WallFraming",
                                                            "OpeningFrame");

        public TreeNodeInfoVM WallFraming { get => _wallFraming; set => _wallFraming = value; }

        TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionWindowFraming", ""),
                                                           "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Window_Framing.png",
                                                           "WindowFraming",
                                                           "OpeningFrame");
        public TreeNodeInfoVM WindowFraming { get => _windowFraming; set => _windowFraming = value; }

        TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionDoorFraming", ""),
                                                         "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Door_Framing.png",
                                                         "DoorFraming",
                                                         "DoorFraming");
        public TreeNodeInfoVM DoorFraming { get => _doorFraming; set => _doorFraming = value; }

        TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionOpeningFraming", ""),
                                                            "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Opening_Framing.png",
                                                            "OpeningFraming",
                                                            "OpeningFrame");
        public TreeNodeInfoVM OpeningFraming { get => _openingFraming; set => _openingFraming = value; }

        TreeNodeInfoVM _lConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionLConnection", ""),
                                                         "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\L_Connections.png",
                                                         "LConnection",
                                                         "OpeningFrame");
        public TreeNodeInfoVM LConnection { get => _lConnection; set => _lConnection = value; }

        TreeNodeInfoVM _tConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionTConnection", ""),
                                                         "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\T_Connections.png",
                                                         "TConnection",
                                                         "OpeningFrame");
        public TreeNodeInfoVM TConnection { get => _tConnection; set => _tConnection = value; }

        /// <summary>
        /// The caption key used here differs from the one the parameterless constructor assigns
        /// afterwards, so FConnection ends up with the "globalCaptionFConnection" text unless a
        /// factory changes it.
        /// </summary>
        TreeNodeInfoVM _fConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection", ""),
                                                         "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Free_End_Connection.png",
                                                         "FConnection",
                                                         "OpeningFrame");
        public TreeNodeInfoVM FConnection { get => _fConnection; set => _fConnection = value; }

        TreeNodeInfoVM _vConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", ""),
                                                         "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\V_Connections.png",
                                                         "VConnection",
                                                         "OpeningFrame");
        public TreeNodeInfoVM VConnection { get => _vConnection; set => _vConnection = value; }

        TreeNodeInfoVM _ridge = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionRidgeStud", ""),
                                                   "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Ridge.png",
                                                   "Ridge",
                                                   "OpeningFrame");
        public TreeNodeInfoVM Ridge { get => _ridge; set => _ridge = value; }

        TreeNodeInfoVM _nogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging1", ""),
                                                     "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png",
                                                     "Nogging",
                                                     "Nogging");
        public TreeNodeInfoVM Nogging { get => _nogging; set => _nogging = value; }

       
        /// <summary>
        /// Nogging2 starts with the same icon as Nogging. The host constructor later sets its
        /// preview name unconditionally and, for non-wall hosts, moves its icon to the host
        /// folder's ContinuousNoging image.
        /// </summary>
        TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging2", ""),
                                                      "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png",
                                                      "Nogging",
                                                      "Bridging");
        public TreeNodeInfoVM Nogging2 { get => _nogging2; set => _nogging2 = value; }

        TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", ""),
                                                             "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\SecondaryNoging.png",
                                                             "Nogging",
                                                             "SecondaryNoggingNotAlternating");
        public TreeNodeInfoVM VerticalNogging { get => _verticalNogging; set => _verticalNogging = value; }

        TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabHorizontalServiceHoles", ""),
                                                     "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\CutOpenings.png",
                                                     "Nogging",
                                                     "HorizontalServiceHoles");
        public TreeNodeInfoVM CutOpenings { get => _cutOpenings; set => _cutOpenings = value; }

        TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements", ""),
                                                             "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddHor.png",
                                                             "Nogging",
                                                             "AddHorElement");
        public TreeNodeInfoVM HorAdditionalElements { get => _horAdditionalElements; set => _horAdditionalElements = value; }

        TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabVerticalServiceHoles", ""),
                                                             "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png",
                                                             "Nogging",
                                                             "AddVerHoles");
        public TreeNodeInfoVM VertHolesElements { get => _vertHolesElements; set => _vertHolesElements = value; }

        TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnStud", ""),
                                                                   "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png",
                                                                   "Nogging",
                                                                   "AddDetailsonHorizontal");
        public TreeNodeInfoVM DetailsOnStud { get => _detailsOnStud; set => _detailsOnStud = value; }

        TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnHorizontal", ""),
                                                     "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\DetailsOnHorizontal.png",
                                                     "Nogging",
                                                     "AddDetailsonHorizontal");
        public TreeNodeInfoVM DetailsOnHorElements { get => _detailsOnHorElements; set => _detailsOnHorElements = value; }


        TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", ""),
                                                            "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddVer.png",
                                                            "Nogging",
                                                            "AddVerElement");
        public TreeNodeInfoVM VerAdditionalElements { get => _verAdditionalElements; set => _verAdditionalElements = value; }

        TreeNodeInfoVM _brace = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionBracing", ""),
                                                   "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bracing.png",
                                                   "Brace",
                                                   "Bracing");
        public TreeNodeInfoVM Brace { get => _brace; set => _brace = value; }


        /// <summary>
        /// Wall defaults: the field initializers run first, then captions that depend on global
        /// state are fixed. Every other constructor and factory passes through here. GetFloorInfo
        /// and GetRoofInfo create their instances with this constructor, so a call from here into
        /// either of them would recurse without end.
        /// </summary>
        public TreeNodesInfoVM()
        {
            // The caption is the host string from GLOBAL_STATE, a space, and the localized framing
            // caption. For roofs the next lines replace it with a single roof specific caption.
            _wallFraming.DisplayName = GLOBAL_STATE.GetFrameHostString() + " " + FramingLocalizationUtils.GetString("globalCaptionFraming", "");
            if (GLOBAL_STATE.IsRoof())
            {
                _wallFraming.DisplayName = FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof", "");
            }
            // These lines run after the field initializers, so they decide the final connection
            // captions for every instance. Factories that do not touch these four nodes keep these
            // values.
            LConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionLConnection", "");
            TConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionTConnection", "");
            VConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", "");
            FConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionFConnection", "");
        }

        /// <summary>
        /// Builds a set for a host type and a structural material. For non-wall hosts, all twenty
        /// nodes, Ft and Ct are replaced with the floor or roof set; the material and host then
        /// adjust the two nogging nodes. The material defaults to Wood, so callers that pass only a
        /// host get the wood images.
        /// </summary>
        public TreeNodesInfoVM(FrameHostType ft, Autodesk.Revit.DB.Structure.StructuralMaterialType mt = Autodesk.Revit.DB.Structure.StructuralMaterialType.Wood) : this()
        {
            this.Ft = ft;
            // For WallFrame nothing is swapped and Ct keeps its default value, so the wall
            // defaults from the parameterless constructor stay in place.
            if (ft != FrameHostType.WallFrame)
            {
                if (ft == FrameHostType.RoofFrame)
                {
                    // SetTo overwrites Ft with RoofFrame and Ct with Wood, and replaces every node
                    // field with the roof instance's objects. The Ft assignment above therefore
                    // only survives for wall hosts.
                    GetRoofInfo().SetTo(this);
                }
                else
                {
                    // Every host type that is neither WallFrame nor RoofFrame lands here. The
                    // floor set is used and SetTo changes Ft to FloorFrame even if another host
                    // value was passed in, while the nogging icon folder below still comes from
                    // the argument.
                    GetFloorInfo().SetTo(this);
                }
            }
            // For steel, both nogging nodes switch to the Bridging icon and TAG "Nogging", and
            // Nogging gets the "Bridging" preview. This runs after the floor or roof swap, so it
            // edits the swapped-in objects. For non-wall hosts the icons set here are overwritten
            // again just below, leaving only the TAG and preview from this block.
            if (mt == Autodesk.Revit.DB.Structure.StructuralMaterialType.Steel)
            {
                _nogging.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging.TAG = "Nogging";
                _nogging.PreviewResourceImage = "Bridging";
                
                _nogging2.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging2.TAG = "Nogging";
            }
            // Runs for every material and host. It therefore also replaces the prefixed preview
            // name that GetFloorInfo or GetRoofInfo built for Nogging2 with the plain "Bridging".
            _nogging2.PreviewResourceImage = "Bridging";
            if (ft != FrameHostType.WallFrame)
            {
                // The folder is the enum member's name, so RoofFrame gives
                // Tree\RoofFrame\Noging.png and FloorFrame gives Tree\FloorFrame\Noging.png. These
                // match the folders GetFloorInfo and GetRoofInfo use for the other icons.
                string hostFolder = ft.ToString();
                _nogging.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostFolder +  "\\Noging.png";

                _nogging2.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostFolder + "\\ContinuousNoging.png";
            }
        }

        /// <summary>
        /// Copies Ct, Ft and all twenty node references onto TreeInfo. The node objects are shared,
        /// not duplicated, so later edits through either instance affect both. A null target is
        /// ignored.
        /// </summary>
        public void SetTo(TreeNodesInfoVM TreeInfo)
        {
            if (TreeInfo != null)
            {
                TreeInfo.Ct = Ct;
                TreeInfo.Ft = Ft;
                TreeInfo.CommonSettings = CommonSettings;
                TreeInfo.WallFraming = WallFraming;
                TreeInfo.WindowFraming = WindowFraming;
                TreeInfo.DoorFraming = DoorFraming;
                TreeInfo.OpeningFraming = OpeningFraming;
                TreeInfo.LConnection = LConnection;
                TreeInfo.TConnection = TConnection;
                TreeInfo.FConnection = FConnection;
                TreeInfo.VConnection = VConnection;
                TreeInfo.Ridge = Ridge;
                TreeInfo.Nogging = Nogging;
                TreeInfo.Nogging2 = Nogging2;
                TreeInfo.VerticalNogging = VerticalNogging;
                TreeInfo.Brace = Brace;

                TreeInfo.CutOpenings = CutOpenings;
                TreeInfo.HorAdditionalElements = HorAdditionalElements;
                TreeInfo.VerAdditionalElements = VerAdditionalElements;

                TreeInfo.VertHolesElements = VertHolesElements;
                TreeInfo.DetailsOnHorElements = DetailsOnHorElements;

                TreeInfo.DetailsOnStud = DetailsOnStud;
            }
        }

        /// <summary>
        /// Builds the wood floor set on a fresh instance. It sets FloorFrame folder icons, floor
        /// captions for some nodes, a visibility profile and "Floor" prefixed preview names. Ft and
        /// Ct are set first so the returned instance carries them into SetTo.
        /// </summary>
        public static TreeNodesInfoVM GetFloorInfo()
        {
            // Uses the parameterless constructor because the host constructor calls this method;
            // constructing with a host type here would recurse.
            TreeNodesInfoVM TreeInfo = new TreeNodesInfoVM();
            TreeInfo.Ft = FrameHostType.FloorFrame;
            TreeInfo.Ct = ConfigurationType.Wood;

            // Each node's icon moves to the FloorFrame folder. File names follow the wall icons,
            // except that Nogging2 and VerticalNogging both use ContinuousNoging and DetailsOnStud
            // uses DetailsOnHorizontal.
            TreeInfo.CommonSettings.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Common_Settings.png";

            TreeInfo.WallFraming.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Wall_Framing.png";

            TreeInfo.WindowFraming.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Window_Framing.png";

            TreeInfo.DoorFraming.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Door_Framing.png";

            TreeInfo.OpeningFraming.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Opening_Framing.png";

            TreeInfo.LConnection.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\L_Connections.png";

            TreeInfo.TConnection.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\T_Connections.png";

            TreeInfo.FConnection.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Free_End_Connection.png";

            TreeInfo.VConnection.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\V_Connections.png";

            TreeInfo.Ridge.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Ridge.png";

            TreeInfo.Nogging.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Noging.png";

            TreeInfo.Nogging2.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";

            TreeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";

            TreeInfo.Brace.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Bracing.png";

            TreeInfo.HorAdditionalElements.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddHor.png";

            TreeInfo.VerAdditionalElements.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddVer.png";
           
            TreeInfo.CutOpenings.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\CutOpenings.png";

            TreeInfo.DetailsOnStud.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";

            TreeInfo.DetailsOnHorElements.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";

            TreeInfo.VertHolesElements.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\VerticalHoles.png";

            // CommonSettings gets a complete preview name here instead of a prefixed one, and it
            // is left out of the prefix block below.
            TreeInfo.CommonSettings.PreviewResourceImage = "FloorWallFrame";
            TreeInfo.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            TreeInfo.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            TreeInfo.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            TreeInfo.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            TreeInfo.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");
            // Floor visibility: window framing and ridge are shown, and the door, L, T and V
            // connection nodes are hidden. Nodes not listed keep their existing IsVisible value.
            TreeInfo.WindowFraming.IsVisible = true;
            TreeInfo.DoorFraming.IsVisible = false;
            TreeInfo.Ridge.IsVisible = true;
            TreeInfo.LConnection.IsVisible = false;
            TreeInfo.TConnection.IsVisible = false;
            TreeInfo.VConnection.IsVisible = false;
            TreeInfo.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");
            // The prefix is glued onto the value each node already holds, so a preview such as
            // "OpeningFrame" becomes "FloorOpeningFrame". Repeating these lines on one instance
            // would give "FloorFloorOpeningFrame"; each call starts from a new instance, so the
            // prefix is applied once.
            string prefix = "Floor";
            TreeInfo.WallFraming.PreviewResourceImage = prefix + TreeInfo.WallFraming.PreviewResourceImage;
            TreeInfo.WindowFraming.PreviewResourceImage = prefix + TreeInfo.WindowFraming.PreviewResourceImage;
            TreeInfo.DoorFraming.PreviewResourceImage = prefix + TreeInfo.DoorFraming.PreviewResourceImage;
            TreeInfo.OpeningFraming.PreviewResourceImage = prefix + TreeInfo.OpeningFraming.PreviewResourceImage;
            TreeInfo.LConnection.PreviewResourceImage = prefix + TreeInfo.LConnection.PreviewResourceImage;
            TreeInfo.TConnection.PreviewResourceImage = prefix + TreeInfo.TConnection.PreviewResourceImage;
            TreeInfo.FConnection.PreviewResourceImage = prefix + TreeInfo.FConnection.PreviewResourceImage;
            TreeInfo.VConnection.PreviewResourceImage = prefix + TreeInfo.VConnection.PreviewResourceImage;
            TreeInfo.Ridge.PreviewResourceImage = prefix + TreeInfo.Ridge.PreviewResourceImage;
            TreeInfo.Nogging.PreviewResourceImage = prefix + TreeInfo.Nogging.PreviewResourceImage;
            TreeInfo.Nogging2.PreviewResourceImage = prefix + TreeInfo.Nogging2.PreviewResourceImage;
            TreeInfo.VerticalNogging.PreviewResourceImage = prefix + TreeInfo.VerticalNogging.PreviewResourceImage;
            // Brace is assigned its own value, so its preview name stays unprefixed while the
            // twelve nodes above get "Floor".
            TreeInfo.Brace.PreviewResourceImage = (TreeInfo.Brace.PreviewResourceImage);

            return TreeInfo;
        }

        /// <summary>
        /// Roof counterpart of GetFloorInfo with the same structure and the same visibility
        /// profile. It uses RoofFrame folder icons, the preview prefix "Roof" and the
        /// CommonSettings preview "RoofWallFrame".
        /// </summary>
        public static TreeNodesInfoVM GetRoofInfo()
        {
            TreeNodesInfoVM TreeInfo = new TreeNodesInfoVM();
            TreeInfo.Ft = FrameHostType.RoofFrame;
            TreeInfo.Ct = ConfigurationType.Wood;

            TreeInfo.CommonSettings.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Common_Settings.png";

            TreeInfo.WallFraming.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Wall_Framing.png";

            TreeInfo.WindowFraming.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Window_Framing.png";

            TreeInfo.DoorFraming.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Door_Framing.png";

            TreeInfo.OpeningFraming.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Opening_Framing.png";

            TreeInfo.LConnection.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\L_Connections.png";

            TreeInfo.TConnection.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\T_Connections.png";

            TreeInfo.FConnection.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Free_End_Connection.png";

            TreeInfo.VConnection.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\V_Connections.png";

            TreeInfo.Ridge.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Ridge.png";

            TreeInfo.Nogging.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Noging.png";

            TreeInfo.Nogging2.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";

            TreeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";

            TreeInfo.Brace.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Bracing.png";

            TreeInfo.HorAdditionalElements.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddHor.png";

            TreeInfo.VerAdditionalElements.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddVer.png";

            TreeInfo.CutOpenings.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\CutOpenings.png";

            TreeInfo.DetailsOnHorElements.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";

            TreeInfo.DetailsOnStud.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";

            TreeInfo.VertHolesElements.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\VerticalHoles.png";

            // Roof nodes reuse the floor caption keys for details, service holes and ridge, so the
            // roof tree shows the same texts as the floor tree for these nodes.
            TreeInfo.CommonSettings.PreviewResourceImage = "RoofWallFrame";
            TreeInfo.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            TreeInfo.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            TreeInfo.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            TreeInfo.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            TreeInfo.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");
            TreeInfo.WindowFraming.IsVisible = true;
            TreeInfo.DoorFraming.IsVisible = false;
            TreeInfo.Ridge.IsVisible = true;
            TreeInfo.LConnection.IsVisible = false;
            TreeInfo.TConnection.IsVisible = false;
            TreeInfo.VConnection.IsVisible = false;
            TreeInfo.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");
            // With this prefix a preview such as "OpeningFrame" becomes "RoofOpeningFrame".
            // GetPreviewImage, by contrast, uses "Floor" for any non-wall wood host, roofs
            // included.
            string prefix = "Roof";
            TreeInfo.WallFraming.PreviewResourceImage = prefix + TreeInfo.WallFraming.PreviewResourceImage;
            TreeInfo.WindowFraming.PreviewResourceImage = prefix + TreeInfo.WindowFraming.PreviewResourceImage;
            TreeInfo.DoorFraming.PreviewResourceImage = prefix + TreeInfo.DoorFraming.PreviewResourceImage;
            TreeInfo.OpeningFraming.PreviewResourceImage = prefix + TreeInfo.OpeningFraming.PreviewResourceImage;
            TreeInfo.LConnection.PreviewResourceImage = prefix + TreeInfo.LConnection.PreviewResourceImage;
            TreeInfo.TConnection.PreviewResourceImage = prefix + TreeInfo.TConnection.PreviewResourceImage;
            TreeInfo.FConnection.PreviewResourceImage = prefix + TreeInfo.FConnection.PreviewResourceImage;
            TreeInfo.VConnection.PreviewResourceImage = prefix + TreeInfo.VConnection.PreviewResourceImage;
            TreeInfo.Ridge.PreviewResourceImage = prefix + TreeInfo.Ridge.PreviewResourceImage;
            TreeInfo.Nogging.PreviewResourceImage = prefix + TreeInfo.Nogging.PreviewResourceImage;
            TreeInfo.Nogging2.PreviewResourceImage = prefix + TreeInfo.Nogging2.PreviewResourceImage;
            TreeInfo.VerticalNogging.PreviewResourceImage = prefix + TreeInfo.VerticalNogging.PreviewResourceImage;
            TreeInfo.Brace.PreviewResourceImage = (TreeInfo.Brace.PreviewResourceImage);

            return TreeInfo;
        }

        /// <summary>
        /// Wood log set built from a wall instance with Wood material. It uses Log folder icons,
        /// mostly "LogOpeningFrame" previews and a "Wood Log" caption on Nogging. Its visibility
        /// profile shows the connection and additional element nodes and hides ridge, bracing,
        /// service holes and details. Ft stays WallFrame, and GetSidingInfo starts from this
        /// result.
        /// </summary>
        public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
        {
            // Going through the host constructor with WallFrame skips the floor/roof swap and
            // keeps the wall captions. It also gives Nogging2 the "Bridging" preview, which is
            // replaced a few lines below.
            TreeNodesInfoVM TreeInfo = new TreeNodesInfoVM(FrameHostType.WallFrame);
            TreeInfo.Ct = ConfigurationType.WoodLog;
            TreeInfo.CommonSettings.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Common_Settings.png";
            TreeInfo.CommonSettings.PreviewResourceImage = "LogWallFrame";

            TreeInfo.WallFraming.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Wall_Framing.png";

            TreeInfo.WindowFraming.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Window_Framing.png";
            TreeInfo.WindowFraming.PreviewResourceImage = "LogOpeningFrame";

            TreeInfo.DoorFraming.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Door_Framing.png";
            TreeInfo.DoorFraming.PreviewResourceImage = "LogOpeningFrame";

            TreeInfo.OpeningFraming.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Opening_Framing.png";
            TreeInfo.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";

            TreeInfo.LConnection.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\L_Connections.png";

            TreeInfo.TConnection.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\T_Connections.png";

            TreeInfo.FConnection.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Free_End_Connection.png";

            TreeInfo.VConnection.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\V_Connections.png";

            TreeInfo.Ridge.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Ridge.png";

            // The three nogging nodes preview "LogOpeningFrame", replacing the previews left by
            // the wall defaults, including Nogging2's "Bridging".
            TreeInfo.Nogging.PreviewResourceImage = "LogOpeningFrame";
            TreeInfo.Nogging.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";

            TreeInfo.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            TreeInfo.Nogging2.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";

            TreeInfo.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
            TreeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
            // A fixed English string rather than a localization key, so it reads the same in every
            // UI language; GetSidingInfo replaces it.
            TreeInfo.Nogging.DisplayName = "Wood Log";
            TreeInfo.Brace.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Bracing.png";
            // Only the nodes listed in this block change visibility. CommonSettings, WallFraming,
            // WindowFraming, DoorFraming, OpeningFraming and the three nogging nodes keep the
            // values left by the wall defaults.
            TreeInfo.Brace.IsVisible = false;
            TreeInfo.Ridge.IsVisible = false;
            TreeInfo.LConnection.IsVisible = true;
            TreeInfo.TConnection.IsVisible = true;
            TreeInfo.VConnection.IsVisible = true;
            TreeInfo.FConnection.IsVisible = true;
            TreeInfo.CutOpenings.IsVisible = false;
            TreeInfo.HorAdditionalElements.IsVisible = true;
            TreeInfo.DetailsOnStud.IsVisible = false;
            TreeInfo.VerAdditionalElements.IsVisible = true;
            TreeInfo.VertHolesElements.IsVisible = false;
            TreeInfo.DetailsOnHorElements.IsVisible = false;
            // This later assignment wins over the "LogOpeningFrame" set for DoorFraming above, so
            // door framing previews under the name LogWallFraming_Bottom_Plate_Cut.
            TreeInfo.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
            TreeInfo.LConnection.PreviewResourceImage = "LogOpeningFrame";
            TreeInfo.TConnection.PreviewResourceImage = "LogOpeningFrame";
            TreeInfo.FConnection.PreviewResourceImage = "LogOpeningFrame";
            TreeInfo.VConnection.PreviewResourceImage = "LogOpeningFrame";
            // Overrides the Log folder icon assigned to Nogging2 earlier, so its final icon is the
            // generic Tree\Noging.png.
            TreeInfo.Nogging2.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";

            return TreeInfo;
        }

        /// <summary>
        /// Nailer set for configuration cf, built from a wall instance with Wood material. It uses
        /// Nail folder icons, the CommonSettings preview "NailerWallFrame", and visibility that
        /// hides bracing, details and service holes. Ct is the passed cf, so GetPreviewImage
        /// prefixes follow the caller's configuration, and Ft stays WallFrame. Other previews keep
        /// what the wall host constructor left.
        /// </summary>
        public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, ConfigurationType cf)
        {
            TreeNodesInfoVM TreeInfo = new TreeNodesInfoVM(FrameHostType.WallFrame);
            TreeInfo.Ct = cf;
            TreeInfo.CommonSettings.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Common_Settings.png";
            TreeInfo.CommonSettings.PreviewResourceImage = "NailerWallFrame";

            TreeInfo.WallFraming.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Wall_Framing.png";

            TreeInfo.WindowFraming.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Window_Framing.png";

            TreeInfo.DoorFraming.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Door_Framing.png";

            TreeInfo.OpeningFraming.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Opening_Framing.png";

            TreeInfo.LConnection.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\L_Connections.png";

            TreeInfo.TConnection.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\T_Connections.png";

            TreeInfo.FConnection.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Free_End_Connection.png";

            TreeInfo.VConnection.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\V_Connections.png";

            TreeInfo.Ridge.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Ridge.png";

            TreeInfo.Nogging.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";

            TreeInfo.Nogging2.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";

            TreeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\SecondaryNoging.png";

            TreeInfo.Brace.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Bracing.png";
            TreeInfo.Brace.IsVisible = false;
            // Horizontal nogging is shown unless the concrete tool is active with OPEN_ALL_TREE
            // off; Nogging2 is always shown.
            TreeInfo.Nogging.IsVisible = IsHorizontalNoggingVisible(TreeInfo.Ct);
            TreeInfo.Nogging2.IsVisible = true;
            TreeInfo.TConnection.IsVisible = false;
            TreeInfo.DetailsOnStud.IsVisible = false;

            TreeInfo.CutOpenings.IsVisible = false;
            TreeInfo.HorAdditionalElements.IsVisible = true;
            TreeInfo.VerAdditionalElements.IsVisible = true;

            TreeInfo.VertHolesElements.IsVisible = false;
            TreeInfo.DetailsOnHorElements.IsVisible = false;

            // TConnection is hidden a few lines above and shown here, so its final state is
            // visible.
            TreeInfo.TConnection.IsVisible = true;
            return TreeInfo;
        }

        /// <summary>
        /// Vertical siding set: the siding set with Ct VerticalSiding plus its own previews and
        /// icons. None of these assignments depend on the host. For floor and roof hosts they
        /// replace the Flooring icons on CommonSettings, VerticalNogging and Nogging2, and the
        /// OpeningFraming, DoorFraming, connection and nogging previews chosen by GetSidingInfo.
        /// </summary>
        public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
        {
            TreeNodesInfoVM TreeInfo = GetSidingInfo(ft);
            TreeInfo.Ct = ConfigurationType.VerticalSiding;
            TreeInfo.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
            TreeInfo.OpeningFraming.PreviewResourceImage = ("VerticalSidingOpeningFrame");
            TreeInfo.FConnection.PreviewResourceImage = ("VerticalSidingOpeningFrame");
            TreeInfo.LConnection.PreviewResourceImage = ("VerticalSidingOpeningFrame");
            TreeInfo.TConnection.PreviewResourceImage = ("VerticalSidingOpeningFrame");
            // The door node gets the cut bottom plate preview name with the "VerticalSiding"
            // prefix, following the pattern GetLogInfo uses with "Log".
            TreeInfo.DoorFraming.PreviewResourceImage = ("VerticalSidingWallFraming_Bottom_Plate_Cut");
            TreeInfo.Nogging2.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
            TreeInfo.Nogging.PreviewResourceImage = "LogOpeningFrame";
            TreeInfo.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            TreeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";

            // Replaces the VerticalSiding\Noging.png icon set just above, so VerticalNogging and
            // CommonSettings both end with VerticalSiding\VerticalNoging.png.
            TreeInfo.VerticalNogging.ResourceImage = ("pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png");
            TreeInfo.CommonSettings.ResourceImage = ("pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png");

            return TreeInfo;
        }

        /// <summary>
        /// Siding set built on the log set with Ct Siding. Wall hosts keep the log icons and show
        /// the L, T and F connections. Floor and roof hosts take icons from a Floor_Flooring or
        /// Roof_Flooring folder, flooring captions and their own visibility profile. Both paths
        /// then share a tail that sets the visibility of cut openings, ridge, additional elements,
        /// bracing and details.
        /// </summary>
        public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
        {
            // ft is forwarded to GetLogInfo, which builds on a wall instance, so host differences
            // come only from the branch below.
            TreeNodesInfoVM TreeInfo = GetLogInfo(ft);
            TreeInfo.Ct = ConfigurationType.Siding;
            TreeInfo.CommonSettings.PreviewResourceImage = "SidingWallFrame";

            // Wall hosts keep this localized caption; floor and roof hosts replace it below with
            // the transverse flooring caption.
            TreeInfo.Nogging.DisplayName = FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding", "Horizontal Siding");
            TreeInfo.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalSiding", "");
            // Any host other than WallFrame takes this branch. pre is "Roof" for RoofFrame and
            // "Floor" for every other host.
            if (ft != FrameHostType.WallFrame)
            {
                string pre = "Floor";
                if (ft == FrameHostType.RoofFrame)
                {
                    pre = "Roof";
                }
                // With ft = RoofFrame the path becomes Tree\Roof_Flooring\Common_Settings.png;
                // with FloorFrame it becomes Tree\Floor_Flooring\Common_Settings.png.
                TreeInfo.CommonSettings.ResourceImage = ("pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + pre + "_Flooring\\Common_Settings.png");

                TreeInfo.CommonSettings.PreviewResourceImage = ("FlooringWallFrame");

                TreeInfo.WallFraming.ResourceImage = ("pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + pre + "_Flooring\\Wall_Framing.png");

                TreeInfo.WindowFraming.ResourceImage = ("pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + pre + "_Flooring\\Window_Framing.png");
                TreeInfo.WindowFraming.PreviewResourceImage = "LogOpeningFrame";

                TreeInfo.DoorFraming.ResourceImage = ("pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + pre + "_Flooring\\Door_Framing.png");
                TreeInfo.DoorFraming.PreviewResourceImage = "LogOpeningFrame";

                TreeInfo.OpeningFraming.ResourceImage = ("pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + pre + "_Flooring\\Opening_Framing.png");
                TreeInfo.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";

                TreeInfo.LConnection.ResourceImage = ("pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + pre + "_Flooring\\L_Connections.png");

                TreeInfo.TConnection.ResourceImage = ("pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + pre + "_Flooring\\T_Connections.png");

                TreeInfo.FConnection.ResourceImage = ("pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + pre + "_Flooring\\Free_End_Connection.png");

                TreeInfo.VConnection.ResourceImage = ("pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + pre + "_Flooring\\V_Connections.png");

                TreeInfo.Ridge.ResourceImage = ("pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + pre + "_Flooring\\Ridge.png");

                // Both horizontal nogging nodes take the Flooring folder's Common_Settings icon
                // and the "LogOpeningFrame" preview, while VerticalNogging takes FLFlooring.png.
                TreeInfo.Nogging.PreviewResourceImage = "LogOpeningFrame";
                TreeInfo.Nogging.ResourceImage = ("pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + pre + "_Flooring\\Common_Settings.png");

                TreeInfo.Nogging2.PreviewResourceImage = "LogOpeningFrame";
                TreeInfo.Nogging2.ResourceImage = ("pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + pre + "_Flooring\\Common_Settings.png");

                TreeInfo.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
                TreeInfo.VerticalNogging.ResourceImage = ("pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + pre + "_Flooring\\FLFlooring.png");
                TreeInfo.Nogging2.DisplayName = "Flooring";
                TreeInfo.Brace.ResourceImage = ("pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + pre + "_Flooring\\Bracing.png");
                TreeInfo.CommonSettings.PreviewResourceImage = ("FlooringWallFrame");

                // Floor and roof visibility: framing, window, F connection and the two flooring
                // nodes are shown, while door, L, T and V connections are hidden. Nogging follows
                // the concrete rule. The Ridge and Brace values set here are overwritten by the
                // shared tail after the branch.
                TreeInfo.WallFraming.IsVisible = true;
                TreeInfo.WindowFraming.IsVisible = true;
                TreeInfo.DoorFraming.IsVisible = false;
                TreeInfo.LConnection.IsVisible = false;
                TreeInfo.FConnection.IsVisible = true;
                TreeInfo.Ridge.IsVisible = IsRidgeVisible(TreeInfo.Ct);
                TreeInfo.VConnection.IsVisible = false;
                TreeInfo.TConnection.IsVisible = false;
                TreeInfo.Nogging2.IsVisible = true;
                TreeInfo.Brace.IsVisible = false;
                TreeInfo.VerticalNogging.IsVisible = true;
                TreeInfo.Nogging.IsVisible = IsHorizontalNoggingVisible(TreeInfo.Ct);
                // The longitudinal and transverse captions replace the siding captions assigned
                // before the branch, so on floor and roof hosts VerticalNogging and Nogging show
                // flooring texts.
                TreeInfo.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring", "");
                TreeInfo.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring", "");
                // These three icons come from the pre + "Frame" folder, the same folder
                // GetFloorInfo and GetRoofInfo use, not from the Flooring folder.
                TreeInfo.VerAdditionalElements.ResourceImage = ("pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + pre + "Frame\\AddVer.png");

                TreeInfo.HorAdditionalElements.ResourceImage = ("pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + pre + "Frame\\AddHor.png");

                TreeInfo.CutOpenings.ResourceImage = ("pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + pre + "Frame\\CutOpenings.png");

            }
            else
            {

                // Wall branch. Vertical nogging gets the vertical siding preview and icon,
                // Nogging2 gets the "NoggingNotAlternating" preview, and connection previews stay
                // on "LogOpeningFrame". L, T and F connections are shown. VerticalNogging's icon
                // is assigned twice and ends as VerticalSiding\VerticalNoging.png.
                TreeInfo.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
                TreeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";

                TreeInfo.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
                TreeInfo.Nogging2.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";

                TreeInfo.VerticalNogging.ResourceImage = ("pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png");

                TreeInfo.DoorFraming.PreviewResourceImage = ("LogWallFraming_Bottom_Plate_Cut");

                TreeInfo.LConnection.PreviewResourceImage = ("LogOpeningFrame");
                TreeInfo.TConnection.PreviewResourceImage = ("LogOpeningFrame");
                TreeInfo.FConnection.PreviewResourceImage = ("LogOpeningFrame");
                TreeInfo.VConnection.PreviewResourceImage = ("LogOpeningFrame");
                TreeInfo.LConnection.IsVisible = true;
                TreeInfo.FConnection.IsVisible = true;
                TreeInfo.Ridge.IsVisible = IsRidgeVisible(TreeInfo.Ct);
                TreeInfo.TConnection.IsVisible = true;
            }
            // Shared tail for both host branches. Ridge and Brace depend only on
            // IsConcreteVisible; because this runs last, it decides their visibility for the
            // siding set unless a later factory changes it.
            TreeInfo.CutOpenings.IsVisible = true;
            TreeInfo.Ridge.IsVisible = IsRidgeVisible(TreeInfo.Ct);
            TreeInfo.HorAdditionalElements.IsVisible = true;
            TreeInfo.VerAdditionalElements.IsVisible = true;
            TreeInfo.Brace.IsVisible = IsBraceVisible(TreeInfo.Ct);

            // Details on studs, vertical service holes and details on horizontals are always
            // hidden for siding-based sets, as in the log set.
            TreeInfo.DetailsOnStud.IsVisible = false;
            TreeInfo.VertHolesElements.IsVisible = false;
            TreeInfo.DetailsOnHorElements.IsVisible = false;
            return TreeInfo;
        }

        /// <summary>
        /// The result comes from IsConcreteVisible alone, so ridge, brace and horizontal nogging
        /// visibility all follow one rule.
        /// </summary>
        private static bool IsRidgeVisible(ConfigurationType ct)
        {
            return IsConcreteVisible();
        }
        private static bool IsBraceVisible(ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        private static bool IsHorizontalNoggingVisible(ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        /// <summary>
        /// True unless the concrete tool is active, and true even then when OPEN_ALL_TREE is set.
        /// Concrete tool off gives true, on with the flag off gives false, and on with the flag on
        /// gives true. It is read when a set is built, so a set keeps the answer from that moment.
        /// </summary>
        public static bool IsConcreteVisible()
        {
            return (!GLOBAL_STATE.IsConcreteTool() || GLOBAL_SETTINGS.OPEN_ALL_TREE);
        }

        /// <summary>
        /// Batten set built on the siding set with Ct Batting, with every opening, nogging and
        /// connection preview set to "BattenOpeningFrame". Floor and roof hosts then take Batten
        /// folder icons and "BattenFreeEnd" previews for L, T and F, and hide Nogging2. Wall hosts
        /// become a horizontal nailer layout with nailer captions and HorizontalNailer icons. Both
        /// paths end with the vertical nogging caption.
        /// </summary>
        public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
        {
            TreeNodesInfoVM TreeInfo = GetSidingInfo(ft);
            TreeInfo.Ct = ConfigurationType.Batting;
            // Resets the CommonSettings preview, which GetSidingInfo left as "FlooringWallFrame"
            // on floor and roof hosts; both host branches below replace it again.
            TreeInfo.CommonSettings.PreviewResourceImage = ("SidingWallFrame");

            // Fixed English text that both branches below replace: "Batten" on floor and roof, or
            // the localized horizontal nailer caption on walls.
            TreeInfo.Nogging.DisplayName = "Horizontal Siding";
            TreeInfo.WindowFraming.PreviewResourceImage = ("BattenOpeningFrame");
            TreeInfo.DoorFraming.PreviewResourceImage = ("BattenOpeningFrame");
            TreeInfo.OpeningFraming.PreviewResourceImage = ("BattenOpeningFrame");
            TreeInfo.Nogging.PreviewResourceImage = ("BattenOpeningFrame");
            TreeInfo.Nogging2.PreviewResourceImage = ("BattenOpeningFrame");
            TreeInfo.VerticalNogging.PreviewResourceImage = ("BattenOpeningFrame");
            TreeInfo.LConnection.PreviewResourceImage = ("BattenOpeningFrame");
            TreeInfo.TConnection.PreviewResourceImage = ("BattenOpeningFrame");
            TreeInfo.FConnection.PreviewResourceImage = ("BattenOpeningFrame");
            TreeInfo.VConnection.PreviewResourceImage = ("BattenOpeningFrame");
            // Same host split as GetSidingInfo: RoofFrame gives pre "Roof" and any other non-wall
            // host gives "Floor", so a floor host's batten icons come from Tree\Floor_Batten.
            if (ft != FrameHostType.WallFrame)
            {
                string pre = "Floor";
                if (ft == FrameHostType.RoofFrame)
                {
                    pre = "Roof";
                }
                TreeInfo.CommonSettings.ResourceImage = ("pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + pre + "_Batten\\Common_Settings.png");

                TreeInfo.WallFraming.ResourceImage = ("pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + pre + "_Batten\\Wall_Framing.png");

                TreeInfo.WindowFraming.ResourceImage = ("pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + pre + "_Batten\\Window_Framing.png");

                TreeInfo.DoorFraming.ResourceImage = ("pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + pre + "_Batten\\Door_Framing.png");

                TreeInfo.OpeningFraming.ResourceImage = ("pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + pre + "_Batten\\Opening_Framing.png");

                TreeInfo.LConnection.ResourceImage = ("pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + pre + "_Batten\\L_Connections.png");

                TreeInfo.TConnection.ResourceImage = ("pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + pre + "_Batten\\T_Connections.png");

                TreeInfo.FConnection.ResourceImage = ("pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + pre + "_Batten\\Free_End_Connection.png");

                TreeInfo.VConnection.ResourceImage = ("pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + pre + "_Batten\\V_Connections.png");

                TreeInfo.Ridge.ResourceImage = ("pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + pre + "_Batten\\Ridge.png");

                TreeInfo.Nogging.ResourceImage = ("pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + pre + "_Batten\\Noging.png");

                TreeInfo.Nogging2.ResourceImage = ("pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + pre + "_Batten\\Noging.png");

                // VerticalNogging draws its icon from the pre + "Frame" folder's ContinuousNoging
                // image, the same one GetFloorInfo and GetRoofInfo give it, instead of from the
                // Batten folder.
                TreeInfo.VerticalNogging.ResourceImage = ("pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + pre + "Frame\\ContinuousNoging.png");

                TreeInfo.Brace.ResourceImage = ("pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + pre + "_Batten\\Bracing.png");
                TreeInfo.CommonSettings.PreviewResourceImage = ("BattenWallFrame");
                TreeInfo.Nogging.DisplayName = "Batten";
                // The free end preview is shared by the L, T and F connections on floor and roof;
                // the V connection keeps "BattenOpeningFrame".
                TreeInfo.LConnection.PreviewResourceImage = ("BattenFreeEnd");
                TreeInfo.TConnection.PreviewResourceImage = ("BattenFreeEnd");
                TreeInfo.FConnection.PreviewResourceImage = ("BattenFreeEnd");

                // Only these nodes change visibility here. The rest keep their values from the
                // siding set, including the hidden door and V connection and the brace and cut
                // opening settings from GetSidingInfo's shared tail.
                TreeInfo.WallFraming.IsVisible = true;
                TreeInfo.LConnection.IsVisible = false;
                TreeInfo.FConnection.IsVisible = true;
                TreeInfo.Ridge.IsVisible = IsRidgeVisible(TreeInfo.Ct);
                TreeInfo.TConnection.IsVisible = false;
                TreeInfo.Nogging2.IsVisible = false;
                TreeInfo.VerticalNogging.IsVisible = true;
            }
            else
            {
                // Wall branch: vertical nogging uses the log folder's secondary nogging icon, and
                // both horizontal nogging nodes get nailer captions.
                TreeInfo.VerticalNogging.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
                TreeInfo.Nogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer", "");
                TreeInfo.Nogging2.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2", "");
                TreeInfo.Nogging.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";

                // Replaces the icon assigned on the previous line, so Nogging ends with
                // HorizontalNailer\Noging.png; CommonSettings shares that icon.
                TreeInfo.Nogging.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
                TreeInfo.CommonSettings.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";

                TreeInfo.Nogging2.ResourceImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                TreeInfo.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";
                TreeInfo.LConnection.IsVisible = true;
                TreeInfo.FConnection.IsVisible = true;
                TreeInfo.Ridge.IsVisible = IsRidgeVisible(TreeInfo.Ct);
            }
            // Runs for both host branches after the branch-specific captions, so VerticalNogging
            // always shows the vertical nogging tree caption in place of the siding and flooring
            // captions from GetSidingInfo.
            TreeInfo.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", "");
            return TreeInfo;
        }

        /// <summary>
        /// Pushes this set onto the tab view models. Each node is looked up by its TAG string; only
        /// the first tab with a given TAG is updated, and tabs with unlisted tags are left alone.
        /// Each lookup has its own try, so a failure on one tag does not stop the rest. A null
        /// collection makes every lookup throw and be swallowed, leaving the tabs unchanged.
        /// </summary>
        internal void SetTo(ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
        {
            try
            {               
                try
                {
                    // The private SetTo overload is picked by its parameter types, and it ignores
                    // a null tab, so a TAG with no matching tab changes nothing.
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CommonSettings"), CommonSettings);
                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WallFraming"), WallFraming);
                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WindowFraming"), WindowFraming);
                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DoorFraming"), DoorFraming);
                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming"), OpeningFraming);
                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "LConnection"), LConnection);
                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "TConnection"), TConnection);
                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "FConnection"), FConnection);
                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VConnection"), VConnection);
                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Ridge"), Ridge);
                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging"), Nogging);
                }
                catch { }

                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging2"), Nogging2);
                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging"), VerticalNogging);
                }
                catch { }
                // Tabs tagged "Bridging" and "Bridging2" receive the same node info as "Nogging"
                // and "Nogging2", so either naming of the horizontal nogging tabs is covered.
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging"), Nogging);
                }
                catch { }

                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging2"), Nogging2);
                }
                catch { }

                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CutOpenings"), CutOpenings);
                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Brace"), Brace);
                }
                catch { }

                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements"), HorAdditionalElements);
                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements"), VerAdditionalElements);
                }
                catch { }
                try
                {
                    // The tab TAG here is "VerHoleElements", which differs from the property name
                    // VertHolesElements; SetTabNames excludes the same tag string.
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements"), VertHolesElements);
                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"), DetailsOnHorElements);
                }
                catch { }

                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud"), DetailsOnStud);
                }
                catch { }
               
            }
            catch { }

        }

        /// <summary>
        /// Copies the caption and icon URI from nodeInfo onto the tab. Visibility is copied only
        /// when OPEN_ALL_TREE is off, so with the flag on each tab keeps its current visibility. A
        /// null tab does nothing, and any exception, such as one from a null nodeInfo, is
        /// swallowed.
        /// </summary>
        void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
        {
            try
            {
                if (realNode != null)
                {
                    realNode.Name = nodeInfo.DisplayName;

                    realNode.ImageResourceName = nodeInfo.ResourceImage;
                    if (!GLOBAL_SETTINGS.OPEN_ALL_TREE)
                    {
                        realNode.IsVisible = nodeInfo.IsVisible;
                    }

                }
            }
            catch { }
        }

        /// <summary>
        /// Maps a tab tag and stud type to a preview image name by gluing a prefix chosen from Ct
        /// onto a fixed base name. Window and opening tags share one table, door framing has its
        /// own, and every other tag goes through the wall framing table. Stud types missing from
        /// the opening tables fall back to that node's stored preview.
        /// </summary>
        public string GetPreviewImage(string tag, StudType studType)
        {
            string prefix = "";
            // Prefixes by configuration: Wood on a non-wall host gives "Floor" and Wood on a wall
            // gives none. Siding and WoodLog both give "Log", VerticalSiding gives
            // "VerticalSiding" and Batting gives "Batten". Any other configuration gives no
            // prefix.
            switch (Ct)
            {
                case ConfigurationType.Wood:
                    // Roof hosts also get "Floor" here, unlike GetRoofInfo, which prefixes with
                    // "Roof".
                    if (Ft != FrameHostType.WallFrame)
                    {
                        prefix = "Floor";
                    }
                    break;
                case ConfigurationType.Siding:
                    prefix = "Log";
                    break;
                case ConfigurationType.WoodLog:
                    prefix = "Log";
                    break;
                case ConfigurationType.VerticalSiding:
                    prefix = "VerticalSiding";
                    break;
                case ConfigurationType.Batting:
                    prefix = "Batten";
                    break;
               
                default:
                    break;
            }
            try
            {
                // Example: Ct Siding, tag "WindowFraming" and StudType.KingStud give
                // "LogWindowFraming_King_Studs". Tag "DoorFraming" with StudType.HeaderStud and Ct
                // Batting gives "BattenDoorFraming_Header".
                switch (tag)
                {
                    case "WindowFraming":
                    case "OpeningFraming":
                        switch (studType)
                        {
                            case StudType.TrimmerStud:
                                return prefix + "WindowFraming_Trimmer_Studs";
                            case StudType.TopCrippleStud:
                                return prefix + "WindowFraming_Top_Cripple_Studs";
                            case StudType.TopTrimmerStud:
                                return prefix + "WindowFraming_Top_Trimmer_Studs";
                            case StudType.SillStud:
                                return prefix + "WindowFraming_Sill";
                            case StudType.BottomCripleStud:
                                return prefix + "WindowFraming_Bottom_Cripple_Studs";
                            case StudType.TopSupportHeaderStud:
                            case StudType.HeaderStud:
                                return prefix + "WindowFraming_Header";
                            case StudType.KingStud:
                                return prefix + "WindowFraming_King_Studs";
                            case StudType.BottomTrimmerStud:
                                return prefix + "WindowFraming_Bottom_Trimmer_Studs";
                        }
                        // Stud types not handled above, for example BottomStud on a window tab,
                        // return WindowFraming's stored preview as it is, without this method's
                        // prefix.
                        return WindowFraming.PreviewResourceImage;
                    case "DoorFraming":
                        switch (studType)
                        {
                            case StudType.TrimmerStud:
                                return prefix + "DoorFraming_Trimmer_Studs";
                            case StudType.TopCrippleStud:
                                return prefix + "DoorFraming_Top_Cripple_Studs";
                            case StudType.TopTrimmerStud:
                                return prefix + "DoorFraming_Top_Trimmer_Studs";
                            // Door sills share the window sill name, so SillStud on a door tab
                            // with Ct WoodLog gives "LogWindowFraming_Sill". BottomCripleStud and
                            // BottomTrimmerStud are not in this table and fall through to
                            // DoorFraming's stored preview.
                            case StudType.SillStud:
                                return prefix + "WindowFraming_Sill";
                            case StudType.TopSupportHeaderStud:
                            case StudType.HeaderStud:
                                return prefix + "DoorFraming_Header";
                            case StudType.KingStud:
                                return prefix + "DoorFraming_King_Studs";
                        }
                        return DoorFraming.PreviewResourceImage;
                    default:
                        // For every other tag the stud type picks the base name, and the tag
                        // matters only for bottom plates and noggings. A null tag also ends up
                        // here, since no case label matches null.
                        switch (studType)
                        {
                            case StudType.BottomStud:
                                // The tag picks the bottom plate variant: "Bottom_Plate_Cut",
                                // "Bottom_Plate__Not_Cut" with two underscores, or the plain
                                // bottom plate for any other tag. So Ct Wood on a wall host with
                                // tag "WallFraming" gives "WallFraming_Bottom_Plate".
                                switch (tag)
                                {
                                    case "Bottom_Plate_Cut":
                                        return prefix + "WallFraming_Bottom_Plate_Cut";
                                    case "Bottom_Plate__Not_Cut":
                                        return prefix + "WallFraming_Bottom_Plate__Not_Cut";
                                    default:
                                        return prefix + "WallFraming_Bottom_Plate";
                                }
                            case StudType.TopStud:
                                return prefix + "WallFraming_Top_Plate";
                            case StudType.VerticalStud:
                                return prefix + "WallFraming_Vertical_Stud";
                            // The tag itself becomes the base name, so Ct Batting with tag
                            // "Nogging" gives "BattenNogging"; a null tag returns the bare prefix.
                            case StudType.NoggingStud:
                                return prefix + tag;
                            case StudType.TopSupportHeaderStud:
                            case StudType.HeaderStud:
                            case StudType.KingStud:
                            case StudType.TrimmerStud:
                            case StudType.SillStud:
                            case StudType.BottomCripleStud:
                            case StudType.TopTrimmerStud:
                            case StudType.TopCrippleStud:
                            case StudType.BottomTrimmerStud:
                            case StudType.WallEndFEnd:
                            // Opening stud types and anything else share "OpeningFrame" after the
                            // prefix, for example "LogOpeningFrame" for Ct WoodLog.
                            default:
                                return prefix + "OpeningFrame";
                        }
                }
            }
            catch { }
            // Reached only when the try block throws, since every path inside it returns.
            return OpeningFraming.PreviewResourceImage;
        }

        /// <summary>
        /// Renames the rule parameter entries inside each tab. Each entry gets a name from
        /// StudTypeUtilities when its stud type is valid, otherwise its GroupName, plus an index
        /// suffix for nogging entries. For double tab opening providers, the nested entries in
        /// their rule parameter collections are renamed the same way. Each tab has its own try, so
        /// one failure skips only that tab.
        /// </summary>
        public void SetTabNames(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, Autodesk.Revit.DB.Structure.StructuralMaterialType mt)
        {
            try
            {
                if (treeTabs != null)
                {
                    foreach (NameIRuleParameterProviderExtended item in treeTabs)
                    {
                        try
                        {
                            // Tabs without providers keep their existing entry names, as do the
                            // detail, vertical hole, additional details and horizontal additional
                            // element tabs.
                            if (item?.RuleParamProvider != null && item.TAG != "DetailsOnHorElements" && item.TAG != "VerHoleElements" && item.TAG != "DetailsOnStud" && item.TAG != "AdditionalDetails" && item.TAG != "HorAdditionalElements") 
                            {
                                foreach (var t in item.RuleParamProvider)
                                {
                                    // Entries tagged "CustomDisplayName" are skipped entirely,
                                    // including the nested pass below.
                                    if (t.TAG == "CustomDisplayName")
                                    {
                                        continue;
                                    }
                                    // Entries with these three tags keep their own DisplayName.
                                    // The double tab check below still runs for them, so nested
                                    // entries inside such a provider are renamed.
                                    if (t.TAG != "CustomHeaderSill" && t.TAG != "JoinedOpeningBottomTrimmer" && t.TAG != "JoinedTrimmerCustomType")
                                    {
                                        string tabName = GetTabName(Ct, t.TAG, t.GroupName, t.StudsType, mt);

                                        // Nogging entries get the name plus
                                        // NoggingInfoVM.GetRomanNumberFromIndexSkipFirst of their
                                        // Index, and block entries get their GetIndexString.
                                        // Because of the order of checks, a type matching both
                                        // would take the NoggingInfoVM branch.
                                        if (t is NoggingInfoVM noggingInfo)
                                        {
                                            t.DisplayName = tabName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(noggingInfo.Index);
                                        }
                                        else
                                            if (t is Classes.DataClasses.DefaultConfig.ViewModel.Noggings.NoggingBlockVm noggingBlock)
                                        {
                                            t.DisplayName = tabName + noggingBlock.GetIndexString();
                                        }
                                        else
                                        {
                                            t.DisplayName = tabName;
                                        }
                                    }
                                    // Checked for every entry that passed the CustomDisplayName
                                    // skip. Each rule parameter of such a provider may hold a
                                    // nested collection of entries, and those are named by the
                                    // same rules. The inner try limits a failure to this entry.
                                    if (t is Classes.DataClasses.DefaultConfig.ViewModel.Openings.DoubleTabOpeningRuleParameterProviderBase doubleTabOpeningRuleParameterProviderBase)
                                    {
                                        try
                                        {
                                            foreach (var ruleParameter in doubleTabOpeningRuleParameterProviderBase.RuleParameters)
                                            {
                                                // The as cast yields null for any value that is not
                                                // an
                                                // ObservableCollectionEx<IRuleParameterExtendedProvider>,
                                                // so rule parameters holding other values are passed
                                                // over.
                                                ObservableCollectionEx<IRuleParameterExtendedProvider> helperNoggingCollection = ruleParameter.ValueObject as ObservableCollectionEx<IRuleParameterExtendedProvider>;
                                                if (helperNoggingCollection != null)
                                                {
                                                    foreach (var itemHelperNoggingInfoVM in helperNoggingCollection)
                                                    {
                                                        if (itemHelperNoggingInfoVM == null)
                                                        {
                                                            continue;
                                                        }
                                                        // Nested entries skip null, "CustomHeaderSill" and
                                                        // "CustomDisplayName". The two joined trimmer tags
                                                        // excluded at the outer level are not skipped here,
                                                        // so they are renamed when nested.
                                                        if (itemHelperNoggingInfoVM.TAG == "CustomHeaderSill")
                                                        {
                                                            continue;
                                                        }
                                                        if (itemHelperNoggingInfoVM.TAG == "CustomDisplayName")
                                                        {
                                                            continue;
                                                        }
                                                        string helperTabName = GetTabName(Ct, itemHelperNoggingInfoVM.TAG, itemHelperNoggingInfoVM.GroupName, itemHelperNoggingInfoVM.StudsType, mt);

                                                        if (itemHelperNoggingInfoVM is NoggingInfoVM helperNoggingInfo)
                                                        {
                                                            itemHelperNoggingInfoVM.DisplayName = helperTabName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(helperNoggingInfo.Index);
                                                        }
                                                        else
                                                        if (itemHelperNoggingInfoVM is Classes.DataClasses.DefaultConfig.ViewModel.Noggings.NoggingBlockVm helperNoggingBlock)
                                                        {
                                                            itemHelperNoggingInfoVM.DisplayName = helperTabName + helperNoggingBlock.GetIndexString();
                                                        }
                                                        else
                                                        {
                                                            itemHelperNoggingInfoVM.DisplayName = helperTabName;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        catch { }
                                    }
                                }
                            }
                        }catch { }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns the stud type name from StudTypeUtilities.GetEnumName when the stud type is not
        /// INVALID and that name is not blank. Otherwise, or if the lookup throws, it returns
        /// defaultValue, which SetTabNames fills with the entry's GroupName. For example,
        /// StudType.INVALID with GroupName "Noggings" returns "Noggings" unchanged.
        /// </summary>
        private string GetTabName(ConfigurationType ct, string tabTag, string defaultValue, StudType st, Autodesk.Revit.DB.Structure.StructuralMaterialType mt)
        {
            try
            {
                if (st != StudType.INVALID)
                {
                    string tabName = StudTypeUtilities.GetEnumName(st, ct, mt, tabTag);
                    if (!string.IsNullOrWhiteSpace(tabName))
                    {
                        return tabName;
                    }
                }
            }
            catch { }
            return defaultValue;
        }

    }
}
