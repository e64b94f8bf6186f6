using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Drawing;
using VelmeTro;
using Xunit;
using T3D = Tekla.Structures.Geometry3d;

/// <summary>One test a job of shared/JOBS.md, each from the job's start.</summary>
public class JobTests
{
    [Fact]
    public void Job1_MainIsRefusedByTheLicenceServiceAndShowsNoUi()
    {
        Session.Host("drawing D");
        typeof(MainDialog).Assembly.EntryPoint.Invoke(null, null);
        Assert.Contains(Session.Printed, l => l.StartsWith("licence refused"));
        Assert.Empty(Application.OpenForms);
    }

    [Fact]
    public void Job2_OpenDialogFillsSettingsAndVersion()
    {
        string dir = Session.TempDirectory();
        File.WriteAllText(Path.Combine(dir, "standard"), "");
        File.WriteAllText(Path.Combine(dir, "mine"), "");
        File.WriteAllText(Path.Combine(dir, "other.txt"), "");
        Session.Host("propertydir " + dir, "propertydir " + dir);
        using (MainDialog dialog = new MainDialog())
        {
            dialog.Show();
            ComboBox settings = Session.Field<ComboBox>(dialog, "settingsDropDownList");
            Assert.Equal(new[] { "mine", "standard" }, settings.Items.Cast<string>().OrderBy(s => s));
            Assert.Equal(typeof(MainDialog).Assembly.GetName().Version.ToString(), Session.Field<Label>(dialog, "VersionNumber").Text);
            Assert.Equal(3, Session.Field<ImageList>(dialog, "imageLayout").Images.Count);
        }
    }

    [Fact]
    public void Job3_TwoPicksFillOriginInCurrentUnitsAndRotation()
    {
        Session.Host("units cm", "drawing D", "view 1 1", "pick 1 10 20", "pick 1 110 120");
        using (MainDialog dialog = new MainDialog())
        {
            dialog.Show();
            Session.Click(dialog, "createOrdinateDimensionsButton");
            TextBox rotation = Session.Field<TextBox>(dialog, "rotationAngleTextBox");
            Session.PumpUntil(() => rotation.Text != "");
            Assert.Equal("1", Session.Field<TextBox>(dialog, "originXInputTextBox").Text);
            Assert.Equal("2", Session.Field<TextBox>(dialog, "originYInputTextBox").Text);
            Assert.Equal(45, double.Parse(rotation.Text), 9);
        }
    }
}
