// Stand-in for the CAD host's API (geometry): the members the project calls, doing the real math.
using System;
using System.Globalization;

namespace Tekla.Structures.Geometry3d
{
    public class Point
    {
        public double X, Y, Z;

        public Point() { }
        public Point(double x, double y, double z = 0) { X = x; Y = y; Z = z; }
        public Point(Point p) : this(p.X, p.Y, p.Z) { }

        public static Point operator +(Point a, Point b) { return new Point(a.X + b.X, a.Y + b.Y, a.Z + b.Z); }
        public static Point operator -(Point a, Point b) { return new Point(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", X, Y, Z);
        }
    }

    public class Vector : Point
    {
        public Vector() { }
        public Vector(double x, double y, double z) : base(x, y, z) { }
        public Vector(Point p) : base(p) { }

        /// <summary>
        /// Private in this stub, while the library's Vector offers GetLength publicly.
        /// </summary>
        double GetLength() { return Math.Sqrt(Dot(this)); }
        public double Dot(Vector v) { return X * v.X + Y * v.Y + Z * v.Z; }
        public Vector Cross(Vector v) { return new Vector(Y * v.Z - Z * v.Y, Z * v.X - X * v.Z, X * v.Y - Y * v.X); }

        public Vector GetNormal()
        {
            Vector n = new Vector(this);
            n.Normalize(1);
            return n;
        }

        /// <summary>Scales this vector in place to the given length; a zero vector stays zero.</summary>
        public double Normalize(double length)
        {
            double old = GetLength();
            if (old > 0)
            {
                X *= length / old; Y *= length / old; Z *= length / old;
            }
            return old;
        }

        public double GetAngleBetween(Vector v)
        {
            double cos = Dot(v) / (GetLength() * v.GetLength());
            return Math.Acos(Math.Max(-1, Math.Min(1, cos)));
        }

        public static Vector operator *(Vector v, double d) { return new Vector(v.X * d, v.Y * d, v.Z * d); }
    }

    public class CoordinateSystem
    {
        public Point Origin = new Point();
        public Vector AxisX = new Vector(1, 0, 0);
        public Vector AxisY = new Vector(0, 1, 0);
    }

    public class LineSegment
    {
        public Point Point1 { get; set; }
        public Point Point2 { get; set; }
    }
}
