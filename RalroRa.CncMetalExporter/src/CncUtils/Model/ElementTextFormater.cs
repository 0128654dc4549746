using Autodesk.Revit.DB;
using RalroRa.ElementExtentions.StorageClasses.CNC;
using RalroRa.ElementUtils;

namespace RalroRa.CncUtils.Model
{
    /// <summary>
    /// The texts of exported elements, as the project's simple export settings say.
    /// </summary>
    public class ElementTextFormater
    {
        private readonly SimpleCncExportConfiguration _configuration;

        public ElementTextFormater(SimpleCncExportConfiguration configuration)
        {
            _configuration = configuration;
        }

        /// <summary>
        /// The label of a member: its label parameter's value, else its id.
        /// </summary>
        public string GetIdenifyingText(Element element) => ValueOrId(element, _configuration.LabelParameterName);

        /// <summary>
        /// The CNC file name of a host: its file-name parameter's value, else its id.
        /// </summary>
        public string GetExportFileName(Element element) => ValueOrId(element, _configuration.FileNameParameterName);

        private static string ValueOrId(Element element, string parameterName)
        {
            var value = string.IsNullOrEmpty(parameterName) ? null : ParameterUtilsAc.GetParameterValueString(element, parameterName);
            return string.IsNullOrWhiteSpace(value) ? element.Id.ToString() : value;
        }
    }
}
