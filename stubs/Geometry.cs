// Stand-in for the CAD host's Geometry API: points, the scalings the plug-in makes, and tolerances.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Geometry
{
    public struct Point3d
    {
        public Point3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public bool IsEqualTo(Point3d point, Tolerance tolerance) => DistanceTo(point) <= tolerance.EqualPoint;

        public Point3d TransformBy(Matrix3d m) => new Point3d(m.Scale * X + m.Dx, m.Scale * Y + m.Dy, m.Scale * Z + m.Dz);

        internal double DistanceTo(Point3d p) => Math.Sqrt((X - p.X) * (X - p.X) + (Y - p.Y) * (Y - p.Y) + (Z - p.Z) * (Z - p.Z));
    }

    public class Point3dCollection : IEnumerable
    {
        internal readonly List<Point3d> Points = new List<Point3d>();
        public int Count => Points.Count;
        public void Clear() => Points.Clear();
        public IEnumerator GetEnumerator() => Points.GetEnumerator();
    }

    /// <summary>A uniform scaling followed by a move, p' = Scale * p + (Dx, Dy, Dz): the only transforms the plug-in makes.</summary>
    public struct Matrix3d
    {
        internal static readonly Matrix3d Identity = new Matrix3d(1, 0, 0, 0);
        internal readonly double Scale, Dx, Dy, Dz;

        Matrix3d(double scale, double dx, double dy, double dz) { Scale = scale; Dx = dx; Dy = dy; Dz = dz; }

        public static Matrix3d Scaling(double scaleAll, Point3d center) =>
            new Matrix3d(scaleAll, center.X * (1 - scaleAll), center.Y * (1 - scaleAll), center.Z * (1 - scaleAll));

        public Matrix3d Inverse() => new Matrix3d(1 / Scale, -Dx / Scale, -Dy / Scale, -Dz / Scale);
    }

    public struct Tolerance
    {
        internal readonly double EqualPoint; // points this near are equal; only points are compared here
        public Tolerance(double equalVector, double equalPoint) { EqualPoint = equalPoint; }
    }
}
