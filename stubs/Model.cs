// Stand-in for the CAD host's model API: the connection, the host's events, polygons and the
// temporary graphics, each drawing call printed as one line.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class Model
    {
        public bool GetConnectionStatus()
        {
            Host.Refresh();
            return Host.Running;
        }
    }

    public class Polygon
    {
        public ArrayList Points = new ArrayList();
    }

    /// <summary>The host's events; a registered instance hears the host's exit.</summary>
    public class Events
    {
        public delegate void TeklaStructuresExitDelegate();

        static readonly List<Events> registered = new List<Events>();

        public event TeklaStructuresExitDelegate TeklaStructuresExit;

        public void Register()
        {
            lock (registered) registered.Add(this);
        }

        public void UnRegister()
        {
            lock (registered) registered.Remove(this);
        }

        internal static void RaiseExit()
        {
            Events[] listeners;
            lock (registered) listeners = registered.ToArray();
            foreach (Events events in listeners)
            {
                if (events.TeklaStructuresExit != null) events.TeklaStructuresExit();
            }
        }
    }
}

namespace Tekla.Structures.Model.UI
{
    public class Color
    {
        readonly double red, green, blue;

        public Color(double red, double green, double blue)
        {
            this.red = red;
            this.green = green;
            this.blue = blue;
        }

        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "color({0}, {1}, {2})", red, green, blue);
        }
    }

    public class GraphicsDrawer
    {
        /// <summary>
        /// Draws nothing in this stub and always returns true, while the library's GraphicsDrawer
        /// shows the line as temporary graphics in the model view.
        /// </summary>
        public bool DrawLineSegment(Point start, Point end, Color color)
        {
            Host.Print("graphics line " + start + " " + end + " " + color);
            return true;
        }

        public bool DrawText(Point location, string text, Color color)
        {
            Host.Print("graphics text " + location + " \"" + text + "\" " + color);
            return true;
        }

        bool ProcessPolygonObject(ArrayList points, Color color)
        {
            Host.Print("graphics polygon " + string.Join(" ", points.Cast<Point>()) + " " + color);
            return true;
        }
    }
}
