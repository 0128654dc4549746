using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using RalroRa.Utilities.SerializationUtils;

namespace RalroRa.ElementExtentions.StorageClasses.CNC
{
    /// <summary>
    /// The project's simple CNC export settings: which parameters give the members' labels and the hosts' file
    /// names. Kept with the project information in extensible storage.
    /// </summary>
    public class SimpleCncExportConfiguration
    {
        private static readonly Guid SchemaGuid = new Guid("6F2B1E4C-5B0D-4E8A-9C3F-2D7A1B8E6C40");
        private const string FieldName = "Configuration";

        /// <summary>
        /// The member parameter whose value labels a member; the member's id when it has no value.
        /// </summary>
        public string LabelParameterName { get; set; } = "Mark";

        /// <summary>
        /// The host parameter whose value names a host's CNC file; the host's id when it has no value.
        /// </summary>
        public string FileNameParameterName { get; set; } = "Mark";

        /// <summary>
        /// The settings kept with the project; the defaults when it keeps none.
        /// </summary>
        public static SimpleCncExportConfiguration Open(Document doc)
        {
            var schema = Schema.Lookup(SchemaGuid);
            var entity = schema == null ? null : doc.ProjectInformation?.GetEntity(schema);
            var xml = entity != null && entity.IsValid() ? entity.Get<string>(FieldName) : null;
            return string.IsNullOrEmpty(xml)
                ? new SimpleCncExportConfiguration()
                : (SimpleCncExportConfiguration)Serializer.DeserializeXml(xml, typeof(SimpleCncExportConfiguration), false);
        }

        /// <summary>
        /// Keeps the settings with the project information.
        /// </summary>
        public void Save(Document doc)
        {
            var schema = Schema.Lookup(SchemaGuid);
            if (schema == null)
            {
                var builder = new SchemaBuilder(SchemaGuid);
                builder.SetSchemaName("RalroRa_SimpleCncExportConfiguration");
                builder.AddSimpleField(FieldName, typeof(string));
                schema = builder.Finish();
            }
            var entity = new Entity(schema);
            entity.Set(FieldName, Serializer.SerializeXml(this));
            doc.ProjectInformation.SetEntity(entity);
        }
    }
}
