using System;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB;

namespace RalroRa.Revit.FramingExtensions4D.Classes.WorkShop.ExtendedData
{
    /// <summary>
    /// This class encapsulates methods to create a schema used to store tool infos.
    /// </summary>
    public static class AssemblyPersistence
    {
        #region Constants

        /// <summary>
        /// The schema is found by this GUID, so changing it leaves data already stored in models
        /// unreachable. A registered schema cannot be changed, so a different field layout also
        /// needs a new GUID.
        /// </summary>
        static Guid _schemaGuid = new Guid("0C881CE1-1CD3-4ACE-B67D-F0203F4CD53E");
        private const string _schemaName = "tools4Revit_SmartAssembliesInfo";
        private const string _documentation = "Schema for Smart Assemblies tool information.";

        private const string _fieldName = "Info";
        private const string _configurationFieldName = "Configuration";
        #endregion
        #region Properties

        /// <summary>
        /// Name of the field storing the tool information.
        /// </summary>
        public static string FieldName
        {
            get { return _fieldName; }
        }
        public static string ConfigurationFieldName
        {
            get { return _configurationFieldName; }
        }
        #endregion
        #region SchemaCreation

        /// <summary>
        /// Create the schema used to store the tool information as a string map.
        /// </summary>
        static Schema CreateSchema()
        {
            SchemaBuilder schemaBuilder = new SchemaBuilder(_schemaGuid);

            // With public read and write access, any add-in can read or change the stored entries.
            schemaBuilder.SetReadAccessLevel(AccessLevel.Public);
            schemaBuilder.SetWriteAccessLevel(AccessLevel.Public);
            schemaBuilder.SetVendorId("AGAC");
            schemaBuilder.SetSchemaName(_schemaName);
            schemaBuilder.SetDocumentation(_documentation);

            // Tool information is stored as a map from text keys to text values.
            schemaBuilder.AddMapField(_fieldName, typeof(String), typeof(String)).SetDocumentation(_documentation);

            return schemaBuilder.Finish();
        }

        /// <summary>
        /// Retrieve the schema.
        /// </summary>
        /// <returns>The schema.</returns>
        public static Schema GetSchema()
        {
            try
            {
                return Schema.Lookup(_schemaGuid);
            }
            catch (Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// Check if schema exists otherwise create it
        /// </summary>
        public static Schema GetOrCreateSchema()
        {
            try
            {
                Schema schema = Schema.Lookup(_schemaGuid);

                // A null lookup means the schema is not registered in this session yet.
                if (schema == null)
                {
                    schema = CreateSchema();
                }

                return schema;
            }
            catch (Exception)
            {
            }

            // Callers get null if the lookup or the creation throws.
            return null;
        }
        #endregion
    }
}
