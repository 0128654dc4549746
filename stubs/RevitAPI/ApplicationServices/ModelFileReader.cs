// Stand-in for the Revit API (not the real Autodesk assembly): reads this stand-in's plain XML model file
// into an in-memory document. Element classes are named by the Class attribute; Family and Type name a
// family and its type, made once per name pair; Host names the host element; Line and Point give the
// location; Parameter children give parameters (Type = String, Integer, Double or ElementId).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.ApplicationServices
{
    internal static class ModelFileReader
    {
        public static Document Read(string fileName)
        {
            var root = XDocument.Load(fileName).Root;
            var document = new Document
            {
                PathName = System.IO.Path.GetFullPath(fileName),
                Title = (string)root.Attribute("Title") ?? System.IO.Path.GetFileNameWithoutExtension(fileName),
                DisplayUnitSystem = (DisplayUnit)Enum.Parse(typeof(DisplayUnit), (string)root.Attribute("DisplayUnitSystem") ?? "METRIC")
            };
            var read = new List<(XElement Node, Element Element)>();
            foreach (var node in root.Elements("Element"))
            {
                var element = CreateElement((string)node.Attribute("Class") ?? nameof(Element));
                element.Name = (string)node.Attribute("Name") ?? "";
                element.Category = document.GetCategory(ParseCategory((string)node.Attribute("Category")));
                element.Location = ReadLocation(node);
                foreach (var parameterNode in node.Elements("Parameter"))
                {
                    var storageType = (StorageType)Enum.Parse(typeof(StorageType), (string)parameterNode.Attribute("Type") ?? "String");
                    var parameter = element.AddParameter((string)parameterNode.Attribute("Name"), storageType);
                    if (parameterNode.Attribute("Value") != null)
                    {
                        parameter.SetFromText((string)parameterNode.Attribute("Value"));
                    }
                }
                document.AddElement(element, (long)node.Attribute("Id"), (string)node.Attribute("UniqueId"));
                read.Add((node, element));
            }
            foreach (var (node, element) in read)
            {
                LinkElement(document, node, element);
            }
            document.ActiveView = document.Elements.OfType<View>().FirstOrDefault();
            return document;
        }

        private static Element CreateElement(string className)
        {
            var type = typeof(Element).Assembly.GetTypes()
                .FirstOrDefault(t => t.Name == className && typeof(Element).IsAssignableFrom(t) && !t.IsAbstract);
            if (type == null)
            {
                throw new FormatException($"Unknown element class '{className}'.");
            }
            return (Element)Activator.CreateInstance(type, true);
        }

        private static BuiltInCategory ParseCategory(string name)
        {
            return name == null ? BuiltInCategory.INVALID : (BuiltInCategory)Enum.Parse(typeof(BuiltInCategory), name);
        }

        private static Location ReadLocation(XElement node)
        {
            var line = node.Element("Line");
            if (line != null)
            {
                return new LocationCurve(Line.CreateBound(ReadPoint(line, "0"), ReadPoint(line, "1")));
            }
            var point = node.Element("Point");
            return point == null ? null : new LocationPoint(ReadPoint(point, ""));
        }

        private static XYZ ReadPoint(XElement node, string suffix)
        {
            double Read(string axis) => double.Parse((string)node.Attribute(axis + suffix) ?? "0", CultureInfo.InvariantCulture);
            return new XYZ(Read("X"), Read("Y"), Read("Z"));
        }

        private static void LinkElement(Document document, XElement node, Element element)
        {
            var familyName = (string)node.Attribute("Family");
            var typeName = (string)node.Attribute("Type");
            if (typeName != null)
            {
                var symbol = GetOrCreateType(document, familyName ?? "", typeName, element.Category);
                element.TypeId = symbol.Id;
                if (element is FamilyInstance instance)
                {
                    instance.Symbol = symbol;
                }
            }
            var hostId = (string)node.Attribute("Host");
            if (hostId != null && element is FamilyInstance hosted)
            {
                hosted.Host = document.GetElement(new ElementId(long.Parse(hostId, CultureInfo.InvariantCulture)));
            }
        }

        private static FamilySymbol GetOrCreateType(Document document, string familyName, string typeName, Category category)
        {
            var symbol = document.Elements.OfType<FamilySymbol>().FirstOrDefault(s => s.FamilyName == familyName && s.Name == typeName);
            if (symbol != null)
            {
                return symbol;
            }
            var family = document.Elements.OfType<Family>().FirstOrDefault(f => f.Name == familyName)
                         ?? document.AddElement(new Family { Name = familyName, Category = category });
            return document.AddElement(new FamilySymbol { Name = typeName, FamilyName = familyName, Family = family, Category = category });
        }
    }
}
