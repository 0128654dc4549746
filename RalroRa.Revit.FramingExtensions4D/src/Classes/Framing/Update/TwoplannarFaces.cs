/*
 * Holds plain geometric data: a planar face as a normal vector and origin point, and a pair of
 * such faces as an element's two bounding sides.
 */
using Autodesk.Revit.DB;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class PlannarFaceData 
    {
        private Transform _t;
        private XYZ _normal;
        private XYZ _origin;

        public XYZ Normal
        {
            get { return _normal; }
            set { _normal = value; }
        }

        public XYZ Origin
        {
            get { return _origin; }
            set { _origin = value; }
        }

        /// <summary>
        /// Stores both values as passed, with no null check or normalization of the normal.
        /// </summary>
        public PlannarFaceData(XYZ normal, XYZ origin)
        {
            _normal = normal;
            _origin = origin;
        }
    }

    public class TwoBoundingPlanesOfElement 
    {
        private PlannarFaceData _side1;
        private PlannarFaceData _side2;

        public PlannarFaceData Side1 { get { return _side1; } set { _side1 = value; } }

        public PlannarFaceData Side2 { get { return _side2; } set { _side2 = value; } }

        /// <summary>
        /// The sides keep the argument order and are not checked for parallelism.
        /// </summary>
        public TwoBoundingPlanesOfElement(PlannarFaceData pfd1, PlannarFaceData pfd2) 
        {
            Side1 = pfd1;
            Side2 = pfd2;
        }
    }
}
