/*
 * Wraps Tekla model and Windows Forms services for plugin dialogs. UI draws temporary model
 * graphics through GraphicsDrawer: lines, text points, labelled axis triads, polygon outlines and
 * filled polygons. Most of its overloads funnel into a few core methods. UIHelp hooks F1 and a
 * toolbar help button to one help topic once the form loads, and can resolve a help file path from
 * Tekla advanced options. UIPosition keeps each dialog's screen, and its position relative to that
 * screen's working area, in the current user's registry; it saves on deactivate and close and
 * restores on load.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.IO;

using Tekla.Structures.Model.UI;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;

using T3D = Tekla.Structures.Geometry3d;
using Color = Tekla.Structures.Model.UI.Color;
using Polygon = Tekla.Structures.Model.Polygon;

namespace pelnovel {
	public static class UI {
		public static bool DrawFilledPolygon( Polygon polygon, Color color, bool doubleSided = true ) {
			return DrawFilledPolygon( GeometryHelper.ConvertPolygon( polygon ), color, doubleSided );
		}

		/// <summary>
		/// Calls GraphicsDrawer's non-public ProcessPolygonObject through reflection, passing the
		/// points as an ArrayList along with the color. With doubleSided, the same list is drawn
		/// again reversed, which flips its winding. The result is true only when each call returned
		/// true, and the second call is skipped once the first returns false. Any exception,
		/// including a null MethodInfo when the method is not found, yields false.
		/// </summary>
		public static bool DrawFilledPolygon( List<T3D.Point> polygon, Color color, bool doubleSided = true ) {
			bool success = false;
			try
			{
				// Get the method using Reflection
				MethodInfo newMethod = typeof( GraphicsDrawer ).GetMethod( "ProcessPolygonObject", BindingFlags.Instance | BindingFlags.NonPublic );

				GraphicsDrawer drawer = new GraphicsDrawer();
				ArrayList plist = new ArrayList( polygon.ToList() );
				success = (bool)newMethod.Invoke( drawer, new object[] { plist, color } );
				if ( doubleSided ) {
					plist.Reverse();
					success = success && (bool)newMethod.Invoke( drawer, new object[] { plist, color } );
				}
			}
			catch ( Exception e )
			{
				e.ToString();
				success = false;
			}

			return success;
		}

		static public Color red = new Color( 1, 0, 0 );
		static public Color blue = new Color( 0, 0, 1 );
		static public Color green = new Color( 0, 1, 0 );
		static public Color white = new Color( 1, 1, 1 );
		static public Color black = new Color( 0, 0, 0 );
		static public Color purple = new Color( 0.3, 0.1, 0.3 );
		static public Color Pink = new Color( 1, 0, 1 );

		/// <summary>
		/// Labels both endpoints with their comments, then draws the segment in red.
		/// </summary>
		static public void DrawLine( T3D.Point p1, T3D.Point p2, string comment1, string comment2 ) {
			DrawPoint( p1, comment1 ); DrawPoint( p2, comment2 );
			DrawLine( p1, p2, red );
		}

		static public void DrawLine( T3D.Point p1, T3D.Point p2, Color lineColor ) {
			GraphicsDrawer drawer = new GraphicsDrawer();
			drawer.DrawLineSegment( p1, p2, lineColor );
		}

		public static void DrawLine( T3D.LineSegment lineSegment ) {
			DrawLine( lineSegment.Point1, lineSegment.Point2, red );
		}

		public static void DrawLine( T3D.LineSegment lineSegment, string text ) {
			GraphicsDrawer drawer = new GraphicsDrawer();
			DrawLine( lineSegment.Point1, lineSegment.Point2, red );
			// The label sits at the segment's midpoint in red, with a leading comma as in
			// DrawPoint.
			drawer.DrawText( GeometryHelper.GetCenterPoint3D( lineSegment.Point1, lineSegment.Point2 ), "," + text, red );
		}

		public static void DrawLine( T3D.Point p1, T3D.Point p2 ) {
			DrawLine( p1, p2, red );
		}

		static public void DrawPlane( T3D.CoordinateSystem planeCoord, Color lineColor, Color textColor, string comment ) {
			// Z is the cross product of X and Y, so it follows the right-hand rule. All three axes
			// are drawn 1500 units long from the origin, with a letter at each tip and the comment
			// at the origin.
			T3D.Vector axisZ = planeCoord.AxisX.Cross( planeCoord.AxisY );
			planeCoord.AxisX.Normalize( 1500 );
			planeCoord.AxisY.Normalize( 1500 );

			axisZ.Normalize( 1500 );

			GraphicsDrawer drawer = new GraphicsDrawer();
			T3D.Point x = new T3D.Point( planeCoord.Origin + planeCoord.AxisX );
			T3D.Point y = new T3D.Point( planeCoord.Origin + planeCoord.AxisY );
			T3D.Point z = new T3D.Point( planeCoord.Origin + axisZ );


			drawer.DrawLineSegment( planeCoord.Origin, x, lineColor );
			drawer.DrawLineSegment( planeCoord.Origin, y, lineColor );
			drawer.DrawLineSegment( planeCoord.Origin, z, lineColor );


			drawer.DrawText( x, "X", textColor );
			drawer.DrawText( y, "Y", textColor );
			drawer.DrawText( z, "Z", textColor );
			drawer.DrawText( planeCoord.Origin, comment, textColor );
		}

		/// <summary>
		/// Overloads without a coordinate system draw at a default CoordinateSystem. Their defaults
		/// are red lines, blue text and no comment.
		/// </summary>
		static public void DrawPlane( Color lineColor, Color textColor ) {
			DrawPlane( new T3D.CoordinateSystem(), lineColor, textColor, string.Empty );
		}

		static public void DrawPlane( string comment ) {
			DrawPlane( new T3D.CoordinateSystem(), red, blue, comment );
		}

		static public void DrawPlane( T3D.CoordinateSystem planeCoord ) {
			DrawPlane( planeCoord, red, blue, string.Empty );
		}

		static public void DrawPlane() {
			DrawPlane( new T3D.CoordinateSystem(), red, blue, string.Empty );
		}
		static public void DrawPoint( T3D.Point point, string text ) {
			DrawPoint( point, text, red );
		}

		static public void DrawPoint( T3D.Point point, string text, Color textColor ) {
			GraphicsDrawer drawer = new GraphicsDrawer();
			// The text is drawn at the point with a leading comma, so DrawPoint(p, "A") shows
			// ",A".
			drawer.DrawText( point, "," + text, textColor );
		}

		/// <summary>
		/// Draws each edge from point j to point j+1 and from the last point back to point 0, so
		/// the outline is always closed. A one-point polygon gives a zero-length segment, and an
		/// empty one draws nothing. The label chosen by type goes at each edge's start point: for
		/// inputText "P" at the third point, InputTextAndPointIndex shows ",P:2".
		/// </summary>
		static public void DrawPolygon( Polygon polygon, Color color, DrawPolygonTextType type = DrawPolygonTextType.None, string inputText = "", double offsetX = 0, double offsetY = 0, double offsetZ = 0 ) {
			ArrayList list = polygon.Points;
			for ( int j = 0; j < list.Count; j++ ) {
				T3D.Point p1 = new T3D.Point( list[j] as T3D.Point ), p2;
				if ( j == list.Count - 1 ) p2 = new T3D.Point( list[0] as T3D.Point );
				else p2 = new T3D.Point( list[j + 1] as T3D.Point );

				// The offsets move the copied points. The polygon's own points stay as they are.
				p1.X += offsetX; p1.Y += offsetY; p1.Z += offsetZ;
				p2.X += offsetX; p2.Y += offsetY; p2.Z += offsetZ;
				DrawLine( p1, p2, color );

				switch ( type ) {
					case DrawPolygonTextType.PointIndex:
						DrawPoint( p1, j.ToString(), color );
						break;
					case DrawPolygonTextType.InputText:
						DrawPoint( p1, inputText, color );
						break;
					case DrawPolygonTextType.InputTextAndPointIndex:
						DrawPoint( p1, inputText + ":" + j.ToString(), color );
						break;
					default:
						break;
				}
			}
		}
		/// <summary>
		/// Converts the list and delegates, so both overloads draw and label alike.
		/// </summary>
		static public void DrawPolygon( List<T3D.Point> polygon, Color color, DrawPolygonTextType type = DrawPolygonTextType.None, string inputText = "", double offsetX = 0, double offsetY = 0, double offsetZ = 0 ) {
			DrawPolygon( GeometryHelper.ConvertPolygon( polygon ), color, type, inputText, offsetX, offsetY, offsetZ );
		}

		public enum DrawPolygonTextType {
			None,
			PointIndex,
			InputText,
			InputTextAndPointIndex
		}
	}

	public partial class UIHelp {
		private string _helpAppPath;
		private string _helpUrl;

		private Form _form;
		private HelpProvider _helpProvider;
		private SaveLoad _toolbar;
		/// <summary>
		/// Only stores the form, help topic and toolbar. The handlers are attached in the form's
		/// Load event, so help works only after the form has loaded.
		/// </summary>
		public UIHelp( Form form, string helpUrl, SaveLoad saveLoad ) {
			_form = form;
			_toolbar = saveLoad;

			_helpUrl = helpUrl;

			_form.Load += HelpForm_Load;
		}

		public UIHelp( Form form, HelpProvider helpProvider, string helpTopic )
			: this( form, helpProvider, null, helpTopic ) { }


		private void HelpForm_Load( object sender, EventArgs e ) {
			// F1 on the form and the toolbar's help button both open the same _helpUrl topic
			// through HelpViewer. With no toolbar, only F1 is wired.
			_form.HelpRequested += _form_HelpRequested;

			// register the help event for the toolbar button.
			if ( _toolbar != null ) _toolbar.HelpOpenClicked += _toolbar_HelpOpenClicked;
		}

		private void _toolbar_HelpOpenClicked( object sender, EventArgs e ) {
			HelpViewer.DisplayHelpTopic( _helpUrl );
		}

		private void _form_HelpRequested( object sender, HelpEventArgs hlpevent ) {
			HelpViewer.DisplayHelpTopic( _helpUrl );
		}

		/// <summary>
		/// Resolves the help file path first. The help provider and toolbar change only if that
		/// file exists, so a missing file leaves them as they were.
		/// </summary>
		private void HelpProviderForm_Load( object sender, EventArgs e ) {

			// Update file path
			GetHelpUrlFilePath();

			// valdiate path udpated
			if ( File.Exists( _helpAppPath ) ) {
				// register the F1 event for the help provider.
				_helpProvider.HelpNamespace = _helpAppPath;
				_helpProvider.SetHelpNavigator( _form, HelpNavigator.Topic );
				_helpProvider.SetHelpKeyword( _form, _helpUrl );

				// register the F1 event for the toolbar button.
				if ( _toolbar != null ) {
					_toolbar.HelpUrl = _helpAppPath;
					_toolbar.HelpKeyword = _helpProvider.GetHelpKeyword( _form );
				}
			}
		}

		/// <summary>
		/// Looks for _helpAppPath, taken as a file name, in up to three folders in turn. These are
		/// the folder from an advanced option named by the string table, then XSmodelMacros, then
		/// the Macro_Builder help folder under XSTEMPLATEDIR. The last combination is kept even if
		/// that file is missing too, and it replaces _helpAppPath.
		/// </summary>
		private void GetHelpUrlFilePath() {
			string helpAppFilePath = string.Empty;
			string fileToFind;

			Misc.GetTeklaAdvancedOption( StringTable.LookupString( 21868 ), ref helpAppFilePath );
			fileToFind = Path.Combine( helpAppFilePath, _helpAppPath );

			if ( !File.Exists( fileToFind ) ) // Macro and Help documents in same location.
			{
				Misc.GetTeklaAdvancedOption( "XSmodelMacros", ref helpAppFilePath );
				fileToFind = Path.Combine( helpAppFilePath, _helpAppPath );
			}

			if ( !File.Exists( fileToFind ) ) { // file not in expected location, get current path.
				Misc.GetTeklaAdvancedOption( "XSTEMPLATEDIR", ref helpAppFilePath );
				helpAppFilePath = Path.Combine( helpAppFilePath, @"MacrosComponents\!prog\Macro_Builder\Macros\Help" );
				fileToFind = Path.Combine( helpAppFilePath, _helpAppPath );
			}
			_helpAppPath = fileToFind;
		}
	}

	public class UIPosition {
		/// <summary>
		/// Each dialog's key is its name appended to this path under HKEY_CURRENT_USER. The key
		/// holds X and Y relative to the working area, plus the screen's device name.
		/// </summary>
		private const string RegistryPath = @"SOFTWARE\Tekla\RENVARIO";
		private Enum _dialogWindowState;
		private Form _dialog;
		private Point _location;
		private string _dialogName;
		private Point _lastKnownPosition;
		private Enum _lastKnownWindowState;

		/// <summary>
		/// Hooks load, deactivate, close and move events to restore and save the position. By
		/// default it also sets the minimum and maximum size to the current size, so the form
		/// cannot be resized.
		/// </summary>
		public UIPosition( Form dialog, bool enambleFixedSize = true ) : this() {
			_dialog = dialog;
			UpdateDialogName();
			_dialog.FormClosed += _dialog_FormClosed;
			_dialog.Load += _dialog_Load;
			_dialog.Deactivate += _dialog_Deactivate;
			_dialog.LocationChanged += _dialog_LocationChanged;

			if ( enambleFixedSize ) FixSizeOfForm();
		}

		private UIPosition() {
			_dialogName = string.Empty;
			_dialog = null;
			_location = new Point();
			_lastKnownPosition = new Point();
		}

		void _dialog_Deactivate( object sender, EventArgs e ) {
			SavePositionToRegistry();
		}

		void _dialog_FormClosed( object sender, FormClosedEventArgs e ) {
			SavePositionToRegistry();
		}

		private void UpdateDialogName() {
			_dialogName = string.Empty;
			// Form.ToString gives the type name, a comma and the caption, so the part before the
			// first comma keeps only the type name.
			if ( _dialog != null ) _dialogName = _dialog.TopLevelControl.ToString();
			_dialogName = _dialogName.Split( ',' )[0];
		}

		private void _dialog_LocationChanged( object sender, EventArgs e ) {
			// Keeps the location and window state from before this move. SavePositionToRegistry
			// falls back to them while the form is minimized.
			_lastKnownPosition = _location;
			_lastKnownWindowState = _dialogWindowState;
			if ( _dialog != null ) {
				_location = _dialog.Location;
				_dialogWindowState = _dialog.FindForm().WindowState;
			}
		}

		private void _dialog_Load( object sender, EventArgs e ) {
			LoadWindowPositionFromRegistry();
			if ( _dialog != null ) // before open form
			{
				_lastKnownWindowState = _dialog.FindForm().WindowState;
				_dialogWindowState = _dialog.FindForm().WindowState;

			}
		}

		bool GetLocationFromRegistry( string dialogName, ref Point location, ref string sreen ) {
			bool success = false;
			try
			{
				// A missing value, a value of another type or an unreadable key ends in the catch
				// and returns false. A missing screen name also returns false, after the key is
				// closed.
				Microsoft.Win32.RegistryKey skey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey( RegistryPath + dialogName );


				if ( skey == null ) return false;

				location.X = (Int32)skey.GetValue( "X" );
				location.Y = (Int32)skey.GetValue( "Y" );
				sreen = (string)skey.GetValue( "screen" );
				skey.Close();
				if ( sreen == null ) return false;
				success = true;
			}
			catch ( Exception ) {
				success = false;
			}
			return success;
		}

		void SavePositionToRegistry() {
			bool useLastKnownPosition = false;

			// While the form is minimized, its current location is not saved and the last known
			// one is used instead. Nothing is written if there is no last known position or the
			// form was already minimized then.
			if ( _dialog != null && _dialog.WindowState == FormWindowState.Minimized ) {
				// invalid
				if ( _lastKnownPosition.IsEmpty || FormWindowState.Minimized.Equals( _lastKnownWindowState ) ) return;
				useLastKnownPosition = true;
			}

			// Stored relative to the working area of the screen showing the form. A form at (2100,
			// 150), on a screen whose working area starts at (1920, 0), stores (180, 150).
			Screen screen = Screen.PrimaryScreen;
			if ( _dialog != null ) {
				screen = Screen.FromControl( _dialog );
			}
			Point relativeLocation = new Point();
			if ( useLastKnownPosition )
				relativeLocation = new Point( _lastKnownPosition.X - screen.WorkingArea.Left, _lastKnownPosition.Y - screen.WorkingArea.Top );
			else if ( _dialog != null )
				relativeLocation = new Point( _dialog.Location.X - screen.WorkingArea.Left, _dialog.Location.Y - screen.WorkingArea.Top );

			SavePositionToRegistry( _dialogName, relativeLocation, screen );
		}

		bool SavePositionToRegistry( string dialogName, Point location, Screen screen ) {
			bool success = false;
			try
			{
				Microsoft.Win32.RegistryKey skey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey( RegistryPath + dialogName );

				skey.SetValue( "X", location.X );
				skey.SetValue( "Y", location.Y );
				skey.SetValue( "screen", screen.DeviceName );
				skey.Close();
				success = true;
			}
			catch ( Exception ) {
				success = false;
			}
			return success;
		}

		void LoadWindowPositionFromRegistry() {
			Screen[] screens = Screen.AllScreens;
			if ( screens.Length < 1 ) return;

			Rectangle areaSize = Screen.PrimaryScreen.WorkingArea;
			int visibleHeight = areaSize.Height;
			int visibleWidth = areaSize.Width;
			Screen targetScreen = Screen.PrimaryScreen;
			int KDivideLocationByScreenResolution = 5;
			int dialogAreaTollerance = 20;
			// Without a usable entry, the form opens at a fifth of the primary working area: for
			// 1920 by 1040, that is (384, 208).
			Point windowLocation = new Point( visibleWidth / KDivideLocationByScreenResolution, visibleHeight / KDivideLocationByScreenResolution );
			Point loadedWindowLocation = new Point( visibleWidth / KDivideLocationByScreenResolution, visibleHeight / KDivideLocationByScreenResolution );
			string sreen = string.Empty;
			if ( GetLocationFromRegistry( _dialogName, ref windowLocation, ref sreen ) ) {
				bool sourceExists = false;
				// The stored position is used only if a current screen has the stored device name.
				// Otherwise the default position on the primary screen stays.
				foreach ( Screen scr in screens ) {
					if ( scr.DeviceName.Equals( sreen ) ) {
						sourceExists = true;
						visibleHeight = scr.WorkingArea.Height;
						visibleWidth = scr.WorkingArea.Width;
						targetScreen = scr;
						loadedWindowLocation = windowLocation;
					}
				}
				if ( !sourceExists ) sreen = screens[0].DeviceName;

				// Clamps against the target screen with a 20-pixel tolerance. With width 1920, a
				// stored X of 1910 exceeds 1900, so the form goes flush right at 1920 minus its
				// width. X below -20 becomes 0, and Y is handled the same way with the height.
				if ( loadedWindowLocation.X > visibleWidth - dialogAreaTollerance ) {
					if ( _dialog != null ) loadedWindowLocation.X = visibleWidth - _dialog.Width;
				} else if ( loadedWindowLocation.X < 0 - dialogAreaTollerance ) {
					loadedWindowLocation.X = 0;
				}
				if ( loadedWindowLocation.Y > visibleHeight - dialogAreaTollerance ) {
					if ( _dialog != null ) loadedWindowLocation.Y = visibleHeight - _dialog.Height;
				} else if ( loadedWindowLocation.Y < 0 - dialogAreaTollerance ) {
					loadedWindowLocation.Y = 0;
				}
			}

			// Turns the position relative to the working area into desktop coordinates.
			loadedWindowLocation.X += targetScreen.WorkingArea.Left;
			loadedWindowLocation.Y += targetScreen.WorkingArea.Top;
			if ( _dialog != null ) _dialog.Location = loadedWindowLocation;
		}

		private void FixSizeOfForm() {
			if ( _dialog != null ) {
				_dialog.MinimumSize = _dialog.Size;
				_dialog.MaximumSize = _dialog.Size;
			}
		}
	}
}
