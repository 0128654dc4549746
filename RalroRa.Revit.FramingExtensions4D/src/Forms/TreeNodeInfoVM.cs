/*
 * Builds the settings tree for the smart-assemblies configuration window and keeps each tab's
 * picture in step with the current settings. SmartAssembliesTreeWindowVM takes a
 * SmartAssembliesSettingsVM and subscribes SettingsChangeed to change events on it and several of
 * its sub-objects. It then builds four tree nodes of tab providers and runs one refresh. On each
 * notification, SettingsChangeed walks every node and tab and calls the tab's RefreshTabImages by
 * reflection, passing the settings object. Each provider builds an image file name from a base
 * name plus letter suffixes chosen by the settings, and stores it in TabInnerImage or
 * TabOutterImage.
 */
using System.Text;
using RalroRa.CommonControls.UI.TreeConfiguration.Classes;
using RalroRa.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using RalroRa.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using RalroRa.Wpf.Extensions.ObservableCollections;

namespace RalroRa.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Plain holder for a tree node's display name, images, visibility and tag; the setters store
    /// values without raising change notifications.
    /// </summary>
    public class TreeNodeInfoVM
    {
        string _displayName;
        string _resourceImage;

        string _previewResourceImage;
        public string PreviewResourceImage
        {
            get { return _previewResourceImage; }
            set { _previewResourceImage = value; }
        }

        bool _isVisible = true;
        public bool IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value; }
        }

        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        public string ResourceImage
        {
            get { return _resourceImage; }
            set { _resourceImage = value; }
        }

        /// <summary>
        /// Public field that starts empty; the constructor always overwrites it with the tag
        /// argument.
        /// </summary>
        public string TAG = "";
        /// <summary>
        /// Arguments arrive in the order name, image, tag, preview image, which differs from the
        /// order the fields are declared.
        /// </summary>
        public TreeNodeInfoVM(string name, string imageResource, string tag,string previewImageResource)
        {
            _displayName = name;
            _resourceImage = imageResource;
            _previewResourceImage = previewImageResource;
            TAG = tag;
        }
    }


    public class SmartAssembliesTreeWindowVM: RalroRa.CommonControls.UI.TreeConfiguration.Classes.TreeWindowVM
    {
        public Autodesk.Revit.DB.Document ProjectDocument { get; set; }



        /// <summary>
        /// Starts as a fresh settings instance, but the constructor replaces it with the instance
        /// passed in.
        /// </summary>
        SmartAssemblies.DimensioningConfig.SmartAssembliesSettingsVM _sas = new SmartAssemblies.DimensioningConfig.SmartAssembliesSettingsVM();
        public SmartAssemblies.DimensioningConfig.SmartAssembliesSettingsVM SAS
        {
            get { return _sas; }
            set { _sas = value; }
        }

        /// <summary>
        /// The same settings object is handed to the base class and kept here, so both see one
        /// instance. The event aggregator is written onto the settings object and stays null when
        /// omitted. All subscriptions are made before BuildTree, which ends with one refresh so the
        /// first images match the starting settings.
        /// </summary>
        public SmartAssembliesTreeWindowVM(SmartAssemblies.DimensioningConfig.SmartAssembliesSettingsVM sas, Prism.Events.IEventAggregator eventAggregator = null) : base(sas)
        {
            sas._eventAggregator = eventAggregator;
            _sas = sas;
            _sas.PropertyChanged += SettingsChangeed;

            // If reaching or subscribing to MainElementPriorities.Priorities throws, the exception
            // is swallowed and construction goes on without that subscription.
            try
            {

                _sas.MainElementPriorities.Priorities.ItemPropertyChanged += SettingsChangeed;
            }
            catch
            {

            }

            // Multicast handlers run in the order they were added, so the visibility object's own
            // SettingsChangeed runs before this window refreshes the tab images.
            _sas.VisibilityMainElement.PropertyChanged += _sas.VisibilityMainElement.SettingsChangeed;
            _sas.VisibilityMainElement.PropertyChanged += SettingsChangeed;
            _sas.MainElementSplitOnEquality.PropertyChanged += SettingsChangeed;
            // Only the priority items in the list at this moment get the handler; items added
            // later are not subscribed.
            _sas.DimesnionPrioritys.Priority.ForEach(x => x.PropertyChanged += SettingsChangeed);
            _sas.DimesnionPrioritys.NotePositioningSettings.PropertyChanged += SettingsChangeed;
            BuildTree();
        }

        /// <summary>
        /// The order of the Add calls sets the order of the four nodes in TreeNodes. The final
        /// SettingsChangeed call needs all nodes to be present first, so it stays last.
        /// </summary>
        void BuildTree()
        {
            // First node, tagged "MainElementGeometry", groups six tab providers. Five of them
            // read SAS in their RefreshTabImages; SmartDimensioningTabProvider, in another node,
            // reads nothing.
            TreeViewNodeProvider mainGeometryNode = new TreeViewNodeProvider("Main Element Geometry", new ObservableCollectionEx<ITreeViewTabProvider>() {
            new CommonDimensioningInViewTabProvider(),
            new DimensioningRulesTabProvider(),
            new NonStandartCutsTabProvider(),
            new StandartCutsTabProvider(),
            new OpeningsTabProvider(),
            new MeSlitOnEqualityTabProvider()
            },
            "MainElementGeometry");

            // A pack URI to a resource compiled into the RalroRa.Revit.FramingExtensions4D
            // assembly. Renaming that assembly or moving the file breaks the lookup.
            mainGeometryNode.ImageResourceName = @"pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\MainGeometry.png";

            // Second node, tagged "SmartDimensions", holds a single tab.
            TreeViewNodeProvider smartDimensionsNode = new TreeViewNodeProvider("Smart Dimensions", new ObservableCollectionEx<ITreeViewTabProvider>() {
            new SmartDimensioningTabProvider()
            },
            "SmartDimensions");


            smartDimensionsNode.ImageResourceName = @"pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\SmartDimensions.png";


            TreeNodes.Add(mainGeometryNode);
            TreeNodes.Add(smartDimensionsNode);





            // Third node, tagged "DimPriority", holds the priority tab, whose refresh updates its
            // side image rather than its inner image.
            TreeViewNodeProvider priorityNode = new TreeViewNodeProvider("Dimensioning Priority & Notes",
                new ObservableCollectionEx<ITreeViewTabProvider>()
                {
            new DimensionPriorityTabProvider()
                },
        "DimPriority");


            priorityNode.ImageResourceName = @"pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\DimensioningPriority.png";


            TreeNodes.Add(priorityNode);


            // Fourth node, built with the same "DimPriority" tag as the third node.
            TreeViewNodeProvider notePositioningNode = new TreeViewNodeProvider("Note Positioning",
new ObservableCollectionEx<ITreeViewTabProvider>()
{
            new NotePositioningTabProvider()
},
"DimPriority");


            notePositioningNode.ImageResourceName = @"pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\NotePositioning.png";


            TreeNodes.Add(notePositioningNode);


            
            // Runs one refresh with null sender and arguments. The handler never reads either
            // argument, so this gives the same result as a real change event.
            SettingsChangeed(null, null);
        }


        /// <summary>
        /// Every change, whatever its property, refreshes every tab, because sender and arguments
        /// are ignored. Type.GetMethod looks up a public method by name. The null-conditional skips
        /// any provider that has no such method. The inner try means an exception in one provider's
        /// refresh does not stop the remaining tabs.
        /// </summary>
        public void SettingsChangeed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                foreach (TreeViewNodeProvider node in TreeNodes)
                {
                    foreach (ITreeViewTabProvider tabProvider in node.TabsProvider)
                    {
                        try
                        {
                            // Passes the current SAS property value, so a replaced settings object
                            // is picked up on the next refresh.
                            tabProvider.GetType().GetMethod("RefreshTabImages")?.Invoke(tabProvider, new object[] { SAS });
                        }
                        catch
                        {

                        }
                    }
                }
            }
            catch
            {

            }
        }
    }

    /// <summary>
    /// Sets both images up front. Its refresh only replaces the side image, so the inner image
    /// stays fixed.
    /// </summary>
    public class DimensionPriorityTabProvider : TreeViewTabProviderBase
    {
        public DimensionPriorityTabProvider() : base()
        {
            TAG = "DimensioningPriority";
            DisplayName = "Dimensioning Priority and Notes";
            TabOutterImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimensionPrioritySide.png";
            TabInnerImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\DimensioningPriority.png";
        }

        /// <summary>
        /// Uses the first item, in list order, whose IsSelected is true. For example, if that item
        /// is Openings, the result is "DimensionPrioritySideOO.png". HostedElements and
        /// HostedSteelElements both map to "HE". When nothing is selected, or the item type has no
        /// case, the name stays "DimensionPrioritySide.png", the same image the constructor set.
        /// </summary>
        public void RefreshTabImages(SmartAssemblies.DimensioningConfig.SmartAssembliesSettingsVM settings)
        {
            try
            {
                string tabOutterImage = "DimensionPrioritySide";


                try
                {
                    var firstPriority = settings.DimesnionPrioritys.Priority.Find(x => x.IsSelected);


                    if (firstPriority != null)
                    {
                        switch (firstPriority.Item)
                        {

                            case DimensionableItemType.HostedElements:
                                tabOutterImage += "HE";
                                break;
                            case DimensionableItemType.HostedMasses:
                                tabOutterImage += "WS";
                                break;
                            case DimensionableItemType.HostedSteelElements:
                                tabOutterImage += "HE";
                                break;
                            case DimensionableItemType.Openings:
                                tabOutterImage += "OO";
                                break;
                            case DimensionableItemType.ClosedLoopHoles:
                                tabOutterImage += "HH";
                                break;
                            case DimensionableItemType.CutHole:
                                tabOutterImage += "PC";
                                break;
                            case DimensionableItemType.TotalDimenison:
                                tabOutterImage += "TD";
                                break;
                            case DimensionableItemType.CutOpeningByDepth:
                                tabOutterImage += "SC";
                                break;
                            case DimensionableItemType.CutOpeningNonStandart:
                                tabOutterImage += "NC";
                                break;
                            case DimensionableItemType.Rebar:
                                tabOutterImage += "RB";
                                break;
                        }
                    }
                }
                catch
                {

                }




                // Unlike the other providers, this one writes a full pack URI into TabOutterImage
                // rather than a relative path into TabInnerImage.
                TabOutterImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\" + tabOutterImage + ".png";


            }
            catch
            {

            }
        }
    }

    /// <summary>
    /// The constructor sets only the side image; the inner image is first assigned by
    /// RefreshTabImages.
    /// </summary>
    public class NotePositioningTabProvider : TreeViewTabProviderBase
    {
        public NotePositioningTabProvider() : base()
        {
            TAG = "NotesPositioning";
            DisplayName = "Note Positioning";
            TabOutterImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\NotePositioningSide.png";
        }

        /// <summary>
        /// Suffixes are appended in the fixed order T, B, L, R, then C. The four underline flags
        /// count only while PutNoteUnderlines is true. For example, underlines on with top and left
        /// set, plus JoinDimensionCorners, gives "NotePositioningTLC.png". With everything off the
        /// result is "NotePositioning.png".
        /// </summary>
        public void RefreshTabImages(SmartAssemblies.DimensioningConfig.SmartAssembliesSettingsVM settings)
        {
            try
            {
                string tabOutterImage = "NotePositioning";


                if (settings.DimesnionPrioritys.NotePositioningSettings.PutNoteUnderlines)
                {
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineTop)
                        tabOutterImage += "T";
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineBottom)
                        tabOutterImage += "B";
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineLeft)
                        tabOutterImage += "L";
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineRight)
                        tabOutterImage += "R";
                }

                if (settings.DimesnionPrioritys.NotePositioningSettings.JoinDimensionCorners)
                    tabOutterImage += "C";

                tabOutterImage += ".png";

                // The local named tabOutterImage ends up in TabInnerImage, as a relative path
                // rather than a pack URI.
                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + tabOutterImage;

            }
            catch
            {

            }
        }


    }

    public class OpeningsSettings
    {
        string CurrentNode = "Main";
        string CurrentTab = "InView";

        public OpeningsSettings()
        {

        }
    }

    public class CommonDimensioningInViewTabProvider : TreeViewTabProviderBase
    {
        public CommonDimensioningInViewTabProvider() : base()
        {
            TAG = "CommonDimensioningInView";
            DisplayName = "Common Dimensioning in View";
            TabOutterImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\CommonDimensioningSide.png";
        }

        /// <summary>
        /// Appends F, S and B for whichever of Front(), Side() and Back() return true, always in
        /// that order. For example, front and back give "CommonDimensioningFB.png".
        /// </summary>
        public void RefreshTabImages(SmartAssemblies.DimensioningConfig.SmartAssembliesSettingsVM settings)
        {
            try
            {
                string tabOutterImage = "CommonDimensioning";


                if (settings.MainElementPriorities.Front())
                    tabOutterImage += "F";
                if (settings.MainElementPriorities.Side())
                    tabOutterImage += "S";
                if (settings.MainElementPriorities.Back())
                    tabOutterImage += "B";

                tabOutterImage += ".png";

                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + tabOutterImage;

            }
            catch
            {

            }
        }
    }

    public class DimensioningRulesTabProvider : TreeViewTabProviderBase
    {
        public DimensioningRulesTabProvider() : base()
        {
            TAG = "DimensioningRules";
            DisplayName = "Dimensioning Rules";
            TabOutterImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimensioningRulesSide.png";
        }

        public void RefreshTabImages(SmartAssemblies.DimensioningConfig.SmartAssembliesSettingsVM settings)
        {
            try
            {
                string tabOutterImage = "DimensioningRules";



                // PositioningRule can equal only one of the two values, so at most one suffix is
                // added. Any other rule leaves "DimensioningRules.png".
                if (settings.PositioningRule == SmartAssemblies.DimensionPositioningRules.TransintLine)
                    tabOutterImage += "TL";
                if (settings.PositioningRule == SmartAssemblies.DimensionPositioningRules.NoRule)
                    tabOutterImage += "NS";

                tabOutterImage += ".png";

                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + tabOutterImage;

            }
            catch
            {

            }
        }
    }


    public class NonStandartCutsTabProvider : TreeViewTabProviderBase
    {
        public NonStandartCutsTabProvider() : base()
        {
            TAG = "NonStandartCuts";
            DisplayName = "NonStandardCuts";
            TabOutterImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\NonStandartCutsSide.png";
        }

        /// <summary>
        /// The rule suffix comes before the join flag. For example, TransintLine with
        /// JoinNonStandartCuts set gives "NonStandartCutsTLJ.png".
        /// </summary>
        public void RefreshTabImages(SmartAssemblies.DimensioningConfig.SmartAssembliesSettingsVM settings)
        {
            try
            {
                string tabOutterImage = "NonStandartCuts";



                if (settings.PositioningRule == SmartAssemblies.DimensionPositioningRules.TransintLine)
                    tabOutterImage += "TL";
                else if (settings.PositioningRule == SmartAssemblies.DimensionPositioningRules.NoRule)
                    tabOutterImage += "NS";


                if (settings.JoinNonStandartCuts)
                    tabOutterImage += "J";


                tabOutterImage += ".png";

                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + tabOutterImage;

            }
            catch
            {

            }
        }
    }

    public class StandartCutsTabProvider : TreeViewTabProviderBase
    {
        public StandartCutsTabProvider() : base()
        {
            TAG = "StandartCuts";
            DisplayName = "StandardCuts";
            TabOutterImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\StandartCutsSide.png";
        }

        public void RefreshTabImages(SmartAssemblies.DimensioningConfig.SmartAssembliesSettingsVM settings)
        {
            try
            {
                string tabOutterImage = "StandartCuts";



                if (settings.PositioningRule == SmartAssemblies.DimensionPositioningRules.TransintLine)
                    tabOutterImage += "TL";
                else if (settings.PositioningRule == SmartAssemblies.DimensionPositioningRules.NoRule)
                    tabOutterImage += "NS";




                // JoinStandartAndNonStandartCuts wins over JoinStandartCuts. With both flags set
                // the suffix is "JALL" alone. For example, NoRule with only JoinStandartCuts gives
                // "StandartCutsNSJ.png".
                if (settings.JoinStandartAndNonStandartCuts)
                    tabOutterImage += "JALL";
                else if (settings.JoinStandartCuts)
                    tabOutterImage += "J";

                tabOutterImage += ".png";

                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + tabOutterImage;

            }
            catch
            {

            }
        }
    }


    public class OpeningsTabProvider : TreeViewTabProviderBase
    {
        public OpeningsTabProvider() : base()
        {
            TAG = "Openings";
            DisplayName = "Openings";
            TabOutterImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\OpeningsSide.png";
        }

        public void RefreshTabImages(SmartAssemblies.DimensioningConfig.SmartAssembliesSettingsVM settings)
        {
            try
            {
                string tabOutterImage = "Openings";



                if (settings.PositioningRule == SmartAssemblies.DimensionPositioningRules.TransintLine)
                    tabOutterImage += "TL";
                else if (settings.PositioningRule == SmartAssemblies.DimensionPositioningRules.NoRule)
                    tabOutterImage += "NS";

                if (settings.JoinOpeningsInOneLine)
                    tabOutterImage += "J";



                // The comparison is strictly greater than 4, so 5 gives "DO" and 4 gives "DC". One
                // of the two is always appended. For example, NoRule, JoinOpeningsInOneLine set
                // and a value of 6 give "OpeningsNSJDO.png".
                if (settings.CutIsOpeningIfBiggerThen > 4)
                    tabOutterImage += "DO";
                else
                    tabOutterImage += "DC";

                tabOutterImage += ".png";

                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + tabOutterImage;

            }
            catch
            {

            }
        }
    }

    public class MeSlitOnEqualityTabProvider : TreeViewTabProviderBase
    {
        public MeSlitOnEqualityTabProvider() : base()
        {
            TAG = "MESlitOnEquality";
            DisplayName = "Split Dimensions on Equality";
            TabOutterImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\JointDimensionsSide.png";
        }

        /// <summary>
        /// Reads only MainElementSplitOnEquality, so the result is "JointDimensionsJ.png" or
        /// "JointDimensions.png".
        /// </summary>
        public void RefreshTabImages(SmartAssemblies.DimensioningConfig.SmartAssembliesSettingsVM settings)
        {
            try
            {
                string tabOutterImage = "JointDimensions";


                if (settings.MainElementSplitOnEquality.SplitDimensionsOnEquality)
                    tabOutterImage += "J";

                tabOutterImage += ".png";

                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + tabOutterImage;

            }
            catch
            {

            }
        }
    }


    public class SmartDimensioningTabProvider : TreeViewTabProviderBase
    {
        public SmartDimensioningTabProvider() : base()
        {
            TAG = "SmartDimensioningTabTemplate";
            // The caption is looked up by localization key when the provider is constructed, not
            // when the language changes later.
            DisplayName = Ac.Mui.Localization.GetString("globalCaptionSmartDimensions");
            TabOutterImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\SmartDimensionsSide.png";
            TabInnerImage = "pack://application:,,,/RalroRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\SmartDimensionsBottom.png";
        }

        /// <summary>
        /// The body is empty, so the reflective refresh finds and calls it, but the images keep
        /// their constructor values.
        /// </summary>
        public void RefreshTabImages(SmartAssemblies.DimensioningConfig.SmartAssembliesSettingsVM settings)
        {



        }
    }
}
