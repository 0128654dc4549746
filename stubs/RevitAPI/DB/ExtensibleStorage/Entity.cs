// Stand-in for the Revit API (not the real Autodesk assembly): extensible-storage entities, the values of a
// schema's fields kept on an element.
using System.Collections.Generic;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public class Entity
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public Entity(Schema schema)
        {
            Schema = schema;
        }

        internal Entity()
        {
        }

        public Schema Schema { get; }

        public bool IsValid() => Schema != null;

        public T Get<T>(string fieldName) => _values.TryGetValue(fieldName, out var value) ? (T)value : default;

        public void Set<T>(string fieldName, T value) => _values[fieldName] = value;
    }
}
