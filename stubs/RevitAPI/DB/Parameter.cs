// Stand-in for the Revit API (not the real Autodesk assembly): a named value held by an element.
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public enum StorageType
    {
        None = 0,
        Integer = 1,
        Double = 2,
        String = 3,
        ElementId = 4
    }

    public class Definition
    {
        internal Definition(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public class Parameter
    {
        private object _value;

        internal Parameter(Element element, string name, StorageType storageType)
        {
            Element = element;
            Definition = new Definition(name);
            StorageType = storageType;
        }

        public Element Element { get; }

        public Definition Definition { get; }

        public StorageType StorageType { get; }

        public bool HasValue => _value != null;

        public string AsString() => StorageType == StorageType.String ? (string)_value : null;

        public int AsInteger() => StorageType == StorageType.Integer && _value != null ? (int)_value : 0;

        public double AsDouble() => StorageType == StorageType.Double && _value != null ? (double)_value : 0;

        public string AsValueString()
        {
            switch (StorageType)
            {
                case StorageType.String:
                    return AsString();
                case StorageType.Double:
                    return _value == null ? null : AsDouble().ToString(CultureInfo.InvariantCulture);
                default:
                    return _value?.ToString();
            }
        }

        public bool Set(string value) => SetValue(StorageType.String, value);

        public bool Set(int value) => SetValue(StorageType.Integer, value);

        public bool Set(double value) => SetValue(StorageType.Double, value);

        private bool SetValue(StorageType storageType, object value)
        {
            if (storageType != StorageType)
            {
                return false;
            }
            _value = value;
            return true;
        }

        /// <summary>Sets the value from its text form, as the model file holds it.</summary>
        internal void SetFromText(string text)
        {
            switch (StorageType)
            {
                case StorageType.Integer:
                    _value = int.Parse(text, CultureInfo.InvariantCulture);
                    break;
                case StorageType.Double:
                    _value = double.Parse(text, CultureInfo.InvariantCulture);
                    break;
                case StorageType.ElementId:
                    _value = new ElementId(long.Parse(text, CultureInfo.InvariantCulture));
                    break;
                default:
                    _value = text;
                    break;
            }
        }
    }
}
