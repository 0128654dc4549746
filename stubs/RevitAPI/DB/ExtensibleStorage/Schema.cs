// Stand-in for the Revit API (not the real Autodesk assembly): extensible-storage schemas, registered for the
// session by their GUID.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public enum AccessLevel
    {
        Public = 1
    }

    public class Schema
    {
        private static readonly Dictionary<Guid, Schema> Registered = new Dictionary<Guid, Schema>();

        internal Schema(Guid guid, string schemaName)
        {
            GUID = guid;
            SchemaName = schemaName;
        }

        public Guid GUID { get; }

        public string SchemaName { get; }

        public static Schema Lookup(Guid guid)
        {
            lock (Registered)
            {
                return Registered.TryGetValue(guid, out var schema) ? schema : null;
            }
        }

        internal static Schema Register(Schema schema)
        {
            lock (Registered)
            {
                if (Registered.ContainsKey(schema.GUID))
                {
                    throw new InvalidOperationException("A schema with this GUID already exists.");
                }
                Registered.Add(schema.GUID, schema);
                return schema;
            }
        }
    }

    public class FieldBuilder
    {
        public FieldBuilder SetDocumentation(string documentation) => this;
    }

    public class SchemaBuilder
    {
        private readonly Guid _guid;
        private string _schemaName;

        public SchemaBuilder(Guid guid)
        {
            _guid = guid;
        }

        public SchemaBuilder SetReadAccessLevel(AccessLevel level) => this;

        public SchemaBuilder SetWriteAccessLevel(AccessLevel level) => this;

        public SchemaBuilder SetVendorId(string vendorId) => this;

        public SchemaBuilder SetDocumentation(string documentation) => this;

        public SchemaBuilder SetSchemaName(string schemaName)
        {
            _schemaName = schemaName;
            return this;
        }

        public FieldBuilder AddSimpleField(string fieldName, Type fieldType) => new FieldBuilder();

        public FieldBuilder AddMapField(string fieldName, Type keyType, Type valueType) => new FieldBuilder();

        public Schema Finish() => Schema.Register(new Schema(_guid, _schemaName));
    }
}
