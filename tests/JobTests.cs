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
using View = Tekla.Structures.Drawing.View;

/// <summary>One test a job of shared/JOBS.md, each from the job's start.</summary>
public class JobTests
{
    [Fact]
    public void Job1_MainIsRefusedByTheLicenceServiceAndShowsNoUi()
    {
        Session.Host("drawing D");
        // The entry point runs as at the program's start, and the stub licence service always
        // refuses, so no form may open.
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
        // The directory is named twice and other.txt has an extension, so expecting only mine and
        // standard checks that each name comes once and that files with an extension are left out.
        Session.Host("propertydir " + dir, "propertydir " + dir);
        MainDialog dialog = Session.Dialog();
        ComboBox settings = Session.Field<ComboBox>(dialog, "settingsDropDownList");
        // Sorted first, as the list follows the directory listing's order.
        Assert.Equal(new[] { "mine", "standard" }, settings.Items.Cast<string>().OrderBy(s => s));
        Assert.Equal(typeof(MainDialog).Assembly.GetName().Version.ToString(), Session.Field<Label>(dialog, "VersionNumber").Text);
        Assert.Equal(3, Session.Field<ImageList>(dialog, "imageLayout").Images.Count);
        dialog.Close();
    }

    [Fact]
    public void Job3_TwoPicksFillOriginInCurrentUnitsAndRotation()
    {
        // Two picks on view 1, at (10, 20) and (110, 120) millimetres, with the host set to
        // centimetres.
        Session.Host("units cm", "drawing D", "view 1 1", "pick 1 10 20", "pick 1 110 120");
        MainDialog dialog = Session.Dialog();
        Session.Click(dialog, "createOrdinateDimensionsButton");
        TextBox rotation = Session.Field<TextBox>(dialog, "rotationAngleTextBox");
        Session.PumpUntil(() => rotation.Text != "");
        TextBox originX = Session.Field<TextBox>(dialog, "originXInputTextBox");
        // 10 mm is 1 cm and 20 mm is 2 cm, so the origin fields show the first pick in the host's
        // units.
        Assert.Equal("1", originX.Text);
        Assert.Equal("2", Session.Field<TextBox>(dialog, "originYInputTextBox").Text);
        // The picks differ by (100, 100), so the rotation is 45 degrees, checked to nine decimals.
        Assert.Equal(45, double.Parse(rotation.Text), 9);
        // A view picked while the pick waits on the dialog ends that pick; the button picks again.
        Session.Host("drawing D", "view 1 1", "pick 1 0 0", "pick 1 0 10", "pick 1 30 0", "pick 1 30 10");
        Session.Click(dialog, "createOrdinateDimensionsButton");
        Assert.True(SpinWait.SpinUntil(() => Session.Printed.Length == 3, 5000));
        Thread ended = dialog.coordSystemPointsPickerThread;
        dialog.setPickedViewDelegate(null);
        Assert.True(ended.Join(5000));
        // Processes queued window messages before the button is clicked again.
        Application.DoEvents();
        Session.Click(dialog, "createOrdinateDimensionsButton");
        // The second click must start a new picker thread instead of reusing the ended one.
        Assert.NotSame(ended, dialog.coordSystemPointsPickerThread);
        // The ended pick took the two picks at x 0, so the origin comes from the picks at x 30.
        // This host file names no units, so the value stays in millimetres.
        Session.PumpUntil(() => originX.Text == "30");
        // A controller that picks twice passes on its second two points.
        Session.Host("drawing D", "view 1 1", "pick 1 20 0", "pick 1 20 10", "pick 1 40 0", "pick 1 40 10");
        PointPickerController controller = new PointPickerController(dialog);
        foreach (string x in new[] { "20", "40" })
        {
            // Clearing the stored points makes each call pick a fresh pair, so origin X shows 20
            // and then 40.
            Session.Field<System.Collections.IList>(dialog, "coordSystemPickedPoints").Clear();
            controller.PickCoordSystemPoints();
            Assert.Equal(x, originX.Text);
        }
        dialog.Close();
    }

    [Fact]
    public void Job4_PicksUntilInterruptedThenInsertsOneDimensionPerKeptPointWithConvertedAttributes()
    {
        // The host is in inches, and view 1 has scale 2 and view 2 scale 1. Four picks, the second
        // on view 2, end with an interrupt.
        Session.Host("units inch", "drawing D", "view 1 2", "view 2 1",
            "pick 1 0 0", "pick 2 5 5", "pick 1 100 0", "pick 1 100 50", "interrupt");
        MainDialog dialog = Session.Dialog();
        foreach (string[] field in new[] { new[] { "rotationAngleTextBox", "2" }, new[] { "originXInputTextBox", "1" },
            new[] { "originYInputTextBox", "2" }, new[] { "y_startingInputTextBox", "4" }, new[] { "x_endingInputTextBox", "8" },
            new[] { "x_startingInputTextBox", "3" }, new[] { "y_endingInputTextBox", "0.5" } })
        {
            Session.Field<TextBox>(dialog, field[0]).Text = field[1];
        }
        Session.Click(dialog, "pictureBox4");
        Session.PumpUntil(() => !dialog.ordinateDimensionPointsPickerThread.IsAlive);
        dialog.Close();
        // The fields set to 1, 2, 4, 8 and 0.5 inches arrive times 25.4, as 25.4, 50.8, 101.6,
        // 203.2 and 12.7. DimensionLineOffsetToReference=2 and CircleRadius=3 carry their numbers
        // unconverted.
        string attributes = " DimensionLineOffsetToReference=2 FirstPointOffsetX=25.4 FirstPointOffsetY=50.8 SecondPointOffsetX=101.6"
            + " SecondPointOffsetY=203.2 CircleRadius=3 CircleRadiusUnits=12.7 Text= Precision=0 HeadType=0";
        // Only view 1 gets dimensions, one at x 0 and one at x 100, each running up to y 50; the
        // pick on view 2 yields none.
        Assert.Equal(new[]
        {
            "insert Plugin view 1 OrdinateDimension (0, 0, 0) (0, 50, 0)" + attributes,
            "insert Plugin view 1 OrdinateDimension (100, 0, 0) (100, 50, 0)" + attributes,
        }, Session.Printed.Where(l => l.Contains("Plugin")));
        // Each pick drew a marker of two lines and two texts on its view; each is cleared again.
        string[] markers = Session.Printed.Where(l => l.StartsWith("insert Line") || l.StartsWith("insert Text")).ToArray();
        // Four picks with four objects each give 16, and the single pick on view 2 gives 4 of
        // them.
        Assert.Equal(16, markers.Length);
        Assert.Equal(4, markers.Count(l => l.Contains(" view 2 ")));
        // Cutting the six letters of insert leaves the rest of the line, so each marker must be
        // deleted on the same view with the same content.
        Assert.All(markers, m => Assert.Contains("delete" + m.Substring(6), Session.Printed));
    }

    [Fact]
    public void Job5_ExitActivatesHostClosesDialogAndAbortsThePicker()
    {
        Session.Host("drawing D", "view 1 1", "pick 1 0 0", "pick 1 0 10");
        MainDialog dialog = Session.Dialog();
        Session.Click(dialog, "pictureBox4");
        // The picker thread now waits for the dialog to take its first pick.
        Assert.True(SpinWait.SpinUntil(() => Session.Printed.Any(l => l.StartsWith("insert Text")), 5000));
        // Clicking this button while the pick waits must close the dialog, activate the host's
        // main window and end the picker thread, with no plug-in inserted.
        Session.Click(dialog, "selectPointsForCoordinateSystem");
        Assert.True(dialog.IsDisposed);
        Assert.True(dialog.ordinateDimensionPointsPickerThread.Join(5000));
        Assert.Contains("main window activated", Session.Printed);
        Assert.DoesNotContain(Session.Printed, l => l.Contains("Plugin"));
    }

    [Fact]
    public void Job6_HostExitClosesTheDialog()
    {
        // The first pick is an exit, so Host.Pick calls the registered exit handlers and then
        // throws PickerInterruptedException; the dialog must end up disposed.
        Session.Host("drawing D", "view 1 1", "exit");
        MainDialog dialog = Session.Dialog();
        Session.Click(dialog, "createOrdinateDimensionsButton");
        Session.PumpUntil(() => dialog.IsDisposed);
    }

    [Fact]
    public void Job7_HelpFileFoundInTheSecondOrThirdFolderGoesToF1AndToolbar()
    {
        // The two temporary folders stand for the XSmodelMacros and XSTEMPLATEDIR options; the
        // template folder holds the Help folder that the second pass finds.
        string macros = Session.TempDirectory(), templates = Session.TempDirectory();
        string help = Directory.CreateDirectory(Path.Combine(templates, @"MacrosComponents\!prog\Macro_Builder\Macros\Help")).FullName;
        File.WriteAllText(Path.Combine(macros, "macros.chm"), "");
        File.WriteAllText(Path.Combine(help, "template.chm"), "");
        Session.Host("option XSmodelMacros " + macros, "option XSTEMPLATEDIR " + templates);
        // The first pass finds macros.chm in the macros folder and the second finds template.chm
        // under the template folder. Each file's name is the help topic.
        foreach (string file in new[] { Path.Combine(macros, "macros.chm"), Path.Combine(help, "template.chm") })
        {
            using (Form form = new Form())
            {
                HelpProvider provider = new HelpProvider();
                SaveLoad toolbar = new SaveLoad();
                form.Controls.Add(toolbar);
                new pelnovel.UIHelp(form, provider, toolbar, Path.GetFileName(file));
                form.Show();
                // The provider gets the full path as its namespace and the bare file name as its
                // keyword.
                Assert.Equal(file, provider.HelpNamespace);
                Assert.Equal(Path.GetFileName(file), provider.GetHelpKeyword(form));
                ((Button)toolbar.Controls[0]).PerformClick();
                // The toolbar's help button prints the found path and the topic, which shows the
                // toolbar got both.
                Assert.Contains("help file " + file + " at " + Path.GetFileName(file), Session.Printed);
            }
        }
    }

    [Fact]
    public void Job8_PositionIsSavedAndRestoredInsideTheWorkingArea()
    {
        Session.Host();
        Form first = new Form();
        new pelnovel.UIPosition(first);
        first.Show();
        // Both size limits equal the size, so the form cannot be resized.
        Assert.Equal(first.Size, first.MaximumSize);
        Assert.Equal(first.Size, first.MinimumSize);
        // The location set before closing is saved and given to the next form.
        first.Location = new System.Drawing.Point(120, 90);
        first.Close();
        Form second = new Form();
        new pelnovel.UIPosition(second);
        second.Show();
        Assert.Equal(new System.Drawing.Point(120, 90), second.Location);
        // X 100000 lies beyond the working area, so the next form is pulled back until its right
        // edge meets the working area's right: X = Right minus Width.
        second.Location = new System.Drawing.Point(100000, 90);
        second.Close();
        Form third = new Form();
        new pelnovel.UIPosition(third);
        third.Show();
        Assert.Equal(Screen.PrimaryScreen.WorkingArea.Right - third.Width, third.Location.X);
        third.Close();
    }

    [Fact]
    public void Job9_PluginAttributeCallsInsertReadChangeAndModify()
    {
        Session.Host("drawing D", "view 1 1", "view 2 1");
        OrdinateDimensionBuilder builder = new OrdinateDimensionBuilder();
        // The plug-in's Precision is shown before and after it is set, 0 and then 21.
        Assert.Equal(new[] { "THE value of Precision is :0", "Precision set to 21" },
            Session.MessageBoxes(() => builder.InsertAndUpdatePlugin(null, null)));
        DrawingObjectEnumerator views = new DrawingHandler().GetActiveDrawing().GetSheet().GetAllViews();
        views.MoveNext();
        // Two MoveNext calls leave the enumerator on the second view, id 2.
        views.MoveNext();
        builder.SetPoints(new PointList { new T3D.Point(0, 0), new T3D.Point(0, 10) });
        // The attribute reads 0, then 1 after the increment, which the modify line below records
        // as FirstPointOffsetX=1.
        Assert.Equal(new[] { "0", "1" }, Session.MessageBoxes(() => builder.IncrementPluginAttribute(null, (View)views.Current)));
        builder.InsertAndModifyPlugins(null, (View)views.Current);
        // The FSEditor plug-in is inserted and modified on view 1 at fixed points, and both
        // dimension plug-ins go on view 2 at the points set above.
        Assert.Equal(new[]
        {
            "insert Plugin view 1 FSEditor (100, 200, 0) (300, 400, 0)",
            "modify Plugin view 1 FSEditor (100, 200, 0) (300, 400, 0) Precision=21",
            "insert Plugin view 2 OrdinateDimension (0, 0, 0) (0, 10, 0)",
            "select Plugin view 2 OrdinateDimension (0, 0, 0) (0, 10, 0)",
            "modify Plugin view 2 OrdinateDimension (0, 0, 0) (0, 10, 0) FirstPointOffsetX=1",
            "insert Plugin view 2 OrdinateDimension (0, 0, 0) (0, 10, 0)",
            "modify Plugin view 2 OrdinateDimension (0, 0, 0) (0, 10, 0)",
        }, Session.Printed);
    }

    [Fact]
    public void Job10_PickDimensionPointsPicksUntilInterrupted()
    {
        // Picks on view 1, view 2, id 9, which names no view and so falls on the sheet, and view 1
        // again, then an interrupt. The pick after the interrupt is never read.
        Session.Host("drawing D", "view 1 1", "view 2 1", "pick 1 0 0", "pick 2 5 5", "pick 9 1 1", "pick 1 10 0", "interrupt", "pick 1 20 0");
        MainDialog dialog = Session.Dialog();
        Assert.True(new PointPickerController(dialog).PickDimensionPoints());
        // Only the two picks on view 1 are kept.
        Assert.Equal(new[] { "(0, 0, 0)", "(10, 0, 0)" },
            Session.Field<System.Collections.Generic.List<T3D.Point>>(dialog, "dimensionPickedPoints").Select(p => p.ToString()));
        dialog.Close();
        // Five empty prompts, four for the picks and one for the interrupt, each with one
        // activation of the main window.
        Assert.Equal(5, Session.Printed.Count(l => l == "prompt "));
        Assert.Equal(5, Session.Printed.Count(l => l == "main window activated"));
    }

    [Fact]
    public void Job11_TemporaryGraphicsDrawThroughTheGraphicsDrawer()
    {
        Session.Host("drawing D");
        T3D.Point a = new T3D.Point(0, 0), b = new T3D.Point(10, 0), c = new T3D.Point(10, 10);
        var color = new Tekla.Structures.Model.UI.Color(0, 1, 0);
        // With the default last argument the polygon is drawn twice, the second time in reverse
        // order; passing false draws it once.
        Assert.True(pelnovel.UI.DrawFilledPolygon(new System.Collections.Generic.List<T3D.Point> { a, b, c }, color));
        Assert.True(pelnovel.UI.DrawFilledPolygon(pelnovel.GeometryHelper.ConvertPolygon(new System.Collections.Generic.List<T3D.Point> { a, b }), color, false));
        // Each label is printed with a leading comma, in red, before the line itself.
        pelnovel.UI.DrawLine(a, b, "a", "b");
        // A segment's label goes at its midpoint, (5, 5) for a and c.
        pelnovel.UI.DrawLine(new T3D.LineSegment { Point1 = a, Point2 = c }, "ac");
        pelnovel.UI.DrawLine(new T3D.LineSegment { Point1 = b, Point2 = c });
        pelnovel.UI.DrawLine(c, a);
        // The axes are 1500 long from the origin (10, 10, 0), all in the given green.
        pelnovel.UI.DrawPlane(new T3D.CoordinateSystem { Origin = c }, color, color, "o");
        pelnovel.UI.DrawPlane("p");
        // Given colours turn the whole plane green, and the label is empty. The next two calls
        // draw red axes with blue labels.
        pelnovel.UI.DrawPlane(color, color);
        pelnovel.UI.DrawPlane(new T3D.CoordinateSystem());
        pelnovel.UI.DrawPlane();
        // The trailing numbers shift every point by (1, 2, 3). Each vertex gets the input text and
        // its index, and the last edge closes back to the first point.
        pelnovel.UI.DrawPolygon(new System.Collections.Generic.List<T3D.Point> { a, b, c }, color, pelnovel.UI.DrawPolygonTextType.InputTextAndPointIndex, "v", 1, 2, 3);
        // A one-point polygon draws a line from the point to itself, labelled with its index only.
        pelnovel.UI.DrawPolygon(pelnovel.GeometryHelper.ConvertPolygon(new System.Collections.Generic.List<T3D.Point> { a }), color, pelnovel.UI.DrawPolygonTextType.PointIndex);
        string red = " color(1, 0, 0)", blue = " color(0, 0, 1)", green = " color(0, 1, 0)";
        // The global system's axes, drawn from the origin, in red with blue labels.
        Func<string, string[]> plane = comment => new[]
        {
            "graphics line (0, 0, 0) (1500, 0, 0)" + red, "graphics line (0, 0, 0) (0, 1500, 0)" + red,
            "graphics line (0, 0, 0) (0, 0, 1500)" + red, "graphics text (1500, 0, 0) \"X\"" + blue,
            "graphics text (0, 1500, 0) \"Y\"" + blue, "graphics text (0, 0, 1500) \"Z\"" + blue,
            "graphics text (0, 0, 0) \"" + comment + "\"" + blue,
        };
        var expected = new System.Collections.Generic.List<string>
        {
            "graphics polygon (0, 0, 0) (10, 0, 0) (10, 10, 0)" + green, "graphics polygon (10, 10, 0) (10, 0, 0) (0, 0, 0)" + green,
            "graphics polygon (0, 0, 0) (10, 0, 0)" + green,
            "graphics text (0, 0, 0) \",a\"" + red, "graphics text (10, 0, 0) \",b\"" + red, "graphics line (0, 0, 0) (10, 0, 0)" + red,
            "graphics line (0, 0, 0) (10, 10, 0)" + red, "graphics text (5, 5, 0) \",ac\"" + red,
            "graphics line (10, 0, 0) (10, 10, 0)" + red, "graphics line (10, 10, 0) (0, 0, 0)" + red,
            "graphics line (10, 10, 0) (1510, 10, 0)" + green, "graphics line (10, 10, 0) (10, 1510, 0)" + green,
            "graphics line (10, 10, 0) (10, 10, 1500)" + green, "graphics text (1510, 10, 0) \"X\"" + green,
            "graphics text (10, 1510, 0) \"Y\"" + green, "graphics text (10, 10, 1500) \"Z\"" + green,
            "graphics text (10, 10, 0) \"o\"" + green,
        };
        expected.AddRange(plane("p"));
        expected.AddRange(plane("").Select(l => l.Replace(red, green).Replace(blue, green)));
        expected.AddRange(plane(""));
        expected.AddRange(plane(""));
        expected.AddRange(new[]
        {
            "graphics line (1, 2, 3) (11, 2, 3)" + green, "graphics text (1, 2, 3) \",v:0\"" + green,
            "graphics line (11, 2, 3) (11, 12, 3)" + green, "graphics text (11, 2, 3) \",v:1\"" + green,
            "graphics line (11, 12, 3) (1, 2, 3)" + green, "graphics text (11, 12, 3) \",v:2\"" + green,
            "graphics line (0, 0, 0) (0, 0, 0)" + green, "graphics text (0, 0, 0) \",0\"" + green,
        });
        // Every printed line must match, in this order.
        Assert.Equal(expected, Session.Printed);
    }

    [Fact]
    public void Job12_LocalizeTranslatesTextsAndLeavesMissingKeys()
    {
        string file = Path.Combine(Session.TempDirectory(), "texts");
        // Each line splits at its first equals sign into a text and its translation.
        File.WriteAllLines(file, new[] { "Make Selection=Valitse", "pickfirst=Ensimmäinen piste" });
        pelnovel.CSLocalization localization = new pelnovel.CSLocalization(file);
        using (Form form = new Form { Text = "Make Selection" })
        {
            Panel panel = new Panel();
            panel.Controls.Add(new Button { Text = "Make Selection" });
            form.Controls.Add(panel);
            form.Controls.Add(new Label { Text = "Exit" });
            // Localize walks into the panel, so its button is translated too, while Exit has no
            // translation and keeps its text.
            localization.Localize(form);
            Assert.Equal("Valitse", form.Text);
            Assert.Equal("Valitse", panel.Controls[0].Text);
            Assert.Equal("Exit", form.Controls[1].Text);
        }
        Assert.Equal("Ensimmäinen piste", localization.GetText("pickfirst"));
        // A key without a translation comes back unchanged.
        Assert.Equal("picksecond", localization.GetText("picksecond"));
    }
}
