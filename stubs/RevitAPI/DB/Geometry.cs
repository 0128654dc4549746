// Stand-in for the Revit API (not the real Autodesk assembly): planes and transforms.
namespace Autodesk.Revit.DB
{
    public class Plane
    {
        private Plane(XYZ normal, XYZ origin)
        {
            Normal = normal.Normalize();
            Origin = origin;
        }

        public static Plane CreateByNormalAndOrigin(XYZ normal, XYZ origin) => new Plane(normal, origin);

        public XYZ Normal { get; }

        public XYZ Origin { get; }
    }

    public class Transform
    {
    }
}
