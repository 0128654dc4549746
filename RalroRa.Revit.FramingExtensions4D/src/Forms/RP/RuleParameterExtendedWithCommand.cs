/*
 * Adds a command and a caption to a rule parameter; only the caption raises change notification
 * and is written to XML, because the command is marked to be skipped by XmlSerializer.
 */
using System.Windows.Input;
using System.Xml.Serialization;

namespace RalroRa.Revit.FramingExtensions4D.Forms.RP
{
    public class RuleParameterExtendedWithCommand : RuleParameterExtended
    {
        private string _commandCaption;

        /// <summary>
        /// Команда
        /// </summary>
        [XmlIgnore]
        public ICommand Command { get; set; }

        /// <summary>
        /// Заголовок команды
        /// </summary>
        public string CommandCaption
        {
            get => _commandCaption;
            set
            {
                _commandCaption = value;
                // Runs on every assignment, even when the value is unchanged.
                OnPropertyChanged(nameof(CommandCaption));
            }
        }
    }
}
