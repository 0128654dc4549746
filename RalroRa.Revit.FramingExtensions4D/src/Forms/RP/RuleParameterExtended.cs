using RalroRa.Wpf.Extensions.Base;

namespace RalroRa.Revit.FramingExtensions4D.Forms.RP
{
    /// <summary>
    /// A rule parameter shown in the framing settings.
    /// </summary>
    public class RuleParameterExtended : BindableBase
    {
        public object ValueObject { get; set; }
    }
}
