namespace RalroRa.CncUtils
{
    /// <summary>
    /// What an export is made from; it names the export's folder.
    /// </summary>
    public enum ExportType
    {
        FramesOutOfWall,
        FramesOutOfFloor,
        FramesOutOfRoof,
        MultipleFromSelection,
        ExportOnlyMaterials
    }
}
