// Stand-in for the CAD host's application API: its main window and its advanced options.
using System;
using System.Windows.Forms;

namespace Tekla.Structures
{
    public static class TeklaStructures
    {
        public static readonly HostWindow MainWindow = new HostWindow();

        /// <summary>The host's main window, which has no handle in this process.</summary>
        public class HostWindow : IWin32Window
        {
            public IntPtr Handle
            {
                get { return IntPtr.Zero; }
            }

            public void Activate()
            {
                Host.Print("main window activated");
            }
        }
    }

    public static class TeklaStructuresSettings
    {
        /// <summary>Reads an advanced option; an unknown option leaves the value as it was.</summary>
        public static bool GetAdvancedOption(string name, ref string value)
        {
            Host.Refresh();
            string found;
            if (!Host.Options.TryGetValue(name, out found)) return false;
            value = found;
            return true;
        }
    }
}
