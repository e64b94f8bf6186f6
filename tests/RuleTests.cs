/*
 * Tests ordinate dimension placement, marker label geometry and removal, and the dialog's pick
 * buttons. Each test writes host lines with Session.Host, which also restarts console capture,
 * runs the code, and compares Session.Printed with the expected lines. The dialog tests click
 * private buttons by field name and check the dialog's picker thread fields.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using Tekla.Structures.Drawing;
using VelmeTro;
using Xunit;
using T3D = Tekla.Structures.Geometry3d;
using View = Tekla.Structures.Drawing.View;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests
{
    /// <summary>
    /// MoveNext's result is not checked, so the host lines must declare a drawing with at least one
    /// view.
    /// </summary>
    static View FirstView()
    {
        DrawingObjectEnumerator views = new DrawingHandler().GetActiveDrawing().GetSheet().GetAllViews();
        views.MoveNext();
        return (View)views.Current;
    }

    [Fact]
    public void SetPointsDimensionsAllButTheLastPointAlongTheLastTwo()
    {
        Session.Host("drawing D", "view 1 1");
        OrdinateDimensionBuilder builder = new OrdinateDimensionBuilder();
        builder.SetView(FirstView());
        // Each call writes the host lines again, so Printed holds only that call's output. Each
        // line is cut at " Dimension" to keep just the insert and its two points.
        Func<T3D.Point[], string[]> inserted = points =>
        {
            Session.Host("drawing D", "view 1 1");
            PointList list = new PointList();
            list.AddRange(points);
            builder.SetPoints(list);
            builder.CreateDimensions();
            return Session.Printed.Select(l => l.Substring(0, l.IndexOf(" Dimension"))).ToArray();
        };
        Assert.Equal(new[] { "insert Plugin view 1 OrdinateDimension (1, 1, 0) (1, 101, 0)" },
            inserted(new[] { new T3D.Point(1, 1), new T3D.Point(1, 101) }));
        // The last two points differ by (10, 5), so each earlier point gets a dimension from
        // itself to itself plus (10, 5), e.g. (50, 0) to (60, 5). The last point gets none.
        Assert.Equal(new[]
        {
            "insert Plugin view 1 OrdinateDimension (0, 0, 0) (10, 5, 0)",
            "insert Plugin view 1 OrdinateDimension (50, 0, 0) (60, 5, 0)",
            "insert Plugin view 1 OrdinateDimension (90, 0, 0) (100, 5, 0)",
        }, inserted(new[] { new T3D.Point(0, 0), new T3D.Point(50, 0), new T3D.Point(90, 0), new T3D.Point(100, 5) }));
        // A single point has no pair to take a direction from, so nothing is inserted.
        Assert.Empty(inserted(new[] { new T3D.Point(0, 0) }));
    }

    [Fact]
    public void MarkerPointsItsXLabelAlongTheAngleInEveryQuadrantAndClearRemovesOnlyTheLastMarker()
    {
        Session.Host("drawing D", "view 1 2");
        ViewAnnotator annotator = ViewAnnotator.GetInstance();
        annotator.SetView(FirstView());
        foreach (double angle in new[] { 30.0, 120, 210, 300, -60 })
        {
            annotator.DrawOrdinateMarker(new T3D.Point(0, 0), angle, 1);
            // Splitting on '(', ',' and ')' leaves the x and y of the first point at at[1] and
            // at[2].
            string[] at = Session.Printed.Last(l => l.EndsWith("\"X\"")).Split('(', ',', ')');
            // With scale 1 the label sits 20 units out along the angle, e.g. 30 degrees gives
            // (17.320508, 10). -60 must land where 300 does.
            Assert.Equal(20 * Math.Cos(angle * Math.PI / 180), double.Parse(at[1], CultureInfo.InvariantCulture), 6);
            Assert.Equal(20 * Math.Sin(angle * Math.PI / 180), double.Parse(at[2], CultureInfo.InvariantCulture), 6);
        }
        // The last marker is taken to be the last four printed lines.
        string[] last = Session.Printed.Skip(Session.Printed.Length - 4).ToArray();
        Session.Host("drawing D", "view 1 2");
        annotator.ClearDrawings();
        // Substring(6) drops "insert", so each of the last marker's lines must be selected and
        // then deleted, and nothing else.
        Assert.Equal(last.SelectMany(l => new[] { "select" + l.Substring(6), "delete" + l.Substring(6) }), Session.Printed);
    }

    [Fact]
    public void PickButtonsShowAnErrorWhenNoDrawingIsOpen()
    {
        // The host lines have a view but no drawing.
        Session.Host("view 1 1", "pick 1 0 0");
        MainDialog dialog = Session.Dialog();
        // The timer closes each message box so the clicks do not block, and one box is expected
        // per button.
        Assert.Equal(2, Session.MessageBoxes(() =>
        {
            Session.Click(dialog, "createOrdinateDimensionsButton");
            Session.Click(dialog, "pictureBox4");
        }).Count);
        Assert.Null(dialog.coordSystemPointsPickerThread);
        Assert.Null(dialog.ordinateDimensionPointsPickerThread);
        dialog.Close();
    }

    [Fact]
    public void MakeSelectionWhileTheCoordinatePickRunsDoesNothing()
    {
        Session.Host("drawing D", "view 1 1", "pick 1 0 0", "pick 1 10 0", "pick 1 20 0", "pick 1 30 0");
        MainDialog dialog = Session.Dialog();
        Session.Click(dialog, "createOrdinateDimensionsButton");
        // The coordinate picker waits for the dialog to take its two picks.
        Assert.True(SpinWait.SpinUntil(() => Session.Printed.Length == 3, 5000));
        Session.Click(dialog, "pictureBox4");
        // Messages are pumped so the picker thread can Invoke the dialog and end after its two
        // picks.
        Session.PumpUntil(() => !dialog.coordSystemPointsPickerThread.IsAlive);
        Assert.Null(dialog.ordinateDimensionPointsPickerThread);
        // The second click added no output and started no thread.
        Assert.Equal(new[] { "main window activated", "prompt pickfirst", "prompt picksecond" }, Session.Printed);
        dialog.Close();
    }
}
