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

        internal Document ActiveDocument => _documents.LastOrDefault();

        public Document OpenDocumentFile(string fileName)
        {
            var document = ModelFileReader.Read(fileName);
            _documents.Add(document);
            return document;
        }
    }
}
