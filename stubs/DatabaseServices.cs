// Stand-in for the CAD host's DatabaseServices API: the drawing, its entities and its transactions.
// A drawing is a text file, one entity a line, its number in the drawing that line's number:
//   LINE x1 y1 x2 y2 [colour index] | ARC cx cy radius startAngle endAngle (degrees) | DIMENSION text | LEADER text
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum OpenMode { ForRead, ForWrite }

    public enum Intersect { ExtendBoth }

    public struct ObjectId
    {
        internal readonly int Handle; // 0 is the null id
        internal ObjectId(int handle) { Handle = handle; }
    }

    public struct TypedValue
    {
        public TypedValue(int typeCode, object value) { TypeCode = typeCode; Value = value; }
        public int TypeCode { get; }
        public object Value { get; }
    }

    public class Database
    {
        readonly List<DBObject> objects = new List<DBObject> { null };
        internal readonly BlockTableRecord Model = new BlockTableRecord();

        internal Database(TextReader drawing)
        {
            TransactionManager = new TransactionManager(this);
            BlockTableId = Add(new BlockTable(Add(Model)));
            for (string row; (row = drawing.ReadLine()) != null;)
            {
                string[] f = row.Split(' ');
                string text = row.Length > f[0].Length ? row.Substring(f[0].Length + 1) : "";
                switch (f[0])
                {
                    case "LINE": Model.AppendEntity(new Line(Point(f[1], f[2]), Point(f[3], f[4])) { ColorIndex = f.Length > 5 ? int.Parse(f[5]) : 256 }); break;
                    case "ARC": Model.AppendEntity(new Arc { Center = Point(f[1], f[2]), Radius = Number(f[3]), StartAngle = Number(f[4]), EndAngle = Number(f[5]) }); break;
                    case "DIMENSION": Model.AppendEntity(new Dimension { DimensionText = text }); break;
                    case "LEADER": Model.AppendEntity(new Leader { Annotation = text == "" ? new ObjectId() : Add(new MText { Contents = text }) }); break;
                    default: throw new FormatException("not an entity: " + row);
                }
            }
        }

        public TransactionManager TransactionManager { get; }
        public ObjectId BlockTableId { get; }

        internal DBObject this[ObjectId id] { get => objects[id.Handle]; set => objects[id.Handle] = value; }

        internal ObjectId Add(DBObject obj)
        {
            obj.Database = this;
            obj.Id = new ObjectId(objects.Count);
            objects.Add(obj);
            return obj.Id;
        }

        internal void Write(TextWriter writer)
        {
            foreach (ObjectId id in Model.Entities) writer.WriteLine(this[id]);
        }

        static double Number(string s) => double.Parse(s, CultureInfo.InvariantCulture);
        static Point3d Point(string x, string y) => new Point3d(Number(x), Number(y), 0);
        internal static string Text(double d) => d.ToString("0.######", CultureInfo.InvariantCulture);
    }

    public class TransactionManager
    {
        readonly Database database;
        internal Transaction Top;

        internal TransactionManager(Database database) { this.database = database; }

        public Transaction StartTransaction() => Top = new Transaction(database, Top);
    }

    /// <summary>
    /// Disposed without Commit, it gives the objects that it opened for write their values back and takes
    /// out the entities added through it; committed inside another transaction, that one takes them over.
    /// </summary>
    public class Transaction : IDisposable
    {
        readonly Database database;
        readonly Transaction outer;
        readonly List<Action> undo = new List<Action>();
        bool committed;

        internal Transaction(Database database, Transaction outer) { this.database = database; this.outer = outer; }

        public DBObject GetObject(ObjectId id, OpenMode mode)
        {
            DBObject obj = database[id] ?? throw new ArgumentException("null object id");
            obj.OpenedBy = this;
            // An object opened ForRead can still be changed here, and those changes are not undone
            // when the transaction is disposed without Commit. AutoCAD throws eNotOpenForWrite
            // when an object opened for read is modified.
            if (mode == OpenMode.ForWrite) Keep(obj);
            return obj;
        }

        internal void Keep(DBObject obj)
        {
            DBObject copy = obj.Copy();
            undo.Add(() => database[obj.Id] = copy);
        }

        public void AddNewlyCreatedDBObject(DBObject obj, bool add)
        {
            if (add) undo.Add(() => database.Model.Entities.Remove(obj.Id));
        }

        public void Commit()
        {
            committed = true;
            outer?.undo.AddRange(undo);
        }

        public void Dispose()
        {
            if (!committed) for (int i = undo.Count - 1; i >= 0; i--) undo[i]();
            database.TransactionManager.Top = outer;
        }
    }

    public class DBObject
    {
        internal Database Database;
        internal ObjectId Id;
        internal Transaction OpenedBy;

        public void UpgradeOpen() => OpenedBy.Keep(this);

        internal DBObject Copy() => (DBObject)MemberwiseClone();
    }

    public class Entity : DBObject
    {
        public int ColorIndex { get; set; } = 256;

        /// <summary>The drawing's current colour is BYLAYER (256).</summary>
        public void SetDatabaseDefaults() => ColorIndex = 256;

        /// <summary>Whether the entity lies in or crosses the rectangle.</summary>
        internal virtual bool Crosses(double x0, double y0, double x1, double y1) => false;
    }

    public class Line : Entity
    {
        public Line(Point3d pointer1, Point3d pointer2) { StartPoint = pointer1; EndPoint = pointer2; }

        public Point3d StartPoint { get; set; }
        public Point3d EndPoint { get; set; }

        public void TransformBy(Matrix3d transform)
        {
            StartPoint = StartPoint.TransformBy(transform);
            EndPoint = EndPoint.TransformBy(transform);
        }

        /// <summary>Both extended: lines as infinite lines, an arc as its full circle.</summary>
        public void IntersectWith(Entity entityPointer, Intersect intersectType, Point3dCollection points, long thisGraphicSystemMarker, long otherGraphicSystemMarker)
        {
            if (entityPointer is Arc arc) points.Points.AddRange(CircleCuts(StartPoint, EndPoint, arc.Center, arc.Radius));
            if (entityPointer is Line line)
            {
                double ux = EndPoint.X - StartPoint.X, uy = EndPoint.Y - StartPoint.Y;
                double vx = line.EndPoint.X - line.StartPoint.X, vy = line.EndPoint.Y - line.StartPoint.Y;
                double cross = ux * vy - uy * vx;
                if (Math.Abs(cross) <= 1e-12 * Math.Sqrt((ux * ux + uy * uy) * (vx * vx + vy * vy))) return; // parallel
                double t = ((line.StartPoint.X - StartPoint.X) * vy - (line.StartPoint.Y - StartPoint.Y) * vx) / cross;
                points.Points.Add(new Point3d(StartPoint.X + t * ux, StartPoint.Y + t * uy, 0));
            }
        }

        /// <summary>Where the infinite line through a and b meets the circle: the foot of the perpendicular
        /// where it touches (within 1e-9), two points where it cuts, none where it passes by.</summary>
        internal static List<Point3d> CircleCuts(Point3d a, Point3d b, Point3d center, double radius)
        {
            double ux = b.X - a.X, uy = b.Y - a.Y, length2 = ux * ux + uy * uy;
            double t = ((center.X - a.X) * ux + (center.Y - a.Y) * uy) / length2;
            Point3d foot = new Point3d(a.X + t * ux, a.Y + t * uy, 0);
            double distance = foot.DistanceTo(center);
            if (Math.Abs(distance - radius) <= 1e-9) return new List<Point3d> { foot };
            if (distance > radius) return new List<Point3d>();
            double h = Math.Sqrt((radius * radius - distance * distance) / length2);
            return new List<Point3d> { new Point3d(foot.X - h * ux, foot.Y - h * uy, 0), new Point3d(foot.X + h * ux, foot.Y + h * uy, 0) };
        }

        // Liang-Barsky: the part of the segment inside the rectangle is not empty.
        internal override bool Crosses(double x0, double y0, double x1, double y1)
        {
            double dx = EndPoint.X - StartPoint.X, dy = EndPoint.Y - StartPoint.Y, t0 = 0, t1 = 1;
            double[] p = { -dx, dx, -dy, dy }, q = { StartPoint.X - x0, x1 - StartPoint.X, StartPoint.Y - y0, y1 - StartPoint.Y };
            for (int i = 0; i < 4; i++)
            {
                if (p[i] == 0) { if (q[i] < 0) return false; }
                else if (p[i] < 0) t0 = Math.Max(t0, q[i] / p[i]);
                else t1 = Math.Min(t1, q[i] / p[i]);
            }
            return t0 <= t1;
        }

        public override string ToString() =>
            string.Join(" ", "LINE", Database.Text(StartPoint.X), Database.Text(StartPoint.Y), Database.Text(EndPoint.X), Database.Text(EndPoint.Y)) + (ColorIndex == 256 ? "" : " " + ColorIndex);
    }

    public class Arc : Entity
    {
        internal Point3d Center;
        internal double Radius, StartAngle, EndAngle; // degrees, counter-clockwise from start to end

        public Point3d StartPoint => At(StartAngle);
        public Point3d EndPoint => At(EndAngle);

        Point3d At(double degrees) => new Point3d(Center.X + Radius * Math.Cos(degrees * Math.PI / 180), Center.Y + Radius * Math.Sin(degrees * Math.PI / 180), 0);

        static double Turn(double degrees) => (degrees % 360 + 360) % 360;

        static bool Inside(Point3d p, double x0, double y0, double x1, double y1) => p.X >= x0 && p.X <= x1 && p.Y >= y0 && p.Y <= y1;

        // An end inside, or a point of the arc on an edge.
        internal override bool Crosses(double x0, double y0, double x1, double y1)
        {
            if (Inside(StartPoint, x0, y0, x1, y1) || Inside(EndPoint, x0, y0, x1, y1)) return true;
            Point3d[] corners = { new Point3d(x0, y0, 0), new Point3d(x1, y0, 0), new Point3d(x1, y1, 0), new Point3d(x0, y1, 0) };
            return corners.SelectMany((c, i) => Line.CircleCuts(c, corners[(i + 1) % 4], Center, Radius))
                .Any(p => Inside(p, x0, y0, x1, y1) && Turn(Math.Atan2(p.Y - Center.Y, p.X - Center.X) * 180 / Math.PI - StartAngle) <= Turn(EndAngle - StartAngle));
        }

        public override string ToString() =>
            string.Join(" ", "ARC", Database.Text(Center.X), Database.Text(Center.Y), Database.Text(Radius), Database.Text(StartAngle), Database.Text(EndAngle));
    }

    public class Dimension : Entity
    {
        public string DimensionText { get; set; }

        public override string ToString() => DimensionText == "" ? "DIMENSION" : "DIMENSION " + DimensionText;
    }

    public class Leader : Entity
    {
        /// <summary>Its MText's id, or the null id when it has none.</summary>
        public ObjectId Annotation { get; set; }

        public override string ToString() => Annotation.Handle == 0 ? "LEADER" : "LEADER " + ((MText)Database[Annotation]).Contents;
    }

    public class MText : Entity
    {
        public string Contents { get; set; }
    }

    public class BlockTable : DBObject
    {
        readonly ObjectId modelSpace;

        internal BlockTable(ObjectId modelSpace) { this.modelSpace = modelSpace; }

        /// <summary>The drawing has model space alone.</summary>
        public ObjectId this[string key] => key == BlockTableRecord.ModelSpace ? modelSpace : throw new KeyNotFoundException(key);
    }

    public class BlockTableRecord : DBObject
    {
        public const string ModelSpace = "*Model_Space";
        internal readonly List<ObjectId> Entities = new List<ObjectId>();

        public ObjectId AppendEntity(Entity entity)
        {
            // This stub does not check that the record was opened for write. AutoCAD throws
            // eNotOpenForWrite when appending to a record opened for read.
            Entities.Add(Database.Add(entity));
            return entity.Id;
        }
    }
}
