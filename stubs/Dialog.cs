// Stand-in for the CAD host's dialog API: the form base, settings, help and the host's own
// controls, as plain Windows Forms controls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures.Datatype;

namespace Tekla.Structures.Dialog
{
    public class ApplicationFormBase : Form
    {
        protected UIControls.StructuresExtender structuresExtender = new UIControls.StructuresExtender();

        /// <summary>The host binds the form to its attribute files here; the stand-in has none.</summary>
        public void InitializeForm()
        {
        }

        public void SetAttributeValue(Control control, object value)
        {
            control.Text = Convert.ToString(value);
        }
    }

    public static class Dialogs
    {
        /// <summary>Makes the host's current units known to Distance.CurrentUnitType.</summary>
        public static int SetSettings(string name)
        {
            Host.Refresh();
            Distance.CurrentUnitType = Host.Units;
            return Host.Running ? 1 : 0;
        }
    }

    public static class HelpViewer
    {
        public static void DisplayHelpTopic(string topic)
        {
            Host.Print("help topic " + topic);
        }
    }
}

namespace Tekla.Structures.Dialog.UIControls
{
    /// <summary>The host ties controls to plug-in attributes through these; nothing here reads them.</summary>
    public class StructuresExtender
    {
        public void SetAttributeName(object control, string name) { }
        public void SetAttributeTypeName(object control, string name) { }
        public void SetBindPropertyName(object control, string name) { }
        public void SetIsFilter(object control, bool isFilter) { }
    }

    /// <summary>The toolbar; its help button raises HelpOpenClicked and shows HelpUrl at HelpKeyword.</summary>
    public class SaveLoad : UserControl
    {
        public enum HelpFileTypeEnum { General }

        public event EventHandler HelpOpenClicked;
        public HelpFileTypeEnum HelpFileType { get; set; }
        public string HelpKeyword { get; set; }
        public string HelpUrl { get; set; }
        public string SaveAsText { get; set; }
        public string UserDefinedHelpFilePath { get; set; }

        public SaveLoad()
        {
            Button help = new Button { Text = "?", Dock = DockStyle.Right };
            help.Click += delegate
            {
                if (HelpOpenClicked != null) HelpOpenClicked(this, EventArgs.Empty);
                if (!string.IsNullOrEmpty(HelpUrl)) Host.Print("help file " + HelpUrl + " at " + HelpKeyword);
            };
            Controls.Add(help);
        }
    }

    public class ProfileCatalog : UserControl
    {
        public string SelectedProfile { get; set; }
    }

    public class MaterialCatalog : UserControl
    {
        public string SelectedMaterial { get; set; }
    }

    /// <summary>A drop-down that lets the user choose one image of its ImageList.</summary>
    public class ImageListComboBox : UserControl
    {
        readonly ComboBox box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DrawMode = DrawMode.OwnerDrawFixed, Dock = DockStyle.Fill };
        int selectedIndex;

        public string DefaultValue { get; set; }
        public Color HoverColor { get; set; }
        public ImageList ImageList { get; set; }
        public object SelectedItem { get; set; }
        public string ToolTipText { get; set; }

        public ImageListComboBox()
        {
            box.DrawItem += (sender, e) =>
            {
                e.DrawBackground();
                if (e.Index >= 0) e.Graphics.DrawImage(ImageList.Images[e.Index], e.Bounds.Location);
            };
            box.SelectedIndexChanged += (sender, e) => selectedIndex = box.SelectedIndex;
            Controls.Add(box);
        }

        /// <summary>Kept until the images are there when the control loads.</summary>
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                selectedIndex = value;
                if (value < box.Items.Count) box.SelectedIndex = value;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            for (int i = 0; i < ImageList.Images.Count; i++) box.Items.Add(i);
            SelectedIndex = selectedIndex;
        }
    }

    public static class EnvironmentFiles
    {
        public static List<string> GetStandardPropertyFileDirectories()
        {
            Host.Refresh();
            return new List<string>(Host.PropertyDirectories);
        }

        /// <summary>
        /// The names, without extension, of the files with that extension in those directories,
        /// each once; an empty extension means files with none.
        /// </summary>
        public static List<string> GetMultiDirectoryFileList(List<string> directories, string extension)
        {
            return directories.Where(Directory.Exists)
                .SelectMany(Directory.GetFiles)
                .Where(f => string.Equals(Path.GetExtension(f).TrimStart('.'), extension.TrimStart('.'), StringComparison.OrdinalIgnoreCase))
                .Select(Path.GetFileNameWithoutExtension)
                .Distinct()
                .ToList();
        }
    }
}
