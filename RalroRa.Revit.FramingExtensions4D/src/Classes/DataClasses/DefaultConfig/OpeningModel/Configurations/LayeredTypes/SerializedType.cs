namespace RalroRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes
{
    /// <summary>
    /// A family type as a layered configuration stores it.
    /// </summary>
    public class SerializedType : CommonTypeInfoBase
    {
    }
}
