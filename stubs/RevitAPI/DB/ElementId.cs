// Stand-in for the Revit API (not the real Autodesk assembly): element ids as plain numbers.
using System;

namespace Autodesk.Revit.DB
{
    public class ElementId : IEquatable<ElementId>
    {
        public static readonly ElementId InvalidElementId = new ElementId(-1L);

        public ElementId(long id)
        {
            Value = id;
        }

        public ElementId(int id) : this((long)id)
        {
        }

        public ElementId(BuiltInCategory category) : this((long)category)
        {
        }

        public long Value { get; }

        public int IntegerValue => (int)Value;

        public bool Equals(ElementId other) => other is not null && other.Value == Value;

        public override bool Equals(object obj) => Equals(obj as ElementId);

        public override int GetHashCode() => Value.GetHashCode();

        public override string ToString() => Value.ToString();

        public static bool operator ==(ElementId a, ElementId b) => a is null ? b is null : a.Equals(b);

        public static bool operator !=(ElementId a, ElementId b) => !(a == b);
    }
}
