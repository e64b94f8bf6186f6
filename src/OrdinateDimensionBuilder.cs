/*
 * Turns dialog text and picked points into ordinate dimension plugin objects in a drawing view.
 * Dialog setters parse strings with a fixed en-US culture into fields. SetView and SetPoints store
 * the target view and split the picked points into points to dimension plus one direction vector.
 * CreateDimensions then inserts one plugin per point, pairs it with that point shifted by the
 * vector, and copies the stored fields in as attributes. The remaining public methods insert
 * similar plugins and exercise reading, changing and modifying their attributes.
 */
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Dialog;
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;


/// <summary>
/// This object holds info from the plug-in dialog, and generates an ordinate dimension chain based on the geometry inputs.
/// </summary>
class OrdinateDimensionBuilder
{
    //
    // Variables
    //
    private Vector dimensionVector_;
    /// <summary>
    /// Name of the drawing plugin that CreateDimensions, IncrementPluginAttribute and
    /// InsertAndModifyPlugins create.
    /// </summary>
    private static readonly String pluginName_ = "OrdinateDimension";
    /// <summary>
    /// Points to dimension, filled only by SetPoints; each one becomes its own plugin instance.
    /// </summary>
    private PointList dimensionPoints_;
    private Tekla.Structures.Drawing.View parentView_;

    /// <summary>
    /// Passed to the plugin as entered, without the unit conversion the point offsets go through.
    /// </summary>
    private double dimensionLineY_;
    /// <summary>
    /// The four point offsets hold values in the current display units and are converted to
    /// millimeters only when attributes are set.
    /// </summary>
    private double firstPointAttributeOffsetX_;
    private double firstPointAttributeOffsetY_;
    private double secondPointAttributeOffsetX_;
    private double secondPointAttributeOffsetY_;
    private double circleRadius_;
    private double circleRadiusUnits_;
    private int  precisionInput_;
    private string userText_;
    private int headType_;
    /// <summary>
    /// Overwritten by each plugin created in CreateDimensions, so after the loop it refers to the
    /// last one inserted.
    /// </summary>
    private Plugin dimensionPlugin_;
    private System.Globalization.CultureInfo cultureInfo_;

    //
    // Constructors
    //
    public OrdinateDimensionBuilder()
    {
        // The culture must exist before any dialog setter parses text; the empty point list and
        // null view keep CreateDimensions from inserting anything until SetView and SetPoints are
        // called.
        initializeCultureSettings();
        dimensionPoints_ = new PointList();
        dimensionVector_ = new Vector();
        parentView_ = null;
        headType_ = 0;
        userText_ = string.Empty;
    }

    public OrdinateDimensionBuilder(Tekla.Structures.Drawing.View parentView, PointList dimensionPoints)
    {
        // SetPoints copies the wanted points into a new list, so later changes to the passed list
        // do not reach this builder.
        initializeCultureSettings();
        SetView(parentView);
        SetPoints(dimensionPoints);
    }

    /// <summary>
    /// This is to correctly set up numeric translation from the text dialog input into 
    /// double member variables.
    /// </summary>
    private void initializeCultureSettings()
    {
        // A fixed culture makes parsing independent of the machine's regional settings: with
        // en-US, "1.5" reads as 1.5, while "1,5" reads as 15 because the comma is a group
        // separator.
        cultureInfo_ = new System.Globalization.CultureInfo("en-US");
    }

    /// <summary>
    /// This function handles the UI units to Tekla's internal units conversions
    /// In millimeters. 
    /// </summary>
    private double UIUnitsToTeklaUnits(double val)
    {
        Tekla.Structures.Dialog.Dialogs.SetSettings("");
        // The value is taken as given in the distance unit currently chosen in the user interface.
        Tekla.Structures.Datatype.Distance.UnitType uiUnits =
           Tekla.Structures.Datatype.Distance.CurrentUnitType;
        Tekla.Structures.Datatype.Distance.UnitType teklaUnits =
           Tekla.Structures.Datatype.Distance.UnitType.MILLIMETER;

        Tekla.Structures.Datatype.Distance distance =
            new Tekla.Structures.Datatype.Distance(val, uiUnits);

        // Example: with inches as the current unit, 2.0 becomes 50.8; with millimeters the value
        // comes back unchanged.
        return distance.ConvertTo(teklaUnits);
    }

    /// <summary>
    /// This function actually places the ordinate dimension objects.
    /// </summary>
    public void CreateDimensions()
    {
        // Nothing is inserted without a view, or after SetPoints received fewer than two points,
        // since that leaves the list empty.
        if (parentView_ != null &&
            dimensionPoints_.Count > 0 &&
            dimensionVector_ != null)
        {
            foreach (Tekla.Structures.Geometry3d.Point point in dimensionPoints_)
            {
                Tekla.Structures.Geometry3d.Point firstPoint = point;
                // The second picker point is the first shifted by the direction vector, e.g. point
                // (100,0,0) with vector (0,50,0) gives (100,50,0), so every dimension in the chain
                // points the same way.
                Tekla.Structures.Geometry3d.Point secondPoint = new Tekla.Structures.Geometry3d.Point(point) + dimensionVector_;

                // Create the Plugin
                dimensionPlugin_ = new Plugin(parentView_, pluginName_);
                PluginPickerInput inputPluginPoints = new PluginPickerInput();

                inputPluginPoints.Add(new PickerInputPoint(parentView_, firstPoint));
                inputPluginPoints.Add(new PickerInputPoint(parentView_, secondPoint));

                dimensionPlugin_.SetPickerInput(inputPluginPoints);

                // Setup the attribute values
                try
                {
                    // Attributes are set in this order; if one throws, the ones after it are not
                    // set.
                    dimensionPlugin_.SetAttribute("DimensionLineOffsetToReference", dimensionLineY_);
                    dimensionPlugin_.SetAttribute("FirstPointOffsetX", UIUnitsToTeklaUnits(firstPointAttributeOffsetX_));
                    dimensionPlugin_.SetAttribute("FirstPointOffsetY", UIUnitsToTeklaUnits(firstPointAttributeOffsetY_));
                    dimensionPlugin_.SetAttribute("SecondPointOffsetX", UIUnitsToTeklaUnits(secondPointAttributeOffsetX_));
                    dimensionPlugin_.SetAttribute("SecondPointOffsetY", UIUnitsToTeklaUnits(secondPointAttributeOffsetY_));
                    // The radius reaches the plugin as entered, while the radius units value is
                    // converted to millimeters.
                    dimensionPlugin_.SetAttribute("CircleRadius", circleRadius_);
                    dimensionPlugin_.SetAttribute("CircleRadiusUnits", UIUnitsToTeklaUnits(circleRadiusUnits_));
                    dimensionPlugin_.SetAttribute("Text", userText_);
                    dimensionPlugin_.SetAttribute("Precision", precisionInput_);
                    dimensionPlugin_.SetAttribute("HeadType", headType_);
                }
                catch (Exception ex)
                {
                    // A failed attribute only shows its message; the insert below still runs for
                    // this point and the loop continues.
                    MessageBox.Show(ex.Message);
                }

                // Insert the object
                dimensionPlugin_.Insert();

            } // foreach
        }
    }

    //
    // Dialog input
    //
    public string DimensionLineOffsetToReference
    {
        set
        {
            try
            {
                dimensionLineY_ = Convert.ToDouble(value, cultureInfo_);
            }
            catch
            {
                dimensionLineY_ = 0.0;
            }
        }
    }

    /// <summary>
    /// Same parse-or-zero rule; the value stays in display units until CreateDimensions converts
    /// it.
    /// </summary>
    public string FirstPointOffsetX
    {
        set
        {
            try
            {
                firstPointAttributeOffsetX_ = Convert.ToDouble(value, cultureInfo_);
            }
            catch
            {
                firstPointAttributeOffsetX_ = 0.0;
            }
        }
    }

    public string FirstPointOffsetY
    {
        set
        {
            try
            {
                firstPointAttributeOffsetY_ = Convert.ToDouble(value, cultureInfo_);
            }
            catch
            {
                firstPointAttributeOffsetY_ = 0.0;
            }
        }
    }

    public string SecondPointOffsetX
    {
        set
        {
            try
            {
                secondPointAttributeOffsetX_ = Convert.ToDouble(value, cultureInfo_);
            }
            catch
            {
                secondPointAttributeOffsetX_ = 0.0;
            }
        }
    }

    public string SecondPointOffsetY
    {
        set
        {
            try
            {
                secondPointAttributeOffsetY_ = Convert.ToDouble(value, cultureInfo_);
            }
            catch
            {
                secondPointAttributeOffsetY_ = 0.0;
            }
        }
    }

    /// <summary>
    /// Unlike the offsets, this value reaches the plugin without unit conversion.
    /// </summary>
    public string CircleRadius
    {
        set
        {
            try
            {
                circleRadius_ = Convert.ToDouble(value, cultureInfo_);
            }
            catch
            {
                circleRadius_ = 0.0;
            }
        }
    }

    /// <summary>
    /// Converted from display units to millimeters in CreateDimensions.
    /// </summary>
    public string CircleRadiusUnits
    {
        set
        {
            try
            {
                circleRadiusUnits_ = Convert.ToDouble(value, cultureInfo_);
            }
            catch
            {
                circleRadiusUnits_ = 0.0;
            }
        }
    }

    /// <summary>
    /// Stored as given and passed straight to the plugin's Precision attribute.
    /// </summary>
    public int Precision
    {
        set
        {
            precisionInput_ = value;
        }
    }

    public string Text
    {
        set
        {
            userText_ = value;
        }
    }

    public int HeadType
    {
        set
        {
            headType_ = value;
        }
    }

    /// <summary>
    /// Only CreateDimensions uses this view; the other insert methods take their view as a
    /// parameter.
    /// </summary>
    public void SetView(Tekla.Structures.Drawing.View parentView)
    {
        parentView_ = parentView;
    }

    /// <summary>
    /// The last two points give the dimension direction, the others are the points to dimension.
    /// </summary>
    public void SetPoints(PointList dimensionPoints)
    {
        // Both fields are replaced first, so a call with fewer than two points clears earlier
        // input and leaves CreateDimensions nothing to do.
        dimensionPoints_ = new PointList();
        dimensionVector_ = new Vector();

        if (dimensionPoints.Count == 2)
        {
            // With exactly two points the vector runs from the first to the second, and only the
            // first point is dimensioned.
            dimensionVector_ = new Vector(dimensionPoints[dimensionPoints.Count - 1] - dimensionPoints[dimensionPoints.Count - 2]);
            dimensionPoints_.Add(dimensionPoints[0]);
        }

        if (dimensionPoints.Count > 2)
        {
            // Example: picks A, B, C give the vector C minus B and the dimensioned points A and B,
            // because the loop stops only before the last index.
            dimensionVector_ = new Vector(dimensionPoints[dimensionPoints.Count - 1] - dimensionPoints[dimensionPoints.Count - 2]);
            int lastIndex = dimensionPoints.Count - 1;
            for (int itr = 0; itr < lastIndex; itr++)
            {
                dimensionPoints_.Add(dimensionPoints[itr]);
            } // for itr
        }
    }

    public void InsertAndUpdatePlugin(Tekla.Structures.Drawing.Drawing drawing, Tekla.Structures.Drawing.View view)
    {
        //
        // Attribute Testing
        //
        Tekla.Structures.Drawing.DrawingObjectEnumerator myViewEnum;
        // The plugin goes on the first view of the active drawing's sheet, found by advancing the
        // enumerator once.
        Tekla.Structures.Drawing.Drawing myDrawing = new Tekla.Structures.Drawing.DrawingHandler().GetActiveDrawing();
        myViewEnum = myDrawing.GetSheet().GetAllViews();
        myViewEnum.MoveNext();
        Tekla.Structures.Drawing.ViewBase v1 = myViewEnum.Current as Tekla.Structures.Drawing.ViewBase;

        //Create the Plugin
        Tekla.Structures.Drawing.Plugin p1 = new Tekla.Structures.Drawing.Plugin(v1, "FSEditor");
        Tekla.Structures.Drawing.PluginPickerInput pluginpoints = new Tekla.Structures.Drawing.PluginPickerInput();
        // Fixed picker points (100,200) and (300,400) place the plugin, and it is inserted before
        // any attribute is read or changed.
        pluginpoints.Add(new Tekla.Structures.Drawing.PickerInputPoint(v1, new Tekla.Structures.Geometry3d.Point(100, 200)));
        pluginpoints.Add(new Tekla.Structures.Drawing.PickerInputPoint(v1, new Tekla.Structures.Geometry3d.Point(300, 400)));
        p1.SetPickerInput(pluginpoints);
        p1.Insert();

        try
        {
            //Get the attribute
            int precision = 0;
            // Shows the stored Precision, then writes 21 and calls Modify so the change is applied
            // to the inserted plugin.
            p1.TryGetAttribute("Precision", ref precision);
            MessageBox.Show("THE value of Precision is :" + precision.ToString());

            //set the value of the attribute
            p1.SetAttribute("Precision", 21);
            //Apply changes to DB
            p1.Modify();
            MessageBox.Show("Precision set to 21");
        }
        catch (Exception exception)
        {
            // Exception handling
            MessageBox.Show(exception.Message);
            // If reading or modifying throws, the plugin is reset from the TestUser standard
            // values and attributes in turn; each failed load shows its own looked-up message
            // without stopping the next step, and Modify then applies the result.
            if (!p1.ApplyStandardValues("TestUser"))
            {
                MessageBox.Show(StringTable.LookupString(19879));
            }

            if (!p1.LoadStandardValues("TestUser"))
            {
                MessageBox.Show(StringTable.LookupString(19904));
            }

            if (!p1.Attributes.LoadAttributes("TestUser"))
            {
                MessageBox.Show(StringTable.LookupString(19948));
            }
            p1.Modify();
        }
    }

    public void IncrementPluginAttribute(Tekla.Structures.Drawing.Drawing drawing, Tekla.Structures.Drawing.View view)
    {
        // Uses the passed view rather than parentView_, with the same point and vector pairing as
        // CreateDimensions.
        if (dimensionVector_ != null &&
            dimensionPoints_.Count > 0 &&
            view != null)
        {
            foreach (Tekla.Structures.Geometry3d.Point point in dimensionPoints_)
            {
                Tekla.Structures.Geometry3d.Point firstPoint = point;
                Tekla.Structures.Geometry3d.Point secondPoint = new Tekla.Structures.Geometry3d.Point(point) + dimensionVector_;

                // Create the Plugin
                Plugin plugin = new Plugin(view, pluginName_);
                PluginPickerInput inputPluginPoints = new PluginPickerInput();

                inputPluginPoints.Add(new PickerInputPoint(view, firstPoint));
                inputPluginPoints.Add(new PickerInputPoint(view, secondPoint));

                plugin.SetPickerInput(inputPluginPoints);
                // Each plugin is inserted and selected before its attribute is read and changed.
                plugin.Insert();
                plugin.Select();

                try
                {
                    double offset = 0.0;
                    plugin.TryGetAttribute("FirstPointOffsetX", ref offset);
                    MessageBox.Show(StringTable.LookupString(19754) + offset.ToString());

                    // Example: a stored offset of 2.5 is written back as 3.5 and applied with
                    // Modify; a failure shows its message and the loop goes on with the next
                    // point.
                    double newOffset = offset + 1.0;
                    plugin.SetAttribute("FirstPointOffsetX", newOffset);
                    plugin.Modify();
                    MessageBox.Show(StringTable.LookupString(19756) + newOffset.ToString());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            } // foreach
        }
    }

    public void InsertAndModifyPlugins(Tekla.Structures.Drawing.Drawing drawing, Tekla.Structures.Drawing.View view)
    {
        if (dimensionVector_ != null &&
            dimensionPoints_.Count > 0 &&
            view != null)
        {
            foreach (Tekla.Structures.Geometry3d.Point point in dimensionPoints_)
            {
                Tekla.Structures.Geometry3d.Point firstPoint = point;
                Tekla.Structures.Geometry3d.Point secondPoint = new Tekla.Structures.Geometry3d.Point(point) + dimensionVector_;

                // Create the Plugin
                Plugin plugin = new Plugin(view, pluginName_);
                PluginPickerInput inputPluginPoints = new PluginPickerInput();

                inputPluginPoints.Add(new PickerInputPoint(view, firstPoint));
                inputPluginPoints.Add(new PickerInputPoint(view, secondPoint));

                plugin.SetPickerInput(inputPluginPoints);
                plugin.Insert();
                // Modify follows Insert directly, with no attribute set in between.
                plugin.Modify();
            } // foreach
        }
    }

}//OrdinateDimensionBuilder
