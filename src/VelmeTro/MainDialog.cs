/*
 * A Tekla Structures drawing dialog in which the user picks two points to set up a local
 * coordinate system and then picks ordinate dimension points, which are handed to an
 * OrdinateDimensionBuilder. The picks run on background threads. They call back through public
 * delegate fields, which fill coordSystemPickedPoints and dimensionPickedPoints and write the
 * origin and angle into the form's attribute-bound text boxes. Two in-progress flags let only one
 * picking operation run at a time. The thread properties keep at most one live thread per
 * operation. Closing the form, or Tekla Structures exiting, unregisters events and aborts any
 * picker thread still running.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using View = Tekla.Structures.Drawing.View;

namespace VelmeTro
{
    /// <summary>
    /// Window for main dialog box.
    /// </summary>
    public class MainDialog : ApplicationFormBase
    {
        /// <summary>
        /// Filled by SetPickedCoordSystemPoints with Z forced to 0 and cleared when a new
        /// coordinate-system pick starts. Element 0 is the origin, and elements 0 and 1 give the X
        /// direction only while the count is exactly 2.
        /// </summary>
        private List<Point> coordSystemPickedPoints;    // Picked points for the coordinate system.
        /// <summary>
        /// Bound to SetPickedCoordSystemPoints in AddLogicSpecificInitializations; public so that
        /// code holding a reference to this form can deliver picked points.
        /// </summary>
        public SetPickedPointsCoordSystem setPickedCoordSystemPointsDelegate;   // Sets the picked points of the coordinate system

        /// <summary>
        /// Backing field for coordSystemPointsPickerThread; a new thread replaces it only when it
        /// is null or no longer alive.
        /// </summary>
        private Thread coordSystemPickerThread;         // A thread for picking points for the coordinate system
        
        /// <summary>
        /// Holds the ordinate points of one run: cleared before each run, with Z forced to 0, and
        /// only points from the first accepted view are kept.
        /// </summary>
        List<Point> dimensionPickedPoints;  // Picked points for the ordinate dimensions.
        public SetPickedPointOrdinateDimension setPickedPointOrdinateDimensionDelegate;   // Sets the picked point and view for ordinate dimensions.
        /// <summary>
        /// Backing field for ordinateDimensionPointsPickerThread; it is also read inside the worker
        /// to decide whether to build the dimensions.
        /// </summary>
        private Thread ordinatePickerThread;   // A thread for picking the ordinate dimension points and creating the dimensions
        /// <summary>
        /// Set and reset on the picker thread, read by both click handlers so that neither
        /// operation starts while the other runs.
        /// </summary>
        private bool coordSystemPickingInProgress;    //  Set while the coordinate system points are being picked.
        /// <summary>
        /// Set at the start of StartDimensionPointsPickerAndCreator and reset at its end; checked
        /// by both click handlers.
        /// </summary>
        private bool dimensionPickingInProgress;      //  Set while the ordinate dimension points are being picked.
        
        /// <summary>
        /// Bound to StopCoordSystemPointsPicker, so delivering a view aborts the coordinate-system
        /// picker thread.
        /// </summary>
        public SetPickedView setPickedViewDelegate;     //  Called with the picked view.
        /// <summary>
        /// One instance is reused for every run; CreateOrdinateDimensionsButtonClick overwrites its
        /// settings from the form fields before each picker thread starts.
        /// </summary>
        private OrdinateDimensionBuilder ordinateDimensionCreator;      //  A class to generate the ordinate dimensions.
        /// <summary>
        /// Set on each ordinate run from the active drawing; a null result ends the click before
        /// any points are cleared.
        /// </summary>
        private Drawing tempActiveDrawing;  //  Holds the active drawing while creating ordinates.
        private pelnovel.CSLocalization csLocalization;   //  A class that localizes the UI texts.

        /// <summary>
        /// Replaced, not appended to, each time FillListWithSettingFiles runs.
        /// </summary>
        public List<string> settingFileList;    //  Holds the list of setting files.
        /// <summary>
        /// Built from a string-table culture name and used to format the origin and angle values
        /// that are written back into the text boxes.
        /// </summary>
        public System.Globalization.CultureInfo culture_format; //  Culture used to format numbers.
        /// <summary>
        /// Read once in the constructor; ConvertToCurrentUnits asks for the current unit type again
        /// on each call.
        /// </summary>
        private Tekla.Structures.Datatype.Distance.UnitType currentUnits;   //  Holds te current decimal units. e.g inch, mm, etc.

        /// <summary>
        /// Fixed by the first accepted ordinate point; later points must come from the same
        /// database object, and the builder receives this view.
        /// </summary>
        private View tempActiveView;    //  Holds the active viw while creting a dimension
        public Model model;             //  A reference object to the open model.

        private Tekla.Structures.Model.Events tsEvents;  //  Checks if TS exits and closes itself if yes.

        /// <summary>
        /// Holds CloseMyDialog so that the Tekla exit handler can close the form through Invoke.
        /// </summary>
        public CloseDialog closeDialogDelegate;     // A delegate for the close dialog function

        public delegate void CloseDialog();             //  Closes the main dialog box.

        /// <summary>
        /// The point and the view it was picked in arrive together so that
        /// SetPickedDimensionPointAndView can reject points from other views.
        /// </summary>
        public delegate void SetPickedPointOrdinateDimension(Point point, View view); //  Sets the picked points and view for ordinate dimensions.

        public delegate void SetPickedPointsCoordSystem(List<Point> points);    //  Sets the picked points of the coordinate system.

        public delegate void SetPickedView(View view);  //  Passes the picked view.

        // The thread picking the coordinate system points.
        public Thread coordSystemPointsPickerThread
        {
            get
            {
                return coordSystemPickerThread;
            }
            // The click handlers use this setter to store each new picker thread.
            protected set
            {
                coordSystemPickerThread = value;
            }
        }

        // The thread picking the ordinate dimension points.
        public Thread ordinateDimensionPointsPickerThread
        {
            get
            {
                return ordinatePickerThread;
            }
            protected set
            {
                ordinatePickerThread = value;
            }
        }

        // Tekla Structures events.
        public Tekla.Structures.Model.Events TSEvents
        {
            get
            {
                return tsEvents;
            }
            protected set
            {
                tsEvents = value;
            }
        }

        // The localization object of the dialog.
        public pelnovel.CSLocalization CSLocalization
        {
            get
            {
                return csLocalization;
            }
        }

        // The origin of the picked coordinate system.
        public Point CoordSystemOrigin
        {
            // Returns a default-constructed Point when nothing has been picked yet, so the origin
            // fields never see a null.
            get
            {
                if (coordSystemPickedPoints.Count > 0)
                {
                    return coordSystemPickedPoints[0];
                }
                return new Point();
            }
        }

        // The X direction of the picked coordinate system.
        public Vector CoordSystemVector
        {
            // Falls back to the unit X vector unless exactly two points exist. For example,
            // (100,50,0) and (200,150,0) give (100,100,0); with the fallback, the angle against
            // the X axis is 0.
            get
            {
                if (coordSystemPickedPoints.Count == 2)
                {
                    return new Vector(coordSystemPickedPoints[1] - coordSystemPickedPoints[0]);
                }
                return new Vector(1, 0, 0);
            }
        }

        /// <summary>
        /// The order matters: controls must exist before InitializeForm binds them, and
        /// AddLogicSpecificInitializations must create the lists and delegates before any handler
        /// can run.
        /// </summary>
        public MainDialog()
        {
            InitializeComponent();  //  This method is generated by Visual studio to configure the UI controls

            // Initialize actual form (logic + UI)
            base.InitializeForm();  //  Initializes the form.
            AddLogicSpecificInitializations();  // Add logic specific initializations

            // An empty settings string is passed before the current unit type is read.
            Dialogs.SetSettings("");                                //  Define settings for the dialogs.
            currentUnits = Tekla.Structures.Datatype.Distance.CurrentUnitType;   // Machine current units
            coordSystemPickingInProgress = false;     //  Initially, no coordinate system picking is in progress.
            dimensionPickingInProgress = false;      //  Initially, no dimension picking is in progress.

            // Any failure to build the culture from the string-table name is not caught here and
            // stops the constructor.
            culture_format = new System.Globalization.CultureInfo(StringTable.LookupString(22763));
            settingFileList = new List<string>();      // Initialize the list that will contain setting files.

            // The constructed object is not kept; this constructor holds no reference to it.
            new pelnovel.UIPosition(this, true);  // Initialize the UIPosition Class for the position of the dialog.

            closeDialogDelegate = CloseMyDialog;    // Associate a method with a delegate.

            // The help object gets the form, its HelpProvider and the save/load control; no
            // reference to it is kept.
            new pelnovel.UIHelp    // Attaches the help to the dialog
            (
                this, helpHtmlProvider, loadSaveSettings, StringTable.LookupString(21680)
            );

            ordinateDimensionCreator = new OrdinateDimensionBuilder();      //  Create a reference to OrdinateDimensionBuilder()

            // Failures while registering for Tekla events are swallowed; the dialog then still
            // works but is not closed when Tekla Structures exits.
            try
            {
                TSEvents = new Tekla.Structures.Model.Events();             // Create a reference object to Tekla Structures events.
                TSEvents.TeklaStructuresExit += OnTeklaExitEvent;   // If Tekla exits, direct program to the method OnTeklaExitEvent
                TSEvents.Register();                                // Register Tekla Structures events.
            }
            catch
            {
            }

            model = new Model();     // Create a reference object to the open model
            // Without a model connection the process ends with exit code -1 after a modal error
            // box, so nothing after this runs on failure.
            if (!model.GetConnectionStatus())   // If connection to Tekla Structures application is unsuccessful, exit the program.
            {
                System.Windows.Forms.MessageBox.Show(StringTable.LookupString(21706), StringTable.LookupString(21745), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Environment.Exit(-1);
            }

            // Initialize CSLocalization object
            csLocalization = new pelnovel.CSLocalization(StringTable.LookupString(21510));
            // Runs after InitializeComponent because it rewrites the texts of controls that
            // already exist.
            csLocalization.Localize(this);        // Localize UI texts if applicable
            
            // Show the version number
            VersionNumber.Text = pelnovel.Constants.GetProtectedVersion();
        }

        //  This is a method called within the constructor and serves the purpose of 
        //  specifying which methods and/or delegates are to be executed when a particular
        //  event occurs.
        private void AddLogicSpecificInitializations()
        {
            // Both lists are created here and never reassigned, so later code clears them rather
            // than replacing them.
            coordSystemPickedPoints = new List<Point>();
            setPickedCoordSystemPointsDelegate = SetPickedCoordSystemPoints;    // Associate a method with a delegate.
            dimensionPickedPoints = new List<Point>();
            setPickedViewDelegate = StopCoordSystemPointsPicker;    // Associate a method with a delegate.
            setPickedPointOrdinateDimensionDelegate = SetPickedDimensionPointAndView;      // Associate a method with a delegate.
        }

        // Adds setting file names to a dropdown list.
        private void FillListWithSettingFiles()
        {
            // Collects files from every standard property directory that match the extension taken
            // from the string table.
            List<string> settingsFileDirectories = Tekla.Structures.Dialog.UIControls.EnvironmentFiles.GetStandardPropertyFileDirectories();
            settingFileList = Tekla.Structures.Dialog.UIControls.EnvironmentFiles.GetMultiDirectoryFileList(settingsFileDirectories, StringTable.LookupString(21554));
            // Clearing first keeps repeated calls from duplicating entries in the dropdown.
            settingsDropDownList.Items.Clear();
            foreach (string settingFile in settingFileList)
            {
                settingsDropDownList.Items.Add(settingFile);
            }
        }

        //  This method sets the contents of the settings drop down list when the form is
        //  actually loaded and sets the button label.
        private void FillListWithSettingFiles(object sender, EventArgs e)
        {
            // Wired to the form's Load event, which fires after the constructor has set up
            // csLocalization and can therefore use it for the button text.
            FillListWithSettingFiles();
            FillLocalizedButtonLabels();
        }

        // Fills the localized button labels.
        private void FillLocalizedButtonLabels()
        {
            // The localized text is followed by a fixed suffix from the string table.
            string createOrdinateDimensionsButt = csLocalization.GetText(StringTable.LookupString(21558));
            createOrdinateDimensionsButt += StringTable.LookupString(21809);
            createOrdinateDimensionsButton.Text = createOrdinateDimensionsButt;
        }

        //  This method closes the form.
        public void CloseMyDialog()
        {
            // Invoke runs Close on the thread that owns the form, so this may be called from the
            // Tekla events callback or from a picker thread.
            Invoke(new MethodInvoker(Close));
        }

        //  Closes the dialog when Tekla Structures exits.
        private void OnTeklaExitEvent()
        {
            closeDialogDelegate();
        }

        //  This method sets the picked points to its proper location and assigns their
        //  values to the appropriate input fields on the main dialog box.
        public void SetPickedCoordSystemPoints(List<Point> pointList)
        {
            // Appends the points rather than replacing them and updates the fields only when the
            // stored count is exactly 2. A third point leaves the fields unchanged until the list
            // is cleared by the next pick.
            Point pt;
            foreach (Point pickedPoint in pointList)
            {
                pt = new Point(pickedPoint);
                // The stored copy gets Z forced to zero while the caller's pointList keeps its
                // original Z values.
                pt.Z = 0.0;
                coordSystemPickedPoints.Add(pt);
            }

            // The fields are written only at exactly two points; one point, or more than two,
            // leaves them unchanged.
            int ptCount = coordSystemPickedPoints.Count;

            if (ptCount == 2)
            {
                // Fallback text shown in a field whose value cannot be converted or formatted.
                string errPoint = StringTable.LookupString(23169);
                
                string origX = string.Empty;
                try
                {
                    // The origin is taken as millimetres and shown in the current units; a
                    // conversion or formatting failure puts the fallback text in the field
                    // instead.
                    origX = Convert.ToString(
                    ConvertToCurrentUnits(CoordSystemOrigin.X), culture_format);
                }
                catch
                {
                    origX = errPoint;
                }
                string origY = string.Empty;
                try
                {
                    origY = Convert.ToString(
                    ConvertToCurrentUnits(CoordSystemOrigin.Y), culture_format);
                }
                catch
                {
                    origY = errPoint;
                }

                // Set the points
                originXInputTextBox.Text = origX;
                // Writes the value into the bound attribute as well, so that saved settings pick
                // it up.
                this.SetAttributeValue(originXInputTextBox, origX);
                originYInputTextBox.Text = origY;
                this.SetAttributeValue(originYInputTextBox, origY);

                // Measure the angle between the corresponding vectors. 
                Vector xAxis = new Vector(1, 0, 0);
                // The angle between the unit X axis and the picked direction is unsigned. For
                // example, a direction of (100,100,0) gives 45 degrees after conversion, and so
                // does (100,-100,0).
                double rotAngle = xAxis.GetNormal().GetAngleBetween(CoordSystemVector.GetNormal());
                rotAngle = rotAngle * pelnovel.Constants.RAD_TO_DEG;

                // Get the sign of the angle by comparing the picked points along the Y axis.
                bool zSignCheck = true;
                Vector yAxis = new Vector(0, 1, 0);
                // A dot product with the unit Y vector is the point's Y coordinate. This branch
                // reads indexes 0 and 1 of the argument itself, so it expects both points to
                // arrive in the same call.
                double dot = yAxis.GetNormal().Dot(new Vector(pointList[0]));
                // When this comparison between the second point's Y and the first's holds,
                // zSignCheck turns false and the angle text gets a prefix string. In the example
                // above, (100,-100,0) takes this path.
                if (pelnovel.Compare.LT(yAxis.GetNormal().Dot(new Vector(pointList[1])), dot))
                {
                    zSignCheck = false;
                }

                string rotAngleStr = errPoint;
                try
                {
                    rotAngleStr = Convert.ToString(rotAngle, culture_format);
                }
                catch
                {
                    rotAngleStr = errPoint;
                }

                // Distinguish between positive and negative rotation
                if (!zSignCheck)
                    rotAngleStr = StringTable.LookupString(21176) + rotAngleStr;

                // The angle text is stored in degrees; GetRotationAngle reads it back from this
                // box for the ordinate picker.
                rotationAngleTextBox.Text = rotAngleStr;
                this.SetAttributeValue(rotationAngleTextBox, rotAngleStr);
            }
        }

        //  This method sets the picked points for the ordinate dimensions.
        public void SetPickedDimensionPointAndView(Point point, View view)
        {
            // A null point or null view is ignored without any effect. The first accepted point
            // fixes the view, and points from any other view are dropped silently.
            if (point != null)
            {
                if ((dimensionPickedPoints != null) && (view != null))
                {
                    if (dimensionPickedPoints.Count == 0)
                    // First time assignment
                    {
                        // Only X and Y are kept; Z is set to 0 for every stored point.
                        dimensionPickedPoints.Add(new Point(point.X, point.Y, 0));
                        tempActiveView = view;
                    }
                    else if ((tempActiveView != null) && (tempActiveView.IsSameDatabaseObject(view)))
                    // Make sure points do not come from different views (object ids will differ)
                    // For Ordinate dimensions only
                    {
                        dimensionPickedPoints.Add(new Point(point.X, point.Y, 0));
                    }

                }
            }
        }

        //  This method stops the coordinate system picker when a view has been picked.
        public void StopCoordSystemPointsPicker(View view)
        {
            // The view argument is not used. Aborting the thread makes the finally block in
            // StartCoordSystemPointsPicker reset coordSystemPickingInProgress.
            if (coordSystemPointsPickerThread != null)
            {
                coordSystemPointsPickerThread.Abort();
            }
        }

        // Returns a value converted to current units
        private double ConvertToCurrentUnits(double dValue)
        {
            // The input is always taken as millimetres and returned in the current unit type. With
            // inches current, for example, 25.4 becomes 1.0.
            Dialogs.SetSettings("");					                        // Specify settings for the dialog
            Tekla.Structures.Datatype.Distance.UnitType toUnits = Tekla.Structures.Datatype.Distance.CurrentUnitType;         // Get current units
            Tekla.Structures.Datatype.Distance distance = new Tekla.Structures.Datatype.Distance(dValue,
                Tekla.Structures.Datatype.Distance.UnitType.MILLIMETER);
            return distance.ConvertTo(toUnits);
        }

        // Starts the picking of the coordinate system points.
        private void StartCoordSystemPointsPicker()
        {
            // The flag is set on the worker thread itself, and the finally block clears it however
            // picking ends.
            coordSystemPickingInProgress = true;
            PointPickerController pointPicker = new PointPickerController(this);
            try
            {
                pointPicker.PickCoordSystemPoints();
            }
            finally
            {
                // The flag is reset also when a picked view aborts this thread.
                coordSystemPickingInProgress = false;
            }
        }

        // Reads the rotation angle field as a double.
        private double GetRotationAngle()
        {
            // Parses with the same string-table culture used when the angle text was written.
            // Empty or unparsable text gives 0 instead of an exception.
            double convertedValue = 0;         // Initialize return variable
            string inputValue = rotationAngleTextBox.Text;    // Fetch value to be converted
            try
            {
                System.Globalization.CultureInfo culture_format = new System.Globalization.CultureInfo(StringTable.LookupString(22763));
                convertedValue = Convert.ToDouble(inputValue, culture_format);  // Convert the string to double
            }
            catch // If it is not possible, assign 0
            {
                convertedValue = 0;
            }
            return convertedValue;
        }

        // Picks the dimension points and creates the ordinate dimensions.
        private void StartDimensionPointsPickerAndCreator()
        {
            // The picker is called repeatedly with the current angle text and the value 50 until
            // it returns false. The angle is re-read from the text box on each pass.
            PointPickerController pointPicker = new PointPickerController(this);            // Create a reference object to the point picker.
            dimensionPickingInProgress = true;
            while (pointPicker.PickOrdinatePoint(GetRotationAngle(), 50))
            {
                // Keep picking until the user stops.
            }
            // When started from the click handler, the stored thread is the one running this code.
            // In that case the annotator's temporary drawings are cleared and the collected points
            // are passed to the builder.
            if ((ordinateDimensionPointsPickerThread != null) && (ordinateDimensionPointsPickerThread.IsAlive))
            {
                ViewAnnotator.GetInstance().ClearDrawings();
                ordinateDimensionCreator.SetView(tempActiveView);
                // Copies the points into a Tekla PointList, the type SetPoints takes; their order
                // follows the pick order.
                PointList picked = new PointList();
                foreach (Point pt in dimensionPickedPoints)
                {
                    picked.Add(pt);
                }
                ordinateDimensionCreator.SetPoints(picked);
                ordinateDimensionCreator.CreateDimensions();
            }
            // The flag is cleared only when this line is reached; it is not in a finally block.
            dimensionPickingInProgress = false;
        }

        //  This method defines the event to be executed when the button is clicked on the
        //  form specifically to exit the form.
        private void ExitDialogsButtonClick(object sender, EventArgs e)
        {
            // The Tekla main window is activated first, then Close raises FormClosed, which
            // releases the events and the threads.
            Tekla.Structures.TeklaStructures.MainWindow.Activate();
            Close();
        }

        //  This method handles the events executed when a form is closed.
        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            // Exceptions from unregistering or aborting are swallowed so the form still closes.
            try
            {
                if (TSEvents != null)
                {
                    TSEvents.UnRegister();
                }
                if (coordSystemPointsPickerThread != null)
                {
                    coordSystemPointsPickerThread.Abort();
                }
                if ((ordinateDimensionPointsPickerThread != null) && (ordinateDimensionPointsPickerThread.IsAlive))
                {
                    ordinateDimensionPointsPickerThread.Abort();
                }
            }
            catch (Exception)
            {
            }
        }

        //  This method defines what occurs when the button on the form for the coordinate
        //  system is clicked.
        private void SelectPointsForCoordinateSystemClick(object sender, EventArgs e)
        {
            // Silently does nothing while either picking operation runs or when there is no
            // drawing connection; only a missing active drawing produces a message.
            if ((!coordSystemPickingInProgress) && (!dimensionPickingInProgress))   // Ensure no picking operation is running
            {
                // Ensure that a drawing is open
                DrawingHandler drawingHandler = new DrawingHandler();
                if (drawingHandler.GetConnectionStatus())
                {
                    Drawing activeDrawing = drawingHandler.GetActiveDrawing();
                    if (activeDrawing != null)
                    // Makes sure there is indeed a drawing open
                    {
                        coordSystemPickedPoints.Clear();    // Reinitialize the list that will contain our picked points for the coordinate system    
                        // A new thread is started only when none exists or the previous one has
                        // ended, so a click during a live pick starts nothing.
                        if (coordSystemPointsPickerThread == null)
                        {
                            coordSystemPointsPickerThread = new Thread(StartCoordSystemPointsPicker);
                            coordSystemPointsPickerThread.Start();
                        }
                        else if (!coordSystemPointsPickerThread.IsAlive)
                        {
                            coordSystemPointsPickerThread = new Thread(StartCoordSystemPointsPicker);
                            coordSystemPointsPickerThread.Start();
                        }

                    }
                    else
                    // Show an error if there is no drawing open
                    {
                        System.Windows.Forms.MessageBox.Show
                            (csLocalization.GetText(StringTable.LookupString(21580))
                            + StringTable.LookupString(21154),
                            StringTable.LookupString(21745),
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.Hand);
                    }
                }
            }
        }

        //  This method defines what occurs when the button on the form to generate the dimensions
        //  is clicked.
        private void CreateOrdinateDimensionsButtonClick(object sender, EventArgs e)
        {
            // Guarded in the same way as the coordinate-system handler. It copies the form values
            // into the builder and then starts the point picker thread that collects points and
            // creates the dimensions.
            if ((!coordSystemPickingInProgress) && (!dimensionPickingInProgress))   // Ensure no picking operation is running
            {
                DrawingHandler drawingHandler = new DrawingHandler();
                if (drawingHandler.GetConnectionStatus())
                {
                    Drawing activeDrawingCheck = drawingHandler.GetActiveDrawing();
                    if (activeDrawingCheck != null)
                    // Makes sure there is indeed a drawing open
                    {
                        tempActiveDrawing = drawingHandler.GetActiveDrawing();
                        if (tempActiveDrawing != null)
                        {
                            // Clearing happens before the thread starts, so points from an earlier
                            // run never reach the builder.
                            dimensionPickedPoints.Clear();

                            // Set the parameters for ordinate dimension generation
                            ordinateDimensionCreator.DimensionLineOffsetToReference = rotationAngleTextBox.Text;
                            // The builder receives raw text and selected indexes; no parsing or
                            // validation happens at this point.
                            ordinateDimensionCreator.FirstPointOffsetX = originXInputTextBox.Text;
                            ordinateDimensionCreator.FirstPointOffsetY = originYInputTextBox.Text;
                            ordinateDimensionCreator.SecondPointOffsetX = y_startingInputTextBox.Text;
                            ordinateDimensionCreator.SecondPointOffsetY = x_endingInputTextBox.Text;
                            ordinateDimensionCreator.CircleRadius = x_startingInputTextBox.Text;
                            ordinateDimensionCreator.CircleRadiusUnits = y_endingInputTextBox.Text;
                            ordinateDimensionCreator.Precision = relationDropdownlist.SelectedIndex;
                            ordinateDimensionCreator.Text = settingsDropDownList.Text;
                            ordinateDimensionCreator.HeadType = tiltDropdownlist.SelectedIndex;

                            // As with the coordinate picker, a live thread is left running and no
                            // second thread is started.
                            if (ordinateDimensionPointsPickerThread == null)
                            {
                                ordinateDimensionPointsPickerThread = new Thread(StartDimensionPointsPickerAndCreator);
                                ordinateDimensionPointsPickerThread.Start();
                            }
                            else if (!ordinateDimensionPointsPickerThread.IsAlive)
                            {
                                ordinateDimensionPointsPickerThread = new Thread(StartDimensionPointsPickerAndCreator);
                                ordinateDimensionPointsPickerThread.Start();
                            }
                        }
                    }
                    else
                    // Show an error if there is no drawing open
                    {
                        System.Windows.Forms.MessageBox.Show
                            (csLocalization.GetText(StringTable.LookupString(21580))
                            + StringTable.LookupString(21154),
                            StringTable.LookupString(21745),
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.Hand);
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer component container, which owns the two ImageLists, before the
        /// base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the controls, binds many of them to attribute names through structuresExtender,
        /// and wires the handlers. createOrdinateDimensionsButton starts coordinate-system picking,
        /// pictureBox4 starts ordinate picking, selectPointsForCoordinateSystem runs the exit
        /// handler, and Load fills the settings list.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainDialog));
            this.Close_Button                       = new System.Windows.Forms.Button();
            this.LoadAttributes_Button              = new System.Windows.Forms.Button();
            this.ModifyAttributes_Button            = new System.Windows.Forms.Button();
            this.SetDefaultAttributes_Button        = new System.Windows.Forms.Button();
            this.ExitDialogsButt                    = new System.Windows.Forms.Button();
            this.endingInputTextBox                 = new System.Windows.Forms.TextBox();
            this.startingInputTextBox               = new System.Windows.Forms.TextBox();
            this.y_startingText                     = new System.Windows.Forms.Label();
            this.y_endingText                       = new System.Windows.Forms.Label();
            this.SaveAttributes_Button              = new System.Windows.Forms.Button();
            this.SaveAsAttributes_Button            = new System.Windows.Forms.Button();
            this.DeleteAttributes_Button            = new System.Windows.Forms.Button();
            this.ShowAllAttributes_Button           = new System.Windows.Forms.Button();
            this.overwriteCheckbox                  = new System.Windows.Forms.CheckBox();
            this.profileCatalog                     = new Tekla.Structures.Dialog.UIControls.ProfileCatalog();
            this.fileNameInput                      = new System.Windows.Forms.TextBox();
            this.materialCatalog                    = new Tekla.Structures.Dialog.UIControls.MaterialCatalog();
            this.loadSaveSettings                   = new Tekla.Structures.Dialog.UIControls.SaveLoad();
            this.mainTabControl                     = new System.Windows.Forms.TabControl();
            this.dimensionSettingTabPage            = new System.Windows.Forms.TabPage();
            this.tiltCheckbox                       = new System.Windows.Forms.CheckBox();
            this.tiltDropdownlist                   = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.imageLayout                        = new System.Windows.Forms.ImageList(this.components);
            this.rotationAngleCheckbox              = new System.Windows.Forms.CheckBox();
            this.rotationAngleTextBox               = new System.Windows.Forms.TextBox();
            this.settingsDropDownList               = new System.Windows.Forms.ComboBox();
            this.customSettingsCheckbox             = new System.Windows.Forms.CheckBox();
            this.customSettingsText                 = new System.Windows.Forms.Label();
            this.relationCheckbox                   = new System.Windows.Forms.CheckBox();
            this.relationDropdownlist               = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.colorLayout                        = new System.Windows.Forms.ImageList(this.components);
            this.coordSystemImage                   = new System.Windows.Forms.PictureBox();
            this.ordinateDimensionImage             = new System.Windows.Forms.PictureBox();
            this.coordSystemOrigin                  = new System.Windows.Forms.Label();
            this.ordinateDimensionOrigin            = new System.Windows.Forms.Label();
            this.yEndDimensionCheckbox              = new System.Windows.Forms.CheckBox();
            this.y_endingInputTextBox               = new System.Windows.Forms.TextBox();
            this.xStartDimensionCheckbox            = new System.Windows.Forms.CheckBox();
            this.x_startingInputTextBox             = new System.Windows.Forms.TextBox();
            this.xEndDimensionCheckbox              = new System.Windows.Forms.CheckBox();
            this.x_endingInputTextBox               = new System.Windows.Forms.TextBox();
            this.yStartDimensionCheckbox            = new System.Windows.Forms.CheckBox();
            this.y_startingInputTextBox             = new System.Windows.Forms.TextBox();
            this.originYCheckbox                    = new System.Windows.Forms.CheckBox();
            this.originYInputTextBox                = new System.Windows.Forms.TextBox();
            this.originXCheckbox                    = new System.Windows.Forms.CheckBox();
            this.originXInputTextBox                = new System.Windows.Forms.TextBox();
            this.zOffsetText                        = new System.Windows.Forms.Label();
            this.yOffsetText                        = new System.Windows.Forms.Label();
            this.xOffsetText                        = new System.Windows.Forms.Label();
            this.originYText                        = new System.Windows.Forms.Label();
            this.createOrdinateDimensionsButton     = new System.Windows.Forms.Button();
            this.ordinateDimensionSetupTabPage      = new System.Windows.Forms.TabPage();
            this.VersionNumber                      = new System.Windows.Forms.Label();
            this.ThisVersion                        = new System.Windows.Forms.Label();
            this.label6                             = new System.Windows.Forms.Label();
            this.label5                             = new System.Windows.Forms.PictureBox();
            this.pictureBox4                        = new System.Windows.Forms.Button();
            this.helpHtmlProvider                   = new System.Windows.Forms.HelpProvider();
            this.selectPointsForCoordinateSystem    = new System.Windows.Forms.Button();
            this.mainTabControl.SuspendLayout();
            this.dimensionSettingTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.coordSystemImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ordinateDimensionImage)).BeginInit();
            this.ordinateDimensionSetupTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            this.SuspendLayout();
            // 
            // Close_Button
            // 
            this.structuresExtender.SetAttributeName(this.Close_Button, null);
            this.structuresExtender.SetAttributeTypeName(this.Close_Button, null);
            this.structuresExtender.SetBindPropertyName(this.Close_Button, null);
            this.Close_Button.Location = new System.Drawing.Point(-323, 17);
            this.Close_Button.Name = "Close_Button";
            this.Close_Button.Size = new System.Drawing.Size(96, 23);
            this.Close_Button.TabIndex = 0;
            this.Close_Button.Text = "Select Settings";
            this.Close_Button.UseVisualStyleBackColor = true;
            // 
            // LoadAttributes_Button
            // 
            this.structuresExtender.SetAttributeName(this.LoadAttributes_Button, null);
            this.structuresExtender.SetAttributeTypeName(this.LoadAttributes_Button, null);
            this.structuresExtender.SetBindPropertyName(this.LoadAttributes_Button, null);
            this.LoadAttributes_Button.Location = new System.Drawing.Point(-196, 16);
            this.LoadAttributes_Button.Name = "LoadAttributes_Button";
            this.LoadAttributes_Button.Size = new System.Drawing.Size(134, 24);
            this.LoadAttributes_Button.TabIndex = 1;
            this.LoadAttributes_Button.Text = "Get Attributes From Model";
            this.LoadAttributes_Button.UseVisualStyleBackColor = true;
            // 
            // ModifyAttributes_Button
            // 
            this.structuresExtender.SetAttributeName(this.ModifyAttributes_Button, null);
            this.structuresExtender.SetAttributeTypeName(this.ModifyAttributes_Button, null);
            this.structuresExtender.SetBindPropertyName(this.ModifyAttributes_Button, null);
            this.ModifyAttributes_Button.Location = new System.Drawing.Point(170, 12);
            this.ModifyAttributes_Button.Name = "ModifyAttributes_Button";
            this.ModifyAttributes_Button.Size = new System.Drawing.Size(126, 23);
            this.ModifyAttributes_Button.TabIndex = 3;
            this.ModifyAttributes_Button.Text = "Modify Attributes In Model";
            this.ModifyAttributes_Button.UseVisualStyleBackColor = true;
            // 
            // SetDefaultAttributes_Button
            // 
            this.structuresExtender.SetAttributeName(this.SetDefaultAttributes_Button, null);
            this.structuresExtender.SetAttributeTypeName(this.SetDefaultAttributes_Button, null);
            this.structuresExtender.SetBindPropertyName(this.SetDefaultAttributes_Button, null);
            this.SetDefaultAttributes_Button.Location = new System.Drawing.Point(22, 12);
            this.SetDefaultAttributes_Button.Name = "SetDefaultAttributes_Button";
            this.SetDefaultAttributes_Button.Size = new System.Drawing.Size(126, 23);
            this.SetDefaultAttributes_Button.TabIndex = 4;
            this.SetDefaultAttributes_Button.Text = "Set Attributes To Default";
            this.SetDefaultAttributes_Button.UseVisualStyleBackColor = true;
            // 
            // ExitDialogsButt
            // 
            this.structuresExtender.SetAttributeName(this.ExitDialogsButt, null);
            this.structuresExtender.SetAttributeTypeName(this.ExitDialogsButt, null);
            this.structuresExtender.SetBindPropertyName(this.ExitDialogsButt, null);
            this.ExitDialogsButt.Location = new System.Drawing.Point(320, 12);
            this.ExitDialogsButt.Name = "ExitDialogsButt";
            this.ExitDialogsButt.Size = new System.Drawing.Size(75, 23);
            this.ExitDialogsButt.TabIndex = 5;
            this.ExitDialogsButt.Text = "ExitDialogsButt";
            this.ExitDialogsButt.UseVisualStyleBackColor = true;
            // 
            // endingInputTextBox
            // 
            this.structuresExtender.SetAttributeName(this.endingInputTextBox, null);
            this.structuresExtender.SetAttributeTypeName(this.endingInputTextBox, null);
            this.structuresExtender.SetBindPropertyName(this.endingInputTextBox, null);
            this.endingInputTextBox.Location = new System.Drawing.Point(-313, -178);
            this.endingInputTextBox.Name = "x_endingInputTextBox";
            this.endingInputTextBox.Size = new System.Drawing.Size(136, 20);
            this.endingInputTextBox.TabIndex = 7;
            // 
            // startingInputTextBox
            // 
            this.structuresExtender.SetAttributeName(this.startingInputTextBox, null);
            this.structuresExtender.SetAttributeTypeName(this.startingInputTextBox, null);
            this.structuresExtender.SetBindPropertyName(this.startingInputTextBox, null);
            this.startingInputTextBox.Location = new System.Drawing.Point(-106, -178);
            this.startingInputTextBox.Name = "x_startingInputTextBox";
            this.startingInputTextBox.Size = new System.Drawing.Size(142, 20);
            this.startingInputTextBox.TabIndex = 8;
            // 
            // y_startingText
            // 
            this.structuresExtender.SetAttributeName(this.y_startingText, null);
            this.structuresExtender.SetAttributeTypeName(this.y_startingText, null);
            this.y_startingText.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.y_startingText, null);
            this.y_startingText.Location = new System.Drawing.Point(-309, -200);
            this.y_startingText.Name = "y_startingText";
            this.y_startingText.Size = new System.Drawing.Size(69, 13);
            this.y_startingText.TabIndex = 9;
            this.y_startingText.Text = "Ending input:";
            // 
            // y_endingText
            // 
            this.structuresExtender.SetAttributeName(this.y_endingText, null);
            this.structuresExtender.SetAttributeTypeName(this.y_endingText, null);
            this.y_endingText.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.y_endingText, null);
            this.y_endingText.Location = new System.Drawing.Point(-109, -200);
            this.y_endingText.Name = "y_endingText";
            this.y_endingText.Size = new System.Drawing.Size(69, 13);
            this.y_endingText.TabIndex = 10;
            this.y_endingText.Text = "Start Input:";
            // 
            // SaveAttributes_Button
            // 
            this.structuresExtender.SetAttributeName(this.SaveAttributes_Button, null);
            this.structuresExtender.SetAttributeTypeName(this.SaveAttributes_Button, null);
            this.structuresExtender.SetBindPropertyName(this.SaveAttributes_Button, null);
            this.SaveAttributes_Button.Location = new System.Drawing.Point(-321, -134);
            this.SaveAttributes_Button.Name = "SaveAttributes_Button";
            this.SaveAttributes_Button.Size = new System.Drawing.Size(75, 23);
            this.SaveAttributes_Button.TabIndex = 12;
            this.SaveAttributes_Button.Text = "Save";
            this.SaveAttributes_Button.UseVisualStyleBackColor = true;
            // 
            // SaveAsAttributes_Button
            // 
            this.structuresExtender.SetAttributeName(this.SaveAsAttributes_Button, null);
            this.structuresExtender.SetAttributeTypeName(this.SaveAsAttributes_Button, null);
            this.structuresExtender.SetBindPropertyName(this.SaveAsAttributes_Button, null);
            this.SaveAsAttributes_Button.Location = new System.Drawing.Point(-323, -87);
            this.SaveAsAttributes_Button.Name = "SaveAsAttributes_Button";
            this.SaveAsAttributes_Button.Size = new System.Drawing.Size(75, 23);
            this.SaveAsAttributes_Button.TabIndex = 13;
            this.SaveAsAttributes_Button.Text = "Save As...";
            this.SaveAsAttributes_Button.UseVisualStyleBackColor = true;
            // 
            // DeleteAttributes_Button
            // 
            this.structuresExtender.SetAttributeName(this.DeleteAttributes_Button, null);
            this.structuresExtender.SetAttributeTypeName(this.DeleteAttributes_Button, null);
            this.structuresExtender.SetBindPropertyName(this.DeleteAttributes_Button, null);
            this.DeleteAttributes_Button.Location = new System.Drawing.Point(-204, -87);
            this.DeleteAttributes_Button.Name = "DeleteAttributes_Button";
            this.DeleteAttributes_Button.Size = new System.Drawing.Size(118, 23);
            this.DeleteAttributes_Button.TabIndex = 15;
            this.DeleteAttributes_Button.Text = "Delete Attributes File";
            this.DeleteAttributes_Button.UseVisualStyleBackColor = true;
            // 
            // ShowAllAttributes_Button
            // 
            this.structuresExtender.SetAttributeName(this.ShowAllAttributes_Button, null);
            this.structuresExtender.SetAttributeTypeName(this.ShowAllAttributes_Button, null);
            this.structuresExtender.SetBindPropertyName(this.ShowAllAttributes_Button, null);
            this.ShowAllAttributes_Button.Location = new System.Drawing.Point(-204, -42);
            this.ShowAllAttributes_Button.Name = "ShowAllAttributes_Button";
            this.ShowAllAttributes_Button.Size = new System.Drawing.Size(142, 23);
            this.ShowAllAttributes_Button.TabIndex = 16;
            this.ShowAllAttributes_Button.Text = "Modify Attributes File";
            this.ShowAllAttributes_Button.UseVisualStyleBackColor = true;
            // 
            // overwriteCheckbox
            // 
            this.structuresExtender.SetAttributeName(this.overwriteCheckbox, null);
            this.structuresExtender.SetAttributeTypeName(this.overwriteCheckbox, null);
            this.overwriteCheckbox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.overwriteCheckbox, null);
            this.overwriteCheckbox.Location = new System.Drawing.Point(-44, -42);
            this.overwriteCheckbox.Name = "overwriteCheckbox";
            this.overwriteCheckbox.Size = new System.Drawing.Size(102, 17);
            this.overwriteCheckbox.TabIndex = 17;
            this.overwriteCheckbox.Text = "Overwrite Model";
            this.overwriteCheckbox.UseVisualStyleBackColor = true;
            // 
            // profileCatalog
            // 
            this.structuresExtender.SetAttributeName(this.profileCatalog, null);
            this.structuresExtender.SetAttributeTypeName(this.profileCatalog, null);
            this.profileCatalog.BackColor = System.Drawing.Color.Transparent;
            this.structuresExtender.SetBindPropertyName(this.profileCatalog, null);
            this.profileCatalog.Location = new System.Drawing.Point(231, -106);
            this.profileCatalog.Name = "profileCatalog";
            this.profileCatalog.SelectedProfile = "";
            this.profileCatalog.Size = new System.Drawing.Size(88, 27);
            this.profileCatalog.TabIndex = 18;
            // 
            // fileNameInput
            // 
            this.structuresExtender.SetAttributeName(this.fileNameInput, null);
            this.structuresExtender.SetAttributeTypeName(this.fileNameInput, null);
            this.structuresExtender.SetBindPropertyName(this.fileNameInput, null);
            this.fileNameInput.Location = new System.Drawing.Point(121, -99);
            this.fileNameInput.Name = "fileNameInput";
            this.fileNameInput.Size = new System.Drawing.Size(100, 20);
            this.fileNameInput.TabIndex = 19;
            // 
            // materialCatalog
            // 
            this.structuresExtender.SetAttributeName(this.materialCatalog, null);
            this.structuresExtender.SetAttributeTypeName(this.materialCatalog, null);
            this.materialCatalog.BackColor = System.Drawing.Color.Transparent;
            this.structuresExtender.SetBindPropertyName(this.materialCatalog, null);
            this.materialCatalog.Location = new System.Drawing.Point(241, -41);
            this.materialCatalog.Name = "materialCatalog";
            this.materialCatalog.SelectedMaterial = "";
            this.materialCatalog.Size = new System.Drawing.Size(88, 27);
            this.materialCatalog.TabIndex = 20;
            // 
            // loadSaveSettings
            // 
            this.structuresExtender.SetAttributeName(this.loadSaveSettings, null);
            this.structuresExtender.SetAttributeTypeName(this.loadSaveSettings, null);
            this.loadSaveSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.structuresExtender.SetBindPropertyName(this.loadSaveSettings, null);
            this.loadSaveSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.loadSaveSettings.HelpFileType = Tekla.Structures.Dialog.UIControls.SaveLoad.HelpFileTypeEnum.General;
            this.loadSaveSettings.HelpKeyword = "";
            this.loadSaveSettings.HelpUrl = "";
            this.loadSaveSettings.Location = new System.Drawing.Point(0, 0);
            this.loadSaveSettings.Name = "loadSaveSettings";
            this.loadSaveSettings.SaveAsText = "";
            this.loadSaveSettings.Size = new System.Drawing.Size(549, 43);
            this.loadSaveSettings.TabIndex = 21;
            this.loadSaveSettings.UserDefinedHelpFilePath = null;
            // 
            // mainTabControl
            // 
            this.structuresExtender.SetAttributeName(this.mainTabControl, null);
            this.structuresExtender.SetAttributeTypeName(this.mainTabControl, null);
            this.structuresExtender.SetBindPropertyName(this.mainTabControl, null);
            this.mainTabControl.Controls.Add(this.dimensionSettingTabPage);
            this.mainTabControl.Controls.Add(this.ordinateDimensionSetupTabPage);
            this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.mainTabControl.Location = new System.Drawing.Point(0, 43);
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.SelectedIndex = 0;
            this.mainTabControl.Size = new System.Drawing.Size(549, 434);
            this.mainTabControl.TabIndex = 24;
            // 
            // dimensionSettingTabPage
            // 
            this.structuresExtender.SetAttributeName(this.dimensionSettingTabPage, null);
            this.structuresExtender.SetAttributeTypeName(this.dimensionSettingTabPage, null);
            this.structuresExtender.SetBindPropertyName(this.dimensionSettingTabPage, null);
            this.dimensionSettingTabPage.Controls.Add(this.tiltCheckbox);
            this.dimensionSettingTabPage.Controls.Add(this.tiltDropdownlist);
            this.dimensionSettingTabPage.Controls.Add(this.rotationAngleCheckbox);
            this.dimensionSettingTabPage.Controls.Add(this.rotationAngleTextBox);
            this.dimensionSettingTabPage.Controls.Add(this.settingsDropDownList);
            this.dimensionSettingTabPage.Controls.Add(this.customSettingsCheckbox);
            this.dimensionSettingTabPage.Controls.Add(this.customSettingsText);
            this.dimensionSettingTabPage.Controls.Add(this.relationCheckbox);
            this.dimensionSettingTabPage.Controls.Add(this.relationDropdownlist);
            this.dimensionSettingTabPage.Controls.Add(this.coordSystemImage);
            this.dimensionSettingTabPage.Controls.Add(this.ordinateDimensionImage);
            this.dimensionSettingTabPage.Controls.Add(this.coordSystemOrigin);
            this.dimensionSettingTabPage.Controls.Add(this.ordinateDimensionOrigin);
            this.dimensionSettingTabPage.Controls.Add(this.yEndDimensionCheckbox);
            this.dimensionSettingTabPage.Controls.Add(this.y_endingInputTextBox);
            this.dimensionSettingTabPage.Controls.Add(this.xStartDimensionCheckbox);
            this.dimensionSettingTabPage.Controls.Add(this.x_startingInputTextBox);
            this.dimensionSettingTabPage.Controls.Add(this.xEndDimensionCheckbox);
            this.dimensionSettingTabPage.Controls.Add(this.x_endingInputTextBox);
            this.dimensionSettingTabPage.Controls.Add(this.yStartDimensionCheckbox);
            this.dimensionSettingTabPage.Controls.Add(this.y_startingInputTextBox);
            this.dimensionSettingTabPage.Controls.Add(this.originYCheckbox);
            this.dimensionSettingTabPage.Controls.Add(this.originXCheckbox);
            this.dimensionSettingTabPage.Controls.Add(this.originYInputTextBox);
            this.dimensionSettingTabPage.Controls.Add(this.originXInputTextBox);
            this.dimensionSettingTabPage.Controls.Add(this.zOffsetText);
            this.dimensionSettingTabPage.Controls.Add(this.yOffsetText);
            this.dimensionSettingTabPage.Controls.Add(this.xOffsetText);
            this.dimensionSettingTabPage.Controls.Add(this.originYText);
            this.dimensionSettingTabPage.Controls.Add(this.createOrdinateDimensionsButton);
            this.dimensionSettingTabPage.Controls.Add(this.Close_Button);
            this.dimensionSettingTabPage.Controls.Add(this.LoadAttributes_Button);
            this.dimensionSettingTabPage.Controls.Add(this.materialCatalog);
            this.dimensionSettingTabPage.Controls.Add(this.endingInputTextBox);
            this.dimensionSettingTabPage.Controls.Add(this.fileNameInput);
            this.dimensionSettingTabPage.Controls.Add(this.startingInputTextBox);
            this.dimensionSettingTabPage.Controls.Add(this.profileCatalog);
            this.dimensionSettingTabPage.Controls.Add(this.y_startingText);
            this.dimensionSettingTabPage.Controls.Add(this.overwriteCheckbox);
            this.dimensionSettingTabPage.Controls.Add(this.y_endingText);
            this.dimensionSettingTabPage.Controls.Add(this.ShowAllAttributes_Button);
            this.dimensionSettingTabPage.Controls.Add(this.SaveAttributes_Button);
            this.dimensionSettingTabPage.Controls.Add(this.DeleteAttributes_Button);
            this.dimensionSettingTabPage.Controls.Add(this.SaveAsAttributes_Button);
            this.dimensionSettingTabPage.Location = new System.Drawing.Point(4, 22);
            this.dimensionSettingTabPage.Name = "dimensionSettingTabPage";
            this.dimensionSettingTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.dimensionSettingTabPage.Size = new System.Drawing.Size(541, 408);
            this.dimensionSettingTabPage.TabIndex = 0;
            this.dimensionSettingTabPage.Text = "Dimension Settings";
            this.dimensionSettingTabPage.UseVisualStyleBackColor = true;
            // 
            // tiltCheckbox
            // 
            this.structuresExtender.SetAttributeName(this.tiltCheckbox, "Rotated");
            this.structuresExtender.SetAttributeTypeName(this.tiltCheckbox, null);
            this.tiltCheckbox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.tiltCheckbox, null);
            this.structuresExtender.SetIsFilter(this.tiltCheckbox, true);
            this.tiltCheckbox.Location = new System.Drawing.Point(363, 44);
            this.tiltCheckbox.Name = "tiltCheckbox";
            this.tiltCheckbox.Size = new System.Drawing.Size(15, 14);
            this.tiltCheckbox.TabIndex = 62;
            this.tiltCheckbox.UseVisualStyleBackColor = true;
            // 
            // tiltDropdownlist
            // 
            this.structuresExtender.SetAttributeName(this.tiltDropdownlist, "Rotated");
            this.structuresExtender.SetAttributeTypeName(this.tiltDropdownlist, "UI_GenericImageButton");
            this.tiltDropdownlist.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tiltDropdownlist.BackColor = System.Drawing.Color.Transparent;
            this.tiltDropdownlist.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.tiltDropdownlist, "ImageIndex");
            this.tiltDropdownlist.DefaultValue = "";
            this.tiltDropdownlist.HoverColor = System.Drawing.Color.DodgerBlue;
            this.tiltDropdownlist.ImageList = this.imageLayout;
            this.tiltDropdownlist.Location = new System.Drawing.Point(386, 39);
            this.tiltDropdownlist.MaximumSize = new System.Drawing.Size(81, 65);
            this.tiltDropdownlist.MinimumSize = new System.Drawing.Size(101, 71);
            this.tiltDropdownlist.Name = "tiltDropdownlist";
            this.tiltDropdownlist.SelectedIndex = 0;
            this.tiltDropdownlist.SelectedItem = ((object)(resources.GetObject("tiltDropdownlist.SelectedItem")));
            this.tiltDropdownlist.Size = new System.Drawing.Size(101, 71);
            this.tiltDropdownlist.TabIndex = 61;
            this.tiltDropdownlist.ToolTipText = "";
            // 
            // imageLayout
            // 
            this.imageLayout.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageLayout.ImageStream")));
            this.imageLayout.TransparentColor = System.Drawing.Color.Transparent;
            this.imageLayout.Images.SetKeyName(0, "CoordinateSystemDefined.png");
            this.imageLayout.Images.SetKeyName(1, "DefaultCoordinateSystem.png");
            this.imageLayout.Images.SetKeyName(2, "CoordinateSystemNotDefined.png");
            // 
            // rotationAngleCheckbox
            // 
            this.structuresExtender.SetAttributeName(this.rotationAngleCheckbox, "RotationAngle");
            this.structuresExtender.SetAttributeTypeName(this.rotationAngleCheckbox, null);
            this.rotationAngleCheckbox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.rotationAngleCheckbox, null);
            this.structuresExtender.SetIsFilter(this.rotationAngleCheckbox, true);
            this.rotationAngleCheckbox.Location = new System.Drawing.Point(109, 306);
            this.rotationAngleCheckbox.Name = "rotationAngleCheckbox";
            this.rotationAngleCheckbox.Size = new System.Drawing.Size(15, 14);
            this.rotationAngleCheckbox.TabIndex = 60;
            this.rotationAngleCheckbox.UseVisualStyleBackColor = true;
            // 
            // rotationAngleTextBox
            // 
            this.structuresExtender.SetAttributeName(this.rotationAngleTextBox, "RotationAngle");
            this.structuresExtender.SetAttributeTypeName(this.rotationAngleTextBox, "UI_FreeInputField");
            this.structuresExtender.SetBindPropertyName(this.rotationAngleTextBox, "Text");
            this.rotationAngleTextBox.Location = new System.Drawing.Point(130, 303);
            this.rotationAngleTextBox.Name = "rotationAngleTextBox";
            this.rotationAngleTextBox.Size = new System.Drawing.Size(100, 20);
            this.rotationAngleTextBox.TabIndex = 59;
            // 
            // settingsDropDownList
            // 
            this.structuresExtender.SetAttributeName(this.settingsDropDownList, "TEMPLATE");
            this.structuresExtender.SetAttributeTypeName(this.settingsDropDownList, "UI_FreeInputField");
            this.structuresExtender.SetBindPropertyName(this.settingsDropDownList, "Text");
            this.settingsDropDownList.FormattingEnabled = true;
            this.settingsDropDownList.Location = new System.Drawing.Point(232, 253);
            this.settingsDropDownList.Name = "settingsDropDownList";
            this.settingsDropDownList.Size = new System.Drawing.Size(210, 21);
            this.settingsDropDownList.TabIndex = 58;
            // 
            // customSettingsCheckbox
            // 
            this.structuresExtender.SetAttributeName(this.customSettingsCheckbox, "TEMPLATE");
            this.structuresExtender.SetAttributeTypeName(this.customSettingsCheckbox, null);
            this.customSettingsCheckbox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.customSettingsCheckbox, null);
            this.structuresExtender.SetIsFilter(this.customSettingsCheckbox, true);
            this.customSettingsCheckbox.Location = new System.Drawing.Point(211, 256);
            this.customSettingsCheckbox.Name = "customSettingsCheckbox";
            this.customSettingsCheckbox.Size = new System.Drawing.Size(15, 14);
            this.customSettingsCheckbox.TabIndex = 57;
            this.customSettingsCheckbox.UseVisualStyleBackColor = true;
            // 
            // customSettingsText
            // 
            this.structuresExtender.SetAttributeName(this.customSettingsText, null);
            this.structuresExtender.SetAttributeTypeName(this.customSettingsText, null);
            this.customSettingsText.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.customSettingsText, null);
            this.customSettingsText.Location = new System.Drawing.Point(14, 257);
            this.customSettingsText.Name = "customSettingsText";
            this.customSettingsText.Size = new System.Drawing.Size(125, 13);
            this.customSettingsText.TabIndex = 56;
            this.customSettingsText.Text = "Access Custom Settings:";
            // 
            // relationCheckbox
            // 
            this.structuresExtender.SetAttributeName(this.relationCheckbox, "RelationToCoordinateSystem");
            this.structuresExtender.SetAttributeTypeName(this.relationCheckbox, null);
            this.relationCheckbox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.relationCheckbox, null);
            this.structuresExtender.SetIsFilter(this.relationCheckbox, true);
            this.relationCheckbox.Location = new System.Drawing.Point(149, 80);
            this.relationCheckbox.Name = "relationCheckbox";
            this.relationCheckbox.Size = new System.Drawing.Size(15, 14);
            this.relationCheckbox.TabIndex = 55;
            this.relationCheckbox.UseVisualStyleBackColor = true;
            // 
            // relationDropdownlist
            // 
            this.structuresExtender.SetAttributeName(this.relationDropdownlist, "RelationToCoordinateSystem");
            this.structuresExtender.SetAttributeTypeName(this.relationDropdownlist, "UI_GenericImageButton");
            this.relationDropdownlist.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.relationDropdownlist.BackColor = System.Drawing.Color.Transparent;
            this.relationDropdownlist.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.relationDropdownlist, "ImageIndex");
            this.relationDropdownlist.DefaultValue = "";
            this.relationDropdownlist.HoverColor = System.Drawing.Color.DodgerBlue;
            this.relationDropdownlist.ImageList = this.colorLayout;
            this.relationDropdownlist.Location = new System.Drawing.Point(168, 69);
            this.relationDropdownlist.MaximumSize = new System.Drawing.Size(74, 61);
            this.relationDropdownlist.MinimumSize = new System.Drawing.Size(94, 67);
            this.relationDropdownlist.Name = "relationDropdownlist";
            this.relationDropdownlist.SelectedIndex = 0;
            this.relationDropdownlist.SelectedItem = ((object)(resources.GetObject("relationDropdownlist.SelectedItem")));
            this.relationDropdownlist.Size = new System.Drawing.Size(94, 67);
            this.relationDropdownlist.TabIndex = 54;
            this.relationDropdownlist.ToolTipText = "";
            // 
            // colorLayout
            // 
            this.colorLayout.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("colorLayout.ImageStream")));
            this.colorLayout.TransparentColor = System.Drawing.Color.Transparent;
            this.colorLayout.Images.SetKeyName(0, "DimensionCreation.png");
            this.colorLayout.Images.SetKeyName(1, "NoDimensionCreation.png");
            // 
            // coordSystemImage
            // 
            this.structuresExtender.SetAttributeName(this.coordSystemImage, null);
            this.structuresExtender.SetAttributeTypeName(this.coordSystemImage, null);
            this.structuresExtender.SetBindPropertyName(this.coordSystemImage, null);
            this.coordSystemImage.Image = ((System.Drawing.Image)(resources.GetObject("coordSystemImage.Image")));
            this.coordSystemImage.Location = new System.Drawing.Point(217, 39);
            this.coordSystemImage.Name = "coordSystemImage";
            this.coordSystemImage.Size = new System.Drawing.Size(102, 59);
            this.coordSystemImage.TabIndex = 53;
            this.coordSystemImage.TabStop = false;
            // 
            // ordinateDimensionImage
            // 
            this.structuresExtender.SetAttributeName(this.ordinateDimensionImage, null);
            this.structuresExtender.SetAttributeTypeName(this.ordinateDimensionImage, null);
            this.structuresExtender.SetBindPropertyName(this.ordinateDimensionImage, null);
            this.ordinateDimensionImage.Image = ((System.Drawing.Image)(resources.GetObject("ordinateDimensionImage.Image")));
            this.ordinateDimensionImage.InitialImage = null;
            this.ordinateDimensionImage.Location = new System.Drawing.Point(13, 106);
            this.ordinateDimensionImage.Name = "ordinateDimensionImage";
            this.ordinateDimensionImage.Size = new System.Drawing.Size(155, 93);
            this.ordinateDimensionImage.TabIndex = 52;
            this.ordinateDimensionImage.TabStop = false;
            // 
            // coordSystemOrigin
            // 
            this.structuresExtender.SetAttributeName(this.coordSystemOrigin, null);
            this.structuresExtender.SetAttributeTypeName(this.coordSystemOrigin, null);
            this.coordSystemOrigin.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.coordSystemOrigin, null);
            this.coordSystemOrigin.Location = new System.Drawing.Point(180, 180);
            this.coordSystemOrigin.Name = "coordSystemOrigin";
            this.coordSystemOrigin.Size = new System.Drawing.Size(60, 13);
            this.coordSystemOrigin.TabIndex = 51;
            this.coordSystemOrigin.Text = "X Y (Left Set)";
            // 
            // ordinateDimensionOrigin
            // 
            this.structuresExtender.SetAttributeName(this.ordinateDimensionOrigin, null);
            this.structuresExtender.SetAttributeTypeName(this.ordinateDimensionOrigin, null);
            this.ordinateDimensionOrigin.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.ordinateDimensionOrigin, null);
            this.ordinateDimensionOrigin.Location = new System.Drawing.Point(179, 145);
            this.ordinateDimensionOrigin.Name = "ordinateDimensionOrigin";
            this.ordinateDimensionOrigin.Size = new System.Drawing.Size(69, 13);
            this.ordinateDimensionOrigin.TabIndex = 50;
            this.ordinateDimensionOrigin.Text = "X Min - X Max";
            // 
            // yEndDimensionCheckbox
            // 
            this.structuresExtender.SetAttributeName(this.yEndDimensionCheckbox, "CreateEndY");
            this.structuresExtender.SetAttributeTypeName(this.yEndDimensionCheckbox, null);
            this.yEndDimensionCheckbox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.yEndDimensionCheckbox, null);
            this.structuresExtender.SetIsFilter(this.yEndDimensionCheckbox, true);
            this.yEndDimensionCheckbox.Location = new System.Drawing.Point(258, 179);
            this.yEndDimensionCheckbox.Name = "yEndDimensionCheckbox";
            this.yEndDimensionCheckbox.Size = new System.Drawing.Size(15, 14);
            this.yEndDimensionCheckbox.TabIndex = 49;
            this.yEndDimensionCheckbox.UseVisualStyleBackColor = true;
            // 
            // y_endingInputTextBox
            // 
            this.structuresExtender.SetAttributeName(this.y_endingInputTextBox, "CreateEndY");
            this.structuresExtender.SetAttributeTypeName(this.y_endingInputTextBox, "UI_FreeInputField");
            this.structuresExtender.SetBindPropertyName(this.y_endingInputTextBox, null);
            this.y_endingInputTextBox.Location = new System.Drawing.Point(279, 176);
            this.y_endingInputTextBox.Name = "y_endingInputTextBox";
            this.y_endingInputTextBox.Size = new System.Drawing.Size(61, 20);
            this.y_endingInputTextBox.TabIndex = 48;
            // 
            // xStartDimensionCheckbox
            // 
            this.structuresExtender.SetAttributeName(this.xStartDimensionCheckbox, "CreateStartX");
            this.structuresExtender.SetAttributeTypeName(this.xStartDimensionCheckbox, null);
            this.xStartDimensionCheckbox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.xStartDimensionCheckbox, null);
            this.structuresExtender.SetIsFilter(this.xStartDimensionCheckbox, true);
            this.xStartDimensionCheckbox.Location = new System.Drawing.Point(258, 145);
            this.xStartDimensionCheckbox.Name = "xStartDimensionCheckbox";
            this.xStartDimensionCheckbox.Size = new System.Drawing.Size(15, 14);
            this.xStartDimensionCheckbox.TabIndex = 47;
            this.xStartDimensionCheckbox.UseVisualStyleBackColor = true;
            // 
            // x_startingInputTextBox
            // 
            this.structuresExtender.SetAttributeName(this.x_startingInputTextBox, "CreateStartX");
            this.structuresExtender.SetAttributeTypeName(this.x_startingInputTextBox, "UI_FreeInputField");
            this.structuresExtender.SetBindPropertyName(this.x_startingInputTextBox, null);
            this.x_startingInputTextBox.Location = new System.Drawing.Point(279, 142);
            this.x_startingInputTextBox.Name = "x_startingInputTextBox";
            this.x_startingInputTextBox.Size = new System.Drawing.Size(61, 20);
            this.x_startingInputTextBox.TabIndex = 46;
            // 
            // xEndDimensionCheckbox
            // 
            this.structuresExtender.SetAttributeName(this.xEndDimensionCheckbox, "CreateEndX");
            this.structuresExtender.SetAttributeTypeName(this.xEndDimensionCheckbox, null);
            this.xEndDimensionCheckbox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.xEndDimensionCheckbox, null);
            this.structuresExtender.SetIsFilter(this.xEndDimensionCheckbox, true);
            this.xEndDimensionCheckbox.Location = new System.Drawing.Point(46, 217);
            this.xEndDimensionCheckbox.Name = "xEndDimensionCheckbox";
            this.xEndDimensionCheckbox.Size = new System.Drawing.Size(15, 14);
            this.xEndDimensionCheckbox.TabIndex = 45;
            this.xEndDimensionCheckbox.UseVisualStyleBackColor = true;
            // 
            // x_endingInputTextBox
            // 
            this.structuresExtender.SetAttributeName(this.x_endingInputTextBox, "CreateEndX");
            this.structuresExtender.SetAttributeTypeName(this.x_endingInputTextBox, "UI_FreeInputField");
            this.structuresExtender.SetBindPropertyName(this.x_endingInputTextBox, null);
            this.x_endingInputTextBox.Location = new System.Drawing.Point(67, 214);
            this.x_endingInputTextBox.Name = "x_endingInputTextBox";
            this.x_endingInputTextBox.Size = new System.Drawing.Size(63, 20);
            this.x_endingInputTextBox.TabIndex = 44;
            // 
            // yStartDimensionCheckbox
            // 
            this.structuresExtender.SetAttributeName(this.yStartDimensionCheckbox, "CreateStartY");
            this.structuresExtender.SetAttributeTypeName(this.yStartDimensionCheckbox, null);
            this.yStartDimensionCheckbox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.yStartDimensionCheckbox, null);
            this.structuresExtender.SetIsFilter(this.yStartDimensionCheckbox, true);
            this.yStartDimensionCheckbox.Location = new System.Drawing.Point(196, 15);
            this.yStartDimensionCheckbox.Name = "yStartDimensionCheckbox";
            this.yStartDimensionCheckbox.Size = new System.Drawing.Size(15, 14);
            this.yStartDimensionCheckbox.TabIndex = 43;
            this.yStartDimensionCheckbox.UseVisualStyleBackColor = true;
            // 
            // y_startingInputTextBox
            // 
            this.structuresExtender.SetAttributeName(this.y_startingInputTextBox, "CreateStartY");
            this.structuresExtender.SetAttributeTypeName(this.y_startingInputTextBox, "UI_FreeInputField");
            this.structuresExtender.SetBindPropertyName(this.y_startingInputTextBox, null);
            this.y_startingInputTextBox.Location = new System.Drawing.Point(217, 13);
            this.y_startingInputTextBox.Name = "y_startingInputTextBox";
            this.y_startingInputTextBox.Size = new System.Drawing.Size(62, 20);
            this.y_startingInputTextBox.TabIndex = 42;
            // 
            // originYCheckbox
            // 
            this.structuresExtender.SetAttributeName(this.originYCheckbox, "OriginY");
            this.structuresExtender.SetAttributeTypeName(this.originYCheckbox, null);
            this.originYCheckbox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.originYCheckbox, null);
            this.structuresExtender.SetIsFilter(this.originYCheckbox, true);
            this.originYCheckbox.Location = new System.Drawing.Point(109, 372);
            this.originYCheckbox.Name = "originYCheckbox";
            this.originYCheckbox.Size = new System.Drawing.Size(15, 14);
            this.originYCheckbox.TabIndex = 41;
            this.originYCheckbox.UseVisualStyleBackColor = true;
            // 
            // originXInputTextBox
            // 
            this.structuresExtender.SetAttributeName(this.originXInputTextBox, "OriginX");
            this.structuresExtender.SetAttributeTypeName(this.originXInputTextBox, "UI_FreeInputField");
            this.structuresExtender.SetBindPropertyName(this.originXInputTextBox, "Text");
            this.originXInputTextBox.Location = new System.Drawing.Point(130, 337);
            this.originXInputTextBox.Name = "originXInputTextBox";
            this.originXInputTextBox.Size = new System.Drawing.Size(100, 20);
            this.originXInputTextBox.TabIndex = 38;
            // 
            // originYInputTextBox
            // 
            this.structuresExtender.SetAttributeName(this.originYInputTextBox, "OriginY");
            this.structuresExtender.SetAttributeTypeName(this.originYInputTextBox, "UI_FreeInputField");
            this.structuresExtender.SetBindPropertyName(this.originYInputTextBox, "Text");
            this.originYInputTextBox.Location = new System.Drawing.Point(130, 369);
            this.originYInputTextBox.Name = "originYInputTextBox";
            this.originYInputTextBox.Size = new System.Drawing.Size(100, 20);
            this.originYInputTextBox.TabIndex = 39;
            // 
            // originXCheckbox
            // 
            this.structuresExtender.SetAttributeName(this.originXCheckbox, "OriginX");
            this.structuresExtender.SetAttributeTypeName(this.originXCheckbox, null);
            this.originXCheckbox.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.originXCheckbox, null);
            this.structuresExtender.SetIsFilter(this.originXCheckbox, true);
            this.originXCheckbox.Location = new System.Drawing.Point(109, 337);
            this.originXCheckbox.Name = "originXCheckbox";
            this.originXCheckbox.Size = new System.Drawing.Size(15, 14);
            this.originXCheckbox.TabIndex = 40;
            this.originXCheckbox.UseVisualStyleBackColor = true;
            // 
            // yOffsetText
            // 
            this.structuresExtender.SetAttributeName(this.yOffsetText, null);
            this.structuresExtender.SetAttributeTypeName(this.yOffsetText, null);
            this.yOffsetText.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.yOffsetText, null);
            this.yOffsetText.Location = new System.Drawing.Point(75, 345);
            this.yOffsetText.Name = "yOffsetText";
            this.yOffsetText.Size = new System.Drawing.Size(20, 13);
            this.yOffsetText.TabIndex = 36;
            this.yOffsetText.Text = "Y =";
            // 
            // zOffsetText
            // 
            this.structuresExtender.SetAttributeName(this.zOffsetText, null);
            this.structuresExtender.SetAttributeTypeName(this.zOffsetText, null);
            this.zOffsetText.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.zOffsetText, null);
            this.zOffsetText.Location = new System.Drawing.Point(75, 370);
            this.zOffsetText.Name = "zOffsetText";
            this.zOffsetText.Size = new System.Drawing.Size(20, 13);
            this.zOffsetText.TabIndex = 37;
            this.zOffsetText.Text = "Z =";
            // 
            // xOffsetText
            // 
            this.structuresExtender.SetAttributeName(this.xOffsetText, null);
            this.structuresExtender.SetAttributeTypeName(this.xOffsetText, null);
            this.xOffsetText.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.xOffsetText, null);
            this.xOffsetText.Location = new System.Drawing.Point(13, 345);
            this.xOffsetText.Name = "xOffsetText";
            this.xOffsetText.Size = new System.Drawing.Size(56, 13);
            this.xOffsetText.TabIndex = 35;
            this.xOffsetText.Text = "Offset in X";
            // 
            // originYText
            // 
            this.structuresExtender.SetAttributeName(this.originYText, null);
            this.structuresExtender.SetAttributeTypeName(this.originYText, null);
            this.originYText.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.originYText, null);
            this.originYText.Location = new System.Drawing.Point(13, 310);
            this.originYText.Name = "originYText";
            this.originYText.Size = new System.Drawing.Size(56, 13);
            this.originYText.TabIndex = 34;
            this.originYText.Text = "Offset in Y";
            // 
            // createOrdinateDimensionsButton
            // 
            this.structuresExtender.SetAttributeName(this.createOrdinateDimensionsButton, null);
            this.structuresExtender.SetAttributeTypeName(this.createOrdinateDimensionsButton, null);
            this.structuresExtender.SetBindPropertyName(this.createOrdinateDimensionsButton, null);
            this.createOrdinateDimensionsButton.Location = new System.Drawing.Point(252, 335);
            this.createOrdinateDimensionsButton.Name = "createOrdinateDimensionsButton";
            this.createOrdinateDimensionsButton.Size = new System.Drawing.Size(75, 23);
            this.createOrdinateDimensionsButton.TabIndex = 33;
            this.createOrdinateDimensionsButton.UseVisualStyleBackColor = true;
            this.createOrdinateDimensionsButton.Click += new System.EventHandler(this.SelectPointsForCoordinateSystemClick);
            // 
            // ordinateDimensionSetupTabPage
            // 
            this.structuresExtender.SetAttributeName(this.ordinateDimensionSetupTabPage, null);
            this.structuresExtender.SetAttributeTypeName(this.ordinateDimensionSetupTabPage, null);
            this.structuresExtender.SetBindPropertyName(this.ordinateDimensionSetupTabPage, null);
            this.ordinateDimensionSetupTabPage.Controls.Add(this.VersionNumber);
            this.ordinateDimensionSetupTabPage.Controls.Add(this.ThisVersion);
            this.ordinateDimensionSetupTabPage.Controls.Add(this.label6);
            this.ordinateDimensionSetupTabPage.Controls.Add(this.label5);
            this.ordinateDimensionSetupTabPage.Location = new System.Drawing.Point(4, 22);
            this.ordinateDimensionSetupTabPage.Name = "ordinateDimensionSetupTabPage";
            this.ordinateDimensionSetupTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ordinateDimensionSetupTabPage.Size = new System.Drawing.Size(541, 408);
            this.ordinateDimensionSetupTabPage.TabIndex = 1;
            this.ordinateDimensionSetupTabPage.Text = "Ordinate Dimension Setup";
            this.ordinateDimensionSetupTabPage.UseVisualStyleBackColor = true;
            // 
            // VersionNumber
            // 
            this.structuresExtender.SetAttributeName(this.VersionNumber, null);
            this.structuresExtender.SetAttributeTypeName(this.VersionNumber, null);
            this.VersionNumber.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.VersionNumber, null);
            this.VersionNumber.Location = new System.Drawing.Point(183, 14);
            this.VersionNumber.Name = "VersionNumber";
            this.VersionNumber.Size = new System.Drawing.Size(0, 13);
            this.VersionNumber.TabIndex = 5;
            // 
            // ThisVersion
            // 
            this.structuresExtender.SetAttributeName(this.ThisVersion, null);
            this.structuresExtender.SetAttributeTypeName(this.ThisVersion, null);
            this.ThisVersion.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.ThisVersion, null);
            this.ThisVersion.Location = new System.Drawing.Point(93, 14);
            this.ThisVersion.Name = "ThisVersion";
            this.ThisVersion.Size = new System.Drawing.Size(61, 13);
            this.ThisVersion.TabIndex = 4;
            this.ThisVersion.Text = "This Version:";
            // 
            // label6
            // 
            this.structuresExtender.SetAttributeName(this.label6, null);
            this.structuresExtender.SetAttributeTypeName(this.label6, null);
            this.label6.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label6, null);
            this.label6.Location = new System.Drawing.Point(35, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(52, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "Copyright:";
            // 
            // label5
            // 
            this.structuresExtender.SetAttributeName(this.label5, null);
            this.structuresExtender.SetAttributeTypeName(this.label5, null);
            this.structuresExtender.SetBindPropertyName(this.label5, null);
            this.label5.Image = ((System.Drawing.Image)(resources.GetObject("label5.Image")));
            this.label5.Location = new System.Drawing.Point(15, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(155, 155);
            this.label5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.label5.TabIndex = 0;
            this.label5.TabStop = false;
            // 
            // pictureBox4
            // 
            this.structuresExtender.SetAttributeName(this.pictureBox4, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureBox4, null);
            this.structuresExtender.SetBindPropertyName(this.pictureBox4, null);
            this.pictureBox4.Location = new System.Drawing.Point(35, 482);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(93, 23);
            this.pictureBox4.TabIndex = 25;
            this.pictureBox4.Text = "Make Selection";
            this.pictureBox4.UseVisualStyleBackColor = true;
            this.pictureBox4.Click += new System.EventHandler(this.CreateOrdinateDimensionsButtonClick);
            // 
            // selectPointsForCoordinateSystem
            // 
            this.structuresExtender.SetAttributeName(this.selectPointsForCoordinateSystem, null);
            this.structuresExtender.SetAttributeTypeName(this.selectPointsForCoordinateSystem, null);
            this.structuresExtender.SetBindPropertyName(this.selectPointsForCoordinateSystem, null);
            this.selectPointsForCoordinateSystem.Location = new System.Drawing.Point(465, 483);
            this.selectPointsForCoordinateSystem.Name = "selectPointsForCoordinateSystem";
            this.selectPointsForCoordinateSystem.Size = new System.Drawing.Size(75, 23);
            this.selectPointsForCoordinateSystem.TabIndex = 26;
            this.selectPointsForCoordinateSystem.Text = "Exit";
            this.selectPointsForCoordinateSystem.UseVisualStyleBackColor = true;
            this.selectPointsForCoordinateSystem.Click += new System.EventHandler(this.ExitDialogsButtonClick);
            // 
            // MainDialog
            // 
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.structuresExtender.SetBindPropertyName(this, null);
            this.ClientSize = new System.Drawing.Size(549, 512);
            this.Controls.Add(this.selectPointsForCoordinateSystem);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.mainTabControl);
            this.Controls.Add(this.loadSaveSettings);
            this.Controls.Add(this.ExitDialogsButt);
            this.Controls.Add(this.SetDefaultAttributes_Button);
            this.Controls.Add(this.ModifyAttributes_Button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(555, 541);
            this.MinimumSize = new System.Drawing.Size(555, 541);
            this.Name = "exitDimensionSettingsButton";
            this.Text = "DR005 Multiple Ordinate Dimensions";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
            this.Load += new System.EventHandler(this.FillListWithSettingFiles);
            this.mainTabControl.ResumeLayout(false);
            this.dimensionSettingTabPage.ResumeLayout(false);
            this.dimensionSettingTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.coordSystemImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ordinateDimensionImage)).EndInit();
            this.ordinateDimensionSetupTabPage.ResumeLayout(false);
            this.ordinateDimensionSetupTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private Button Close_Button;
        private Button LoadAttributes_Button;
        private Button ModifyAttributes_Button;
        private Button SetDefaultAttributes_Button;
        private Button ExitDialogsButt;
        private TextBox endingInputTextBox;
        private TextBox startingInputTextBox;
        private Label y_startingText;
        private Label y_endingText;
        private Button SaveAttributes_Button;
        private Button SaveAsAttributes_Button;
        private Button DeleteAttributes_Button;
        private Button ShowAllAttributes_Button;
        private CheckBox overwriteCheckbox;
        private Tekla.Structures.Dialog.UIControls.ProfileCatalog profileCatalog;
        private TextBox fileNameInput;
        private Tekla.Structures.Dialog.UIControls.MaterialCatalog materialCatalog;
        /// <summary>
        /// Passed to the help helper in the constructor along with helpHtmlProvider.
        /// </summary>
        private Tekla.Structures.Dialog.UIControls.SaveLoad loadSaveSettings;
        private TabControl mainTabControl;
        private TabPage dimensionSettingTabPage;
        private TabPage ordinateDimensionSetupTabPage;
        private PictureBox coordSystemImage;
        private PictureBox ordinateDimensionImage;
        /// <summary>
        /// A Button whose Click runs CreateOrdinateDimensionsButtonClick, so pressing it starts
        /// ordinate point picking.
        /// </summary>
        private Button pictureBox4;
        private Label ThisVersion;
        private Label label6;
        private PictureBox label5;
        private Label coordSystemOrigin;
        private Label ordinateDimensionOrigin;
        private CheckBox yEndDimensionCheckbox;
        /// <summary>
        /// Its text becomes the builder's CircleRadiusUnits.
        /// </summary>
        private TextBox y_endingInputTextBox;
        /// <summary>
        /// Its text becomes the builder's SecondPointOffsetY.
        /// </summary>
        private TextBox x_endingInputTextBox;
        private CheckBox xStartDimensionCheckbox;
        /// <summary>
        /// Its text becomes the builder's CircleRadius.
        /// </summary>
        private TextBox x_startingInputTextBox;
        private CheckBox xEndDimensionCheckbox;
        private CheckBox yStartDimensionCheckbox;
        /// <summary>
        /// Its text becomes the builder's SecondPointOffsetX.
        /// </summary>
        private TextBox y_startingInputTextBox;
        private Label yOffsetText;
        private Label zOffsetText;
        private Label xOffsetText;
        private Label originYText;
        /// <summary>
        /// Its label is set at Load from localized text, and its Click starts coordinate-system
        /// picking.
        /// </summary>
        private Button createOrdinateDimensionsButton;
        private HelpProvider helpHtmlProvider;
        /// <summary>
        /// Its Click runs ExitDialogsButtonClick, which activates the Tekla main window and closes
        /// the form.
        /// </summary>
        private Button selectPointsForCoordinateSystem;
        private CheckBox tiltCheckbox;
        /// <summary>
        /// Its selected index becomes the builder's HeadType.
        /// </summary>
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox tiltDropdownlist;
        private ImageList imageLayout;
        private CheckBox rotationAngleCheckbox;
        /// <summary>
        /// Written with the picked angle in degrees; its text becomes
        /// DimensionLineOffsetToReference and is parsed by GetRotationAngle on every pick.
        /// </summary>
        private TextBox rotationAngleTextBox;
        /// <summary>
        /// Filled from the setting files found at Load; its text becomes the builder's Text
        /// property.
        /// </summary>
        private ComboBox settingsDropDownList;
        private CheckBox customSettingsCheckbox;
        private Label customSettingsText;
        private CheckBox relationCheckbox;
        /// <summary>
        /// Its selected index becomes the builder's Precision.
        /// </summary>
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox relationDropdownlist;
        private ImageList colorLayout;
        private Label VersionNumber;
        private CheckBox originYCheckbox;
        /// <summary>
        /// Receives the origin Y in current units and passes it to FirstPointOffsetY.
        /// </summary>
        private TextBox originYInputTextBox;
        private CheckBox originXCheckbox;
        /// <summary>
        /// Receives the origin X in current units and passes it to FirstPointOffsetX.
        /// </summary>
        private TextBox originXInputTextBox;
    }
}
