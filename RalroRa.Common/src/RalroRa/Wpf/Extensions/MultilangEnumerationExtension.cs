using System;
using System.Linq;
using System.Windows.Markup;

namespace RalroRa.Wpf.Extensions
{
    /// <summary>
    /// Markup extension that gives the members of an enum with their captions, for example as a combo box's items.
    /// </summary>
    public abstract class MultilangEnumerationExtension : MarkupExtension
    {
        private readonly Type _enumType;
        private readonly bool _sortByCaption;

        protected MultilangEnumerationExtension(Type enumType, bool sortByCaption)
        {
            _enumType = enumType;
            _sortByCaption = sortByCaption;
        }

        /// <summary>
        /// The caption of the enum value.
        /// </summary>
        public abstract string GetMultilanguageString(object enumValue);

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            var members = Enum.GetValues(_enumType).Cast<object>()
                .Select(value => new EnumerationMember(value, GetMultilanguageString(value)));
            return (_sortByCaption ? members.OrderBy(m => m.Description) : members).ToArray();
        }

        /// <summary>
        /// An enum value with its caption.
        /// </summary>
        public class EnumerationMember
        {
            public EnumerationMember(object value, string description)
            {
                Value = value;
                Description = description;
            }

            public object Value { get; }

            public string Description { get; }
        }
    }
}
