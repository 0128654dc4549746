namespace RalroRa.Revit.FramingExtensions4D.Classes.Mark
{
    /// <summary>
    /// The kind of a frame member.
    /// </summary>
    public enum StudType
    {
        INVALID,
        VerticalStud,
        TopStud,
        BottomStud,
        KingStud,
        TrimmerStud,
        TopTrimmerStud,
        BottomTrimmerStud,
        HeaderStud,
        TopSupportHeaderStud,
        SillStud,
        TopCrippleStud,
        TopCrippleRidgeStud,
        BottomCripleStud,
        RidgeStud,
        TopCover,
        BottomPad,
        NoggingStud,
        WallEndFEnd,
        Brace
    }
}
