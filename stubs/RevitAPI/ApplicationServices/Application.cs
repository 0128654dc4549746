// Stand-in for the Revit API (not the real Autodesk assembly): the host application, which opens the plain
// XML model files of this stand-in (see ModelFileReader).
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.ApplicationServices
{
    public class Application
    {
        private readonly List<Document> _documents = new List<Document>();

        public string LoginUserId { get; set; } = System.Environment.UserName;

        public string VersionNumber { get; set; } = "2024";

        private DefinitionFile _definitionFile;

        internal Document ActiveDocument => _documents.LastOrDefault();

        public string SharedParametersFilename { get; set; } = "";

        /// <summary>Raised when a transaction of one of the application's documents is committed.</summary>
        public event System.EventHandler<DB.Events.DocumentChangedEventArgs> DocumentChanged;

        internal void OnTransactionCommitted(Document document, string transactionName)
        {
            DocumentChanged?.Invoke(this, new DB.Events.DocumentChangedEventArgs(document, transactionName));
        }

        /// <summary>The shared parameter definitions; null while no shared parameter file is set.</summary>
        public DefinitionFile OpenSharedParameterFile()
        {
            if (string.IsNullOrEmpty(SharedParametersFilename))
            {
                return null;
            }
            return _definitionFile ?? (_definitionFile = new DefinitionFile());
        }

        public Document OpenDocumentFile(string fileName)
        {
            var document = ModelFileReader.Read(this, fileName);
            _documents.Add(document);
            return document;
        }
    }
}
