namespace RalroRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    /// <summary>
    /// A nogging block row of the framing settings; rows after the first are numbered 2, 3, ...
    /// </summary>
    public class NoggingBlockVm : RuleParameterExtendedProvider
    {
        public int Index { get; set; }

        /// <summary>
        /// Nothing for the first row (index 0), else a space and the row's number: index 1 gives " 2".
        /// </summary>
        public string GetIndexString()
        {
            return Index <= 0 ? "" : " " + (Index + 1);
        }
    }
}
