using RalroRa.CncUtils.ExportDestination.Model;
using RalroRa.ElementExtentions;
using RalroRa.ElementUtils;

namespace RalroRa.CncUtils.BuisnessLogic.Providers
{
    /// <summary>
    /// Fills the project parts of file names from the project.
    /// </summary>
    public class FileNamingPartsFiller
    {
        private readonly DocumentContainer _documentContainer;

        public FileNamingPartsFiller(DocumentContainer documentContainer)
        {
            _documentContainer = documentContainer;
        }

        public FileNamingByParams FillFileNamingParts(FileNamingByParams fileNaming)
        {
            var projectInformation = _documentContainer.UiDoc.Document.ProjectInformation;
            foreach (var part in fileNaming.Parts)
            {
                if (part.Type == FileNamingPartType.ProjectName)
                {
                    part.FilledValue = _documentContainer.CurrentProjectFileNameWithoutExtension;
                }
                else if (part.Type == FileNamingPartType.ProjectParameter && projectInformation != null)
                {
                    part.FilledValue = ParameterUtilsAc.GetParameterValueString(projectInformation, part.Value);
                }
            }
            return fileNaming;
        }
    }
}
