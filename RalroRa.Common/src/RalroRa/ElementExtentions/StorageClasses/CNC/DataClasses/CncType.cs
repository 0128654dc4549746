namespace RalroRa.ElementExtentions.StorageClasses.CNC.DataClasses
{
    /// <summary>
    /// The CNC machines and formats.
    /// </summary>
    public enum CncType
    {
        FramingExtensionsCncMetalExporter,
        TechTS400,
        ScotsDALE,
        ScotsSimpson,
        Howick,
        HowickFrama
    }

    public static class CncTypeExtensions
    {
        /// <summary>
        /// Whether the type is one of the Howick machines.
        /// </summary>
        public static bool IsHowick(this CncType cncType)
        {
            return cncType == CncType.Howick || cncType == CncType.HowickFrama;
        }
    }
}
