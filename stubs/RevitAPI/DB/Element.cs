// Stand-in for the Revit API (not the real Autodesk assembly): an element of the in-memory document, with
// its id, unique id, category, name, location and parameters.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Element
    {
        internal readonly List<Parameter> ParameterList = new List<Parameter>();

        internal Element()
        {
        }

        public Document Document { get; internal set; }

        public ElementId Id { get; internal set; }

        public string UniqueId { get; internal set; }

        public virtual string Name { get; set; } = "";

        public Category Category { get; internal set; }

        public Location Location { get; internal set; }

        internal ElementId TypeId { get; set; } = ElementId.InvalidElementId;

        public Parameter LookupParameter(string name) => ParameterList.FirstOrDefault(p => p.Definition.Name == name);

        public ElementId GetTypeId() => TypeId;

        private readonly Dictionary<System.Guid, ExtensibleStorage.Entity> _entities = new Dictionary<System.Guid, ExtensibleStorage.Entity>();

        /// <summary>The element's entity of the schema; an invalid entity when it has none.</summary>
        public ExtensibleStorage.Entity GetEntity(ExtensibleStorage.Schema schema) =>
            _entities.TryGetValue(schema.GUID, out var entity) ? entity : new ExtensibleStorage.Entity();

        public void SetEntity(ExtensibleStorage.Entity entity) => _entities[entity.Schema.GUID] = entity;

        /// <summary>Adds a parameter to this element; the model reader and parameter bindings use it.</summary>
        internal Parameter AddParameter(string name, StorageType storageType)
        {
            var parameter = LookupParameter(name);
            if (parameter == null)
            {
                parameter = new Parameter(this, name, storageType);
                ParameterList.Add(parameter);
            }
            return parameter;
        }

        public override string ToString() => $"{GetType().Name} {Id} {Name}";
    }

    public class ElementType : Element
    {
        internal ElementType()
        {
        }

        internal string FamilyName { get; set; } = "";
    }

    public abstract class Location
    {
    }

    public class LocationCurve : Location
    {
        public LocationCurve(Curve curve)
        {
            Curve = curve;
        }

        public Curve Curve { get; set; }
    }

    public class LocationPoint : Location
    {
        public LocationPoint(XYZ point)
        {
            Point = point;
        }

        public XYZ Point { get; set; }
    }
}
