// Stand-in for the Revit API (not the real Autodesk assembly): straight curves only.
using System;

namespace Autodesk.Revit.DB
{
    public abstract class Curve
    {
        public abstract double Length { get; }

        /// <summary>Index 0 is the start, 1 the end; an unbound curve has no end points.</summary>
        public abstract XYZ GetEndPoint(int index);
    }

    public class Line : Curve
    {
        private readonly XYZ _origin;
        private readonly XYZ _end;
        private readonly bool _bound;

        private Line(XYZ origin, XYZ end, XYZ direction, bool bound)
        {
            _origin = origin;
            _end = end;
            Direction = direction;
            _bound = bound;
        }

        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
        {
            if (endpoint1.IsAlmostEqualTo(endpoint2))
            {
                throw new ArgumentException("The end points are too close to each other.");
            }
            return new Line(endpoint1, endpoint2, (endpoint2 - endpoint1).Normalize(), true);
        }

        public static Line CreateUnbound(XYZ origin, XYZ direction)
        {
            return new Line(origin, null, direction.Normalize(), false);
        }

        public XYZ Direction { get; }

        public override double Length => _bound ? _origin.DistanceTo(_end) : double.PositiveInfinity;

        public override XYZ GetEndPoint(int index)
        {
            if (!_bound)
            {
                throw new InvalidOperationException("The curve is unbound.");
            }
            if (index != 0 && index != 1)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            return index == 0 ? _origin : _end;
        }
    }
}
