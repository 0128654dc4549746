namespace RalroRa.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority
{
    /// <summary>
    /// The kinds of item Smart Assemblies dimensions, in the order of their priority.
    /// </summary>
    public enum DimensionableItemType
    {
        HostedElements,
        HostedMasses,
        HostedSteelElements,
        Openings,
        ClosedLoopHoles,
        CutHole,
        TotalDimenison,
        CutOpeningByDepth,
        CutOpeningNonStandart,
        Rebar
    }
}
