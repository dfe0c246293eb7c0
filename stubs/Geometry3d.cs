// Stand-in for the host CAD program's API (Tekla.Structures.Geometry3d): only the members that
// the dialog calls. The host itself is not here; see README.md.
using System.Globalization;
using System.Linq;

namespace Tekla.Structures.Geometry3d
{
    public class Point
    {
        internal double X;
        internal double Y;
        internal double Z;

        public Point(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>The three coordinates, invariant culture, as the model folder's files keep them.</summary>
        internal string Format()
        {
            return string.Join(" ", new[] { X, Y, Z }.Select(n => n.ToString("R", CultureInfo.InvariantCulture)));
        }
    }

    public class Vector : Point
    {
        public Vector(double x, double y, double z) : base(x, y, z)
        {
        }
    }
}
