using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Prism.Events;
using RalroRa.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using RalroRa.Wpf.Extensions.Base;
using RalroRa.Wpf.Extensions.ObservableCollections;

namespace RalroRa.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    /// <summary>
    /// The Smart Assemblies dimensioning settings that the settings tree shows.
    /// </summary>
    public class SmartAssembliesSettingsVM : BindableBase
    {
        private DimensionPositioningRules _positioningRule;
        private bool _joinStandartCuts;
        private bool _joinNonStandartCuts;
        private bool _joinStandartAndNonStandartCuts;
        private bool _joinOpeningsInOneLine;
        private double _cutIsOpeningIfBiggerThen;

        public IEventAggregator _eventAggregator;

        public MainElementPriorities MainElementPriorities { get; set; } = new MainElementPriorities();

        public VisibilityMainElement VisibilityMainElement { get; set; } = new VisibilityMainElement();

        public MainElementSplitOnEquality MainElementSplitOnEquality { get; set; } = new MainElementSplitOnEquality();

        public DimensionPriorities DimesnionPrioritys { get; set; } = new DimensionPriorities();

        public DimensionPositioningRules PositioningRule { get => _positioningRule; set => SetProperty(ref _positioningRule, value); }

        public bool JoinStandartCuts { get => _joinStandartCuts; set => SetProperty(ref _joinStandartCuts, value); }

        public bool JoinNonStandartCuts { get => _joinNonStandartCuts; set => SetProperty(ref _joinNonStandartCuts, value); }

        public bool JoinStandartAndNonStandartCuts { get => _joinStandartAndNonStandartCuts; set => SetProperty(ref _joinStandartAndNonStandartCuts, value); }

        public bool JoinOpeningsInOneLine { get => _joinOpeningsInOneLine; set => SetProperty(ref _joinOpeningsInOneLine, value); }

        /// <summary>
        /// The size above which a cut counts as an opening.
        /// </summary>
        public double CutIsOpeningIfBiggerThen { get => _cutIsOpeningIfBiggerThen; set => SetProperty(ref _cutIsOpeningIfBiggerThen, value); }
    }

    /// <summary>
    /// An item of a priority list and whether it is selected.
    /// </summary>
    public class PriorityItem<T> : BindableBase
    {
        private bool _isSelected;

        public PriorityItem(T item)
        {
            Item = item;
        }

        public T Item { get; }

        public bool IsSelected { get => _isSelected; set => SetProperty(ref _isSelected, value); }
    }

    public enum DimensioningSide
    {
        Front,
        Side,
        Back
    }

    /// <summary>
    /// The sides of the main element that are dimensioned.
    /// </summary>
    public class MainElementPriorities
    {
        public ObservableCollectionEx<PriorityItem<DimensioningSide>> Priorities { get; set; } = new ObservableCollectionEx<PriorityItem<DimensioningSide>>
        {
            new PriorityItem<DimensioningSide>(DimensioningSide.Front),
            new PriorityItem<DimensioningSide>(DimensioningSide.Side),
            new PriorityItem<DimensioningSide>(DimensioningSide.Back)
        };

        public bool Front() => IsSelected(DimensioningSide.Front);

        public bool Side() => IsSelected(DimensioningSide.Side);

        public bool Back() => IsSelected(DimensioningSide.Back);

        private bool IsSelected(DimensioningSide side) => Priorities.Any(p => p.Item == side && p.IsSelected);
    }

    /// <summary>
    /// Visibility settings of the main element.
    /// </summary>
    public class VisibilityMainElement : BindableBase
    {
        /// <summary>
        /// Handles a change of these settings; nothing depends on them yet.
        /// </summary>
        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {
        }
    }

    public class MainElementSplitOnEquality : BindableBase
    {
        private bool _splitDimensionsOnEquality;

        public bool SplitDimensionsOnEquality { get => _splitDimensionsOnEquality; set => SetProperty(ref _splitDimensionsOnEquality, value); }
    }

    /// <summary>
    /// The dimensioning priority of each kind of item, and where notes go.
    /// </summary>
    public class DimensionPriorities
    {
        public List<PriorityItem<DimensionableItemType>> Priority { get; set; } = Enum.GetValues(typeof(DimensionableItemType))
            .Cast<DimensionableItemType>().Select(item => new PriorityItem<DimensionableItemType>(item)).ToList();

        public NotePositioningSettings NotePositioningSettings { get; set; } = new NotePositioningSettings();
    }

    public class NotePositioningSettings : BindableBase
    {
        private bool _putNoteUnderlines;
        private bool _noteUnderlineTop;
        private bool _noteUnderlineBottom;
        private bool _noteUnderlineLeft;
        private bool _noteUnderlineRight;
        private bool _joinDimensionCorners;

        public bool PutNoteUnderlines { get => _putNoteUnderlines; set => SetProperty(ref _putNoteUnderlines, value); }

        public bool NoteUnderlineTop { get => _noteUnderlineTop; set => SetProperty(ref _noteUnderlineTop, value); }

        public bool NoteUnderlineBottom { get => _noteUnderlineBottom; set => SetProperty(ref _noteUnderlineBottom, value); }

        public bool NoteUnderlineLeft { get => _noteUnderlineLeft; set => SetProperty(ref _noteUnderlineLeft, value); }

        public bool NoteUnderlineRight { get => _noteUnderlineRight; set => SetProperty(ref _noteUnderlineRight, value); }

        public bool JoinDimensionCorners { get => _joinDimensionCorners; set => SetProperty(ref _joinDimensionCorners, value); }
    }
}
