using RalroRa.Revit.FramingExtensions4D.Classes.Mark;
using RalroRa.Wpf.Extensions.ObservableCollections;

namespace RalroRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    /// <summary>
    /// A tab of the framing settings that shows the rule parameters of one kind of member.
    /// </summary>
    public interface IRuleParameterExtendedProvider
    {
        string TAG { get; }

        string GroupName { get; }

        StudType StudsType { get; }

        string DisplayName { get; set; }
    }

    public class RuleParameterExtendedProvider : IRuleParameterExtendedProvider
    {
        public string TAG { get; set; }

        public string GroupName { get; set; }

        public StudType StudsType { get; set; }

        public string DisplayName { get; set; }
    }

    /// <summary>
    /// A node of the framing settings tree with its tabs.
    /// </summary>
    public class NameIRuleParameterProviderExtended
    {
        public string TAG { get; set; }

        public string Name { get; set; }

        public string ImageResourceName { get; set; }

        public bool IsVisible { get; set; } = true;

        public ObservableCollectionEx<IRuleParameterExtendedProvider> RuleParamProvider { get; set; } = new ObservableCollectionEx<IRuleParameterExtendedProvider>();
    }

    /// <summary>
    /// A nogging row of the framing settings; rows after the first are numbered II, III, ...
    /// </summary>
    public class NoggingInfoVM : RuleParameterExtendedProvider
    {
        private static readonly (int Value, string Numeral)[] Numerals =
        {
            (1000, "M"), (900, "CM"), (500, "D"), (400, "CD"), (100, "C"), (90, "XC"),
            (50, "L"), (40, "XL"), (10, "X"), (9, "IX"), (5, "V"), (4, "IV"), (1, "I")
        };

        public int Index { get; set; }

        /// <summary>
        /// Nothing for the first row (index 0), else a space and the row's Roman number: index 1 gives " II".
        /// </summary>
        public static string GetRomanNumberFromIndexSkipFirst(int index)
        {
            var number = index + 1;
            var roman = "";
            foreach (var (value, numeral) in Numerals)
            {
                for (; number >= value; number -= value)
                {
                    roman += numeral;
                }
            }
            return index <= 0 ? "" : " " + roman;
        }
    }
}
