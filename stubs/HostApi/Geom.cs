// Stand-in for the host program's API (CamBam.Geom), which is not on these machines:
// the plain geometry values that the plug-ins build, written from their calls.
using System.Globalization;

namespace CamBam.Geom
{
    public struct Point2F
    {
        public double X;
        public double Y;

        public Point2F(double x, double y)
        {
            X = x;
            Y = y;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###})", X, Y);
        }
    }

    public struct Point3F
    {
        public double X;
        public double Y;
        public double Z;

        public Point3F(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", X, Y, Z);
        }
    }

    public struct Circle2F
    {
        public Point2F Center;
        public double Radius;

        public Circle2F(Point2F center, double radius)
        {
            Center = center;
            Radius = radius;
        }
    }
}
