using Autodesk.Revit.DB;

namespace RalroRa.CompoundStructureExtensions.Classes
{
    /// <summary>
    /// A compound layer of a host: its place in the structure and where it starts.
    /// </summary>
    public class CompoundStructureLayerInfo
    {
        public CompoundStructureLayerInfo(CompoundStructureLayer layer, int layerIndex, XYZ startPoint)
        {
            Layer = layer;
            LayerIndex = layerIndex;
            StartPoint = startPoint;
        }

        public CompoundStructureLayer Layer { get; }

        public int LayerIndex { get; }

        /// <summary>
        /// A point on the layer's exterior (or bottom) face.
        /// </summary>
        public XYZ StartPoint { get; }
    }
}
