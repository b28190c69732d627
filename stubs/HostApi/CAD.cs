// Stand-in for the host program's API (CamBam.CAD), which is not on these machines:
// the drawing and its 2D entities, written from the plug-ins' calls. Each entity keeps the geometry it was given.
using System.Collections.Generic;
using System.Globalization;
using CamBam.Geom;

namespace CamBam.CAD
{
    public abstract class Entity
    {
        public int ID { get; internal set; }
    }

    public class Line : Entity
    {
        public Point2F Start;
        public Point2F End;

        public Line(Point2F start, Point2F end)
        {
            Start = start;
            End = end;
        }

        public override string ToString()
        {
            return "Line " + Start + " - " + End;
        }
    }

    public class Circle : Entity
    {
        public Point2F Center;
        public double Radius;

        public Circle(Circle2F circle) : this(circle.Center, circle.Radius)
        {
        }

        public Circle(Point2F center, double radius)
        {
            Center = center;
            Radius = radius;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "Circle {0} radius {1:0.###}", Center, Radius);
        }
    }

    public class PolyRectangle : Entity
    {
        public Point3F Corner;
        public double Width;
        public double Height;

        public PolyRectangle(Point3F corner, double width, double height)
        {
            Corner = corner;
            Width = width;
            Height = height;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "PolyRectangle {0} {1:0.###} x {2:0.###}", Corner, Width, Height);
        }
    }

    public class Polyline : Entity
    {
        public List<Point3F> Points = new List<Point3F>();
        public bool Closed;

        public void Add(double x, double y, double z)
        {
            Points.Add(new Point3F(x, y, z));
        }

        public override string ToString()
        {
            return (Closed ? "Polyline closed " : "Polyline open ") + string.Join(" ", Points);
        }
    }

    public class CADFile
    {
        public List<Entity> Entities = new List<Entity>();

        // Keeps the entity and gives it the drawing's next ID: 1, 2, 3... in the order added.
        public void Add(Entity entity)
        {
            Entities.Add(entity);
            entity.ID = Entities.Count;
        }
    }
}
