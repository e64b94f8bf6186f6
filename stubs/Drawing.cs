// Stand-in for the CAD host's drawing API: drawings, views, drawing objects and the picker. Each
// change to a drawing object is printed as one line.
using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Drawing
{
    public class DrawingHandler
    {
        public bool GetConnectionStatus()
        {
            Host.Refresh();
            return Host.Running;
        }

        public Drawing GetActiveDrawing()
        {
            Host.Refresh();
            return Host.DrawingName == null ? null : new Drawing();
        }

        public UI.Picker GetPicker()
        {
            return new UI.Picker();
        }
    }

    public class Drawing
    {
        public ContainerView GetSheet()
        {
            return Host.Sheet;
        }
    }

    public class ViewBase
    {
    }

    /// <summary>The sheet: a pick on it is on no View.</summary>
    public class ContainerView : ViewBase
    {
        public DrawingObjectEnumerator GetAllViews()
        {
            return new DrawingObjectEnumerator(Host.Views.ToArray());
        }
    }

    public class View : ViewBase
    {
        public class ViewAttributes
        {
            public double Scale;
        }

        internal readonly string Id;
        public ViewAttributes Attributes = new ViewAttributes();

        internal View(string id, double scale)
        {
            Id = id;
            Attributes.Scale = scale;
        }

        public bool IsSameDatabaseObject(View other)
        {
            return other != null && other.Id == Id;
        }

        public override string ToString()
        {
            return "view " + Id;
        }
    }

    public class DrawingObjectEnumerator
    {
        readonly object[] items;
        int index = -1;

        internal DrawingObjectEnumerator(object[] items)
        {
            this.items = items;
        }

        public object Current
        {
            get { return index >= 0 && index < items.Length ? items[index] : null; }
        }

        public bool MoveNext()
        {
            return ++index < items.Length;
        }
    }

    public class PointList : List<Point>
    {
    }

    /// <summary>An object in a view; each change to it is one printed line.</summary>
    public abstract class DrawingObject
    {
        protected ViewBase view;

        /// <summary>
        /// In this stub Insert, Modify, Select and Delete change no drawing and always return true,
        /// while the library's calls act on the drawing database and return false when they fail.
        /// </summary>
        public bool Insert() { return Report("insert"); }
        public bool Modify() { return Report("modify"); }
        public bool Select() { return Report("select"); }
        public bool Delete() { return Report("delete"); }

        bool Report(string verb)
        {
            Host.Print(verb + " " + GetType().Name + " " + (view is View ? view.ToString() : "sheet") + " " + Describe());
            return true;
        }

        protected abstract string Describe();
    }

    public enum DrawingColors { Black, Color1, Color2, Color3, Color4, Color5 }
    public enum FrameTypes { None }
    public enum ArrowheadPositions { None }

    public class LineTypeAttributes
    {
        public DrawingColors Color;
    }

    public class Line : DrawingObject
    {
        public class LineAttributes
        {
            public LineTypeAttributes Line = new LineTypeAttributes();
        }

        readonly Point start, end;

        /// <summary>
        /// The attributes are ignored in this stub, while the library's Line takes its line type
        /// and colour from them.
        /// </summary>
        public Line(ViewBase view, Point start, Point end, LineAttributes attributes)
        {
            this.view = view;
            this.start = start;
            this.end = end;
        }

        protected override string Describe()
        {
            return start + " " + end;
        }
    }

    public class PreferredTextPlacingTypes
    {
        public static PreferredTextPlacingTypes PointPlacingType() { return new PreferredTextPlacingTypes(); }
    }

    public class Text : DrawingObject
    {
        public class TextAttributes
        {
            public class FontAttributes { public bool Bold, Italic; public DrawingColors Color; public double Height; }
            public class FrameAttributes { public FrameTypes Type; }
            public class ArrowheadAttributes { public ArrowheadPositions ArrowPosition; }
            public class PlacingAttributesType { public bool IsFixed; }

            public FontAttributes Font = new FontAttributes();
            public FrameAttributes Frame = new FrameAttributes();
            public ArrowheadAttributes ArrowHead = new ArrowheadAttributes();
            public PlacingAttributesType PlacingAttributes = new PlacingAttributesType();
            public PreferredTextPlacingTypes PreferredPlacing;
            public double Angle;
        }

        readonly Point position;
        readonly string text;

        /// <summary>
        /// The attributes are ignored in this stub, while the library's Text takes its font, frame,
        /// arrowhead and placing from them.
        /// </summary>
        public Text(ViewBase view, Point position, string text, TextAttributes attributes)
        {
            this.view = view;
            this.position = position;
            this.text = text;
        }

        protected override string Describe()
        {
            return position + " \"" + text + "\"";
        }
    }

    public class PickerInputPoint
    {
        internal readonly Point Point;

        public PickerInputPoint(ViewBase view, Point point)
        {
            Point = point;
        }
    }

    public class PluginPickerInput : List<PickerInputPoint>
    {
    }

    public class PickerInputInterrupt
    {
    }

    public class PickerInterruptedException : Exception
    {
    }

    /// <summary>A drawing plug-in; its attributes are kept in the order they were set.</summary>
    public class Plugin : DrawingObject
    {
        public class PluginAttributes
        {
            public bool LoadAttributes(string name) { return true; }
        }

        readonly string name;
        readonly List<KeyValuePair<string, object>> attributes = new List<KeyValuePair<string, object>>();
        PluginPickerInput input = new PluginPickerInput();
        public PluginAttributes Attributes = new PluginAttributes();

        public Plugin(ViewBase view, string name)
        {
            this.view = view;
            this.name = name;
        }

        public void SetPickerInput(PluginPickerInput input) { this.input = input; }

        public bool SetAttribute(string key, double value) { return Set(key, value); }
        public bool SetAttribute(string key, int value) { return Set(key, value); }
        public bool SetAttribute(string key, string value) { return Set(key, value); }

        bool Set(string key, object value)
        {
            attributes.RemoveAll(a => a.Key == key);
            attributes.Add(new KeyValuePair<string, object>(key, value));
            return true;
        }

        public bool TryGetAttribute(string key, ref int value) { return Get(key, ref value); }
        public bool TryGetAttribute(string key, ref double value) { return Get(key, ref value); }

        bool Get<T>(string key, ref T value)
        {
            foreach (KeyValuePair<string, object> a in attributes)
            {
                if (a.Key == key && a.Value is T)
                {
                    value = (T)a.Value;
                    return true;
                }
            }
            return false;
        }

        public bool ApplyStandardValues(string name) { return true; }
        public bool LoadStandardValues(string name) { return true; }

        protected override string Describe()
        {
            return name + " " + string.Join(" ", input.Select(p => p.Point.ToString()))
                + string.Concat(attributes.Select(a => " " + a.Key + "=" + Convert.ToString(a.Value, System.Globalization.CultureInfo.InvariantCulture)));
        }
    }
}

namespace Tekla.Structures.Drawing.UI
{
    using Tekla.Structures.Drawing;

    /// <summary>Prints each prompt and answers with the host file's next pick.</summary>
    public class Picker
    {
        public void PickPoint(string prompt, out Point point, out ViewBase view)
        {
            point = Host.Pick(prompt, out view);
        }

        public void PickTwoPoints(string prompt1, string prompt2, out Point point1, out Point point2, out ViewBase view)
        {
            point1 = Host.Pick(prompt1, out view);
            point2 = Host.Pick(prompt2, out view);
        }
    }
}
