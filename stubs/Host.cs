// Stand-in for the running CAD host: its state comes from the text file named by HOST_STANDIN, and
// every effect on it is printed as one line on standard output.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Tekla.Structures.Datatype;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures
{
    internal static class Host
    {
        static readonly object sync = new object();
        static string path;
        static string[][] picks = new string[0][];
        static int nextPick;

        public static bool Running;
        public static Distance.UnitType Units;
        public static string DrawingName;
        public static List<View> Views = new List<View>();
        public static List<string> PropertyDirectories = new List<string>();
        public static Dictionary<string, string> Options = new Dictionary<string, string>();
        public static ContainerView Sheet = new ContainerView();

        /// <summary>Reads the host file again when HOST_STANDIN names another path.</summary>
        public static void Refresh()
        {
            lock (sync)
            {
                string current = Environment.GetEnvironmentVariable("HOST_STANDIN");
                if (current == path) return;
                path = current;
                Running = current != null && File.Exists(current);
                Units = Distance.UnitType.MILLIMETER;
                DrawingName = null;
                Views = new List<View>();
                PropertyDirectories = new List<string>();
                Options = new Dictionary<string, string>();
                List<string[]> events = new List<string[]>();
                foreach (string line in Running ? File.ReadAllLines(current) : new string[0])
                {
                    string text = line.Split('#')[0].Trim();
                    string[] words = text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length == 0) continue;
                    string rest = text.Substring(words[0].Length).Trim();
                    switch (words[0])
                    {
                        case "units": Units = (Distance.UnitType)Array.IndexOf(new[] { "mm", "cm", "m", "inch", "foot" }, words[1]); break;
                        case "drawing": DrawingName = rest; break;
                        case "view": Views.Add(new View(words[1], Number(words[2]))); break;
                        case "propertydir": PropertyDirectories.Add(rest); break;
                        case "option": Options[words[1]] = rest.Substring(words[1].Length).Trim(); break;
                        default: events.Add(words); break;
                    }
                }
                picks = events.ToArray();
                nextPick = 0;
            }
        }

        public static double Number(string text)
        {
            return double.Parse(text, CultureInfo.InvariantCulture);
        }

        public static void Print(string line)
        {
            Console.WriteLine(line);
        }

        /// <summary>
        /// Takes the user's next pick. An interrupt, the end of the picks or the host's exit throw
        /// PickerInterruptedException; the exit first calls each registered exit handler.
        /// </summary>
        public static Point Pick(string prompt, out ViewBase view)
        {
            Print("prompt " + prompt);
            string[] pick;
            lock (sync)
            {
                pick = nextPick < picks.Length ? picks[nextPick++] : new[] { "interrupt" };
            }
            if (pick[0] == "exit") Model.Events.RaiseExit();
            if (pick[0] != "pick") throw new PickerInterruptedException();
            view = Views.Find(v => v.Id == pick[1]) ?? (ViewBase)Sheet;
            return new Point(Number(pick[2]), Number(pick[3]));
        }
    }
}
