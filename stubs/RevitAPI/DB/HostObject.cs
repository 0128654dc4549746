// Stand-in for the Revit API (not the real Autodesk assembly): walls, floors and roofs, their types with compound
// layers, and the parts made from them.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class HostObject : Element
    {
        internal HostObject()
        {
        }
    }

    public class Wall : HostObject
    {
        internal Wall()
        {
        }

        /// <summary>The exterior side: the location line's direction turned clockwise in plan.</summary>
        public XYZ Orientation
        {
            get
            {
                var line = (Location as LocationCurve)?.Curve;
                return line == null ? XYZ.BasisY.Negate() : (line.GetEndPoint(1) - line.GetEndPoint(0)).CrossProduct(XYZ.BasisZ).Normalize();
            }
        }
    }

    public class Floor : HostObject
    {
        internal Floor()
        {
        }
    }

    public class RoofBase : HostObject
    {
        internal RoofBase()
        {
        }
    }

    public class CompoundStructureLayer
    {
        internal CompoundStructureLayer(double width)
        {
            Width = width;
        }

        public double Width { get; }
    }

    public class CompoundStructure
    {
        private readonly List<CompoundStructureLayer> _layers;

        internal CompoundStructure(IEnumerable<CompoundStructureLayer> layers)
        {
            _layers = layers.ToList();
        }

        /// <summary>The layers from the exterior (or bottom) side to the interior (or top) side.</summary>
        public IList<CompoundStructureLayer> GetLayers() => _layers.ToList();
    }

    public class HostObjAttributes : ElementType
    {
        internal readonly List<CompoundStructureLayer> Layers = new List<CompoundStructureLayer>();

        internal HostObjAttributes()
        {
        }

        public CompoundStructure GetCompoundStructure() => Layers.Count == 0 ? null : new CompoundStructure(Layers);
    }

    public class FloorType : HostObjAttributes
    {
        internal FloorType()
        {
        }
    }

    public class Part : Element
    {
        internal Part()
        {
        }

        internal ElementId SourceElementId { get; set; } = ElementId.InvalidElementId;

        public ICollection<LinkElementId> GetSourceElementIds() => new List<LinkElementId> { new LinkElementId(SourceElementId) };
    }

    public class LinkElementId
    {
        public LinkElementId(ElementId hostElementId)
        {
            HostElementId = hostElementId;
        }

        public ElementId HostElementId { get; }
    }
}
