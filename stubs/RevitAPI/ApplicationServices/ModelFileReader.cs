// Stand-in for the Revit API (not the real Autodesk assembly): reads this stand-in's plain XML model file
// into an in-memory document. Element classes are named by the Class attribute; Family and Type name a
// type: an element type of that name given in the file, else a family type made once per name pair; Host names
// the host element (the source element of a part); Line and Point give the location; Layer children give the
// compound layers of a wall, floor or roof type; Parameter children give parameters (Type = String, Integer,
// Double or ElementId), the value in the Value attribute or, for XML text, as the child elements.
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
        public static Document Read(Application application, string fileName)
        {
            var root = XDocument.Load(fileName).Root;
            var document = new Document(application)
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
                if (element is HostObjAttributes hostType)
                {
                    hostType.Layers.AddRange(node.Elements("Layer").Select(layer => new CompoundStructureLayer(
                        double.Parse((string)layer.Attribute("Width"), CultureInfo.InvariantCulture))));
                }
                foreach (var parameterNode in node.Elements("Parameter"))
                {
                    var storageType = (StorageType)Enum.Parse(typeof(StorageType), (string)parameterNode.Attribute("Type") ?? "String");
                    var parameter = element.AddParameter((string)parameterNode.Attribute("Name"), storageType);
                    var value = (string)parameterNode.Attribute("Value") ?? (parameterNode.HasElements ? string.Concat(parameterNode.Elements()) : null);
                    if (value != null)
                    {
                        parameter.SetFromText(value);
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
                var type = GetOrCreateType(document, familyName ?? "", typeName, element);
                element.TypeId = type.Id;
                if (element is FamilyInstance instance)
                {
                    instance.Symbol = type as FamilySymbol;
                }
            }
            var hostId = (string)node.Attribute("Host");
            if (hostId != null)
            {
                var host = document.GetElement(new ElementId(long.Parse(hostId, CultureInfo.InvariantCulture)));
                if (element is FamilyInstance hosted)
                {
                    hosted.Host = host;
                }
                else if (element is Part part)
                {
                    part.SourceElementId = host.Id;
                }
            }
        }

        private static ElementType GetOrCreateType(Document document, string familyName, string typeName, Element element)
        {
            var type = document.Elements.OfType<ElementType>().FirstOrDefault(s => s.FamilyName == familyName && s.Name == typeName);
            if (type != null)
            {
                return type;
            }
            var family = document.Elements.OfType<Family>().FirstOrDefault(f => f.Name == familyName)
                         ?? document.AddElement(new Family { Name = familyName, Category = element.Category });
            FamilySymbol symbol = element is DB.Structure.Truss ? new DB.Structure.TrussType() : new FamilySymbol();
            symbol.Name = typeName;
            symbol.FamilyName = familyName;
            symbol.Family = family;
            symbol.Category = element.Category;
            return document.AddElement(symbol);
        }
    }
}
