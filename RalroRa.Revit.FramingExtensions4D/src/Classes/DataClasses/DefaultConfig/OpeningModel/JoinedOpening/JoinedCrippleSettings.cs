/*
 * Extends top cripple settings with a start offset and a flag for placing top cripples by a
 * virtual header, and can be built from existing top cripple settings.
 */
using RalroRa.Revit.FramingExtensions4D.Classes.DataClasses.Opening.OpeningModel.Configurations;
using RalroRa.Utilities;

namespace RalroRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.JoinedOpening
{
    public class JoinedCrippleSettings: TopCrippleSettings
    {
        public double StartOffset { get; set; }

        public bool TopCripplesPlacingByVirtualHeader { get; set; }
       
        public JoinedCrippleSettings()
        {
            
        }

        public JoinedCrippleSettings(TopCrippleSettings settings)
        {
            // This constructor does not itself assign StartOffset or the placement flag.
            ReflectionUtils.CopyBaseClassValuesToDerivedClass(settings, this);
        }

    }
}
