namespace RalroRa.Revit.Extentions.Serialization
{
    /// <summary>
    /// A point or vector that XML serialization can write and read, unlike Revit's XYZ.
    /// </summary>
    public class XYZ
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
    }
}
