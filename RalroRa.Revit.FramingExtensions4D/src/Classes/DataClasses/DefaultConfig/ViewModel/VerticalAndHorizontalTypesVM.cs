/*
 * Plain property holders with no logic: one object pairs two settings groups of the same shape,
 * for vertical and horizontal elements, each holding five rule parameters.
 */
namespace RalroRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    public class VerticalAndHorizontalTypesVM
    {
        public TypeSettingsVM VerticalElementsSettings { get; set; }
        public TypeSettingsVM HorizontalElementsSettings { get; set; }
    }

    /// <summary>
    /// No property is initialized here, so each starts null until a caller assigns it.
    /// </summary>
    public class TypeSettingsVM
    {
        
        public Forms.RP.RuleParameterExtended SelectedType { get; set; }
        

        public Forms.RP.RuleParameterExtended Width { get; set; }

        public Forms.RP.RuleParameterExtended Depth { get; set; }


        public Forms.RP.RuleParameterExtended DepthByLayer { get; set; }
        public Forms.RP.RuleParameterExtended UseForAll { get; set; }
    }
}
