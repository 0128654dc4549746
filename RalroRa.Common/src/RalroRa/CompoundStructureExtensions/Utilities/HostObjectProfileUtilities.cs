using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RalroRa.CompoundStructureExtensions.Classes;

namespace RalroRa.CompoundStructureExtensions.Utilities
{
    /// <summary>
    /// Compound layers of walls, floors and roofs.
    /// </summary>
    public static class HostObjectProfileUtilities
    {
        /// <summary>
        /// The layers of the host's type from the exterior (or bottom) side, stacked from the host's location: across a
        /// wall from its location line, upwards from a floor's or roof's location point.
        /// </summary>
        public static List<CompoundStructureLayerInfo> GetAllLayers(Element host)
        {
            var structure = (host.Document.GetElement(host.GetTypeId()) as HostObjAttributes)?.GetCompoundStructure();
            var layers = new List<CompoundStructureLayerInfo>();
            if (structure == null)
            {
                return layers;
            }
            var start = (host.Location as LocationPoint)?.Point ?? (host.Location as LocationCurve)?.Curve.GetEndPoint(0) ?? XYZ.Zero;
            var direction = host is Wall wall ? wall.Orientation.Negate() : XYZ.BasisZ;
            foreach (var layer in structure.GetLayers())
            {
                layers.Add(new CompoundStructureLayerInfo(layer, layers.Count, start));
                start += direction * layer.Width;
            }
            return layers;
        }

        /// <summary>
        /// Each layer with the parts whose location lies within its width along the direction.
        /// </summary>
        public static List<Tuple<CompoundStructureLayerInfo, List<Part>>> BindLayersWithParts(List<CompoundStructureLayerInfo> layers,
            List<Part> parts, XYZ direction)
        {
            return layers.Select(layer => Tuple.Create(layer, parts.Where(part =>
            {
                var point = (part.Location as LocationPoint)?.Point;
                var distance = point == null ? double.NaN : (point - layer.StartPoint).DotProduct(direction.Normalize());
                return distance >= 0 && distance <= layer.Layer.Width;
            }).ToList())).ToList();
        }
    }
}
