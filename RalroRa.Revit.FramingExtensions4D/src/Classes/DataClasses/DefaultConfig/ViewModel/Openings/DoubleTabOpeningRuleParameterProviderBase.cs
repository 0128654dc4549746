using System.Collections.Generic;
using RalroRa.Revit.FramingExtensions4D.Forms.RP;

namespace RalroRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings
{
    /// <summary>
    /// An opening tab with a second level of tabs held in its rule parameters' values.
    /// </summary>
    public class DoubleTabOpeningRuleParameterProviderBase : RuleParameterExtendedProvider
    {
        public List<RuleParameterExtended> RuleParameters { get; set; } = new List<RuleParameterExtended>();
    }
}
