using Tekla.Structures;
using Tekla.Structures.Drawing;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VelmeTro;


/// <summary>
/// This class contains function that uses a Tekla.Structures.Drawing.UI.Picker object to
/// select points and get them to be passed on to the MainDialog form.
/// </summary>
class PointPickerController
{
    //
    // Variables
    //
    private MainDialog dialog_;
    /// <summary>
    /// Written by PickTwoPoints as its picked-view output.
    /// </summary>
    private Tekla.Structures.Drawing.ViewBase pickedDrawingViewBase_;
    private List<Tekla.Structures.Geometry3d.Point> pickedPoints_;

    //
    // Constructors
    //
    public PointPickerController(MainDialog form)
    {
        this.dialog_ = form;
        pickedPoints_ = new List<Tekla.Structures.Geometry3d.Point>();
    }

    /// <summary>
    /// Sanitize the picked points so that users can only pick points on the same view.
    /// </summary>
    private void checkForSameView(ref Tekla.Structures.Drawing.PointList pickPoints, ref Tekla.Structures.Drawing.View activeView, Tekla.Structures.Geometry3d.Point point, Tekla.Structures.Drawing.View view)
    {
        // A null point is ignored; a null list or view also ends without adding.
        if (point != null)
        {
            if (pickPoints == null)
            {
                return;
            }

            if (view == null)
            {
                return;
            }

            // The first accepted point decides which view all later points must be on.
            if (pickPoints.Count == 0)
            {
                pickPoints.Add(new Tekla.Structures.Geometry3d.Point(point));
                activeView = view;
                return;
            }

            if (activeView == null)
            {
                return;
            }

            // Points from any other view are dropped silently and picking goes on.
            if (!activeView.IsSameDatabaseObject(view))
            {
                return;
            }
            // A copy is stored so later changes to the picker's point object do not reach the
            // list.
            pickPoints.Add(new Tekla.Structures.Geometry3d.Point(point));
        }
    }

    /// <summary>
    /// This function allows the user to select a single point using the Tekla picker object. 
    /// The picked point will be invoked to the MainDialog form delegate for processing.
    /// </summary>
    public bool PickOrdinatePoint(double markerAngle, double markerSize)
    {
        Tekla.Structures.Geometry3d.Point point = null;
        Tekla.Structures.Drawing.View view = null;
        Tekla.Structures.Drawing.ViewBase pickedViewBase = null;
        // Stays false unless a point is picked and marked, or when picking is interrupted.
        bool pointMarked = false;

        Tekla.Structures.Drawing.UI.Picker picker = (new Tekla.Structures.Drawing.DrawingHandler()).GetPicker();
        if (picker != null)
        {
            ViewAnnotator annotator = ViewAnnotator.GetInstance();
            try
            {
                picker.PickPoint(StringTable.LookupString(19771), out point, out pickedViewBase);
                if (pickedViewBase != null)
                {
                    view = pickedViewBase as Tekla.Structures.Drawing.View;
                }

                // The new interrupt object is created and not kept.
                new Tekla.Structures.Drawing.PickerInputInterrupt();

                // Show the marker of the picked point
                annotator.SetView(view);
                annotator.ClearDrawings();
                annotator.DrawOrdinateMarker(point, markerAngle, markerSize);

                pointMarked = true;
            }
            catch (Exception exception)
            {
                // Only an interrupted pick clears the markers; other exceptions leave them as they
                // were.
                if (exception is Tekla.Structures.Drawing.PickerInterruptedException)
                {
                    annotator.ClearDrawings();
                    pointMarked = false;
                }
            }
        } // if
        
        // Check for point validity
        if (point != null)
        {
            //
            // Setup the ordinate dimension
            //
            dialog_.Invoke(dialog_.setPickedPointOrdinateDimensionDelegate, new object[] { point, view });
        }

        return pointMarked;
    }

    /// <summary>
    /// This function allows the user to pick points one after the other on the same view
    /// until the picking is interrupted. The kept points are passed on to the MainDialog form.
    /// </summary>
    public bool PickDimensionPoints()
    {
        // Only an exception from the connection or picker setup makes this false; stopping the
        // loop through an interrupt still returns true.
        bool result = true;

        Tekla.Structures.Drawing.DrawingHandler MyDrawingHandler = new Tekla.Structures.Drawing.DrawingHandler();
        try
        {
            if (MyDrawingHandler.GetConnectionStatus())
            {
                Tekla.Structures.Model.Model myModel = new Tekla.Structures.Model.Model();
                Tekla.Structures.Drawing.UI.Picker picker = MyDrawingHandler.GetPicker();

                if (picker != null)
                {
                    Tekla.Structures.Drawing.PointList pickPoints = new Tekla.Structures.Drawing.PointList();
                    Tekla.Structures.Geometry3d.Point point = new Tekla.Structures.Geometry3d.Point();
                    Tekla.Structures.Drawing.ViewBase pickedViewBase = null;
                    Tekla.Structures.Drawing.View activeView = null;
                    Tekla.Structures.Drawing.View tempView = null;

                    bool keepPicking = true;
                    while (keepPicking)
                    {
                        dialog_.CSLocalization.GetText("picknextpoint");
                        try
                        {
                            // A failed pick leaves the point null, so no earlier point is kept
                            // again.
                            point = null;
                            // The main window is activated before each pick so the prompt appears
                            // there.
                            Tekla.Structures.TeklaStructures.MainWindow.Activate();

                            picker.PickPoint(StringTable.LookupString(19771), out point, out pickedViewBase);
                        }
                        catch (Exception exception)
                        {
                            if (exception is Tekla.Structures.Drawing.PickerInterruptedException)
                            {
                                keepPicking = false;
                            }
                            // Any exception ends the loop; for a non-interrupt error keepPicking stays
                            // true and the finally block finds the point null.
                            break;
                        }
                        finally
                        {
                            // The finally block also runs after a failed pick, when point is
                            // null and the loop ends.
                            if (keepPicking)
                            {
                                if (point == null)
                                {
                                    keepPicking = false;
                                }
                                else
                                {
                                    tempView = pickedViewBase as Tekla.Structures.Drawing.View;
                                    checkForSameView(ref pickPoints, ref activeView, point, tempView);
                                } // if..else
                            } // if
                        } // try
                    } // while (keepPicking)

                    // Pass the kept points on to the dialog
                    foreach (Tekla.Structures.Geometry3d.Point pickedPoint in pickPoints)
                    {
                        dialog_.Invoke(dialog_.setPickedPointOrdinateDimensionDelegate, new object[] { pickedPoint, activeView });
                    }
                } // if
            } // if
        }
        catch
        {
            result = false;
        }

        return result;
    }

    /// <summary>
    /// This function allows the user to select a two points to be used for coordinate
    /// system placement. The points will be added to a list and then invoked to the MainDialog
    /// form delegate for processing.
    /// </summary>
    public bool PickCoordSystemPoints()
    {
        // True once the two points are passed on to the dialog.
        bool result = false;

        Tekla.Structures.Drawing.DrawingHandler MyDrawingHandler = new Tekla.Structures.Drawing.DrawingHandler();
        try
        {
            if (MyDrawingHandler.GetConnectionStatus())
            {
                Tekla.Structures.Model.Model myModel = new Tekla.Structures.Model.Model();
                Tekla.Structures.Drawing.UI.Picker picker = MyDrawingHandler.GetPicker();

                if (picker != null)
                {
                    Tekla.Structures.Drawing.PointList pickPoints = new Tekla.Structures.Drawing.PointList();
                    Tekla.Structures.Geometry3d.Point point1 = null;
                    Tekla.Structures.Geometry3d.Point point2 = null;

                    string pick1Msg = dialog_.CSLocalization.GetText("pickfirst");
                    string pick2Msg = dialog_.CSLocalization.GetText("picksecond");

                    Tekla.Structures.TeklaStructures.MainWindow.Activate();

                    picker.PickTwoPoints(
                        pick1Msg,
                        pick2Msg,
                        out point1,
                        out point2,
                        out pickedDrawingViewBase_);

                    if (point1 != null)
                    {
                        pickPoints.Add(point1);
                    }

                    if (point2 != null)
                    {
                        pickPoints.Add(point2);
                    }

                    // The dialog only gets points when both picks came back non-null.
                    if (pickPoints.Count == 2)
                    {
                        // Points of an earlier call on this controller are dropped first.
                        pickedPoints_.Clear();
                        // Force Z coordinate to zero
                        for (int itr = 0; itr < pickPoints.Count; itr++)
                        {
                            Tekla.Structures.Geometry3d.Point tempPoint = pickPoints[itr];
                            // The picked point objects are changed in place rather than copied.
                            tempPoint.Z = 0.0;
                            pickedPoints_.Add(tempPoint);
                        } // for itr

                        // Confirm that we have two picked points
                        if (pickedPoints_.Count == 2)
                        {
                            // Good to go. Invoke the delegate
                            dialog_.Invoke(dialog_.setPickedCoordSystemPointsDelegate, new object[] { pickedPoints_ });
                            result = true;
                        }
                    } // if
                } // if
            } // if
        }
        catch
        {
            result = false;
        }

        return result;
    }
}
