/*
 * Draws an ordinate marker in one Tekla drawing view and removes it again later. The marker is two
 * crossing lines at 45 degrees either side of a given angle, with bold X and Y labels along the
 * angle and at 90 degrees to it. One shared instance holds the target view and the objects of the
 * latest marker. SetView must be called first, and ClearDrawings removes only what the last
 * DrawOrdinateMarker inserted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;

class ViewAnnotator {
	static ViewAnnotator _instance;

	Tekla.Structures.Drawing.View _view;
	List<Tekla.Structures.Drawing.Line> _lines;
	List<Tekla.Structures.Drawing.Text> _texts;

	private ViewAnnotator() {
		_view = null;
		_lines = new List<Tekla.Structures.Drawing.Line>();
		_texts = new List<Tekla.Structures.Drawing.Text>();
	}
	public static ViewAnnotator GetInstance() {
		if ( _instance == null ) _instance = new ViewAnnotator();
		return _instance;
	}
	public void SetView( Tekla.Structures.Drawing.View view ) {
		_view = view;
	}
	public void DrawOrdinateMarker( Point point, double angle, double size ) {
		// Without a view nothing is drawn, and the remembered objects stay as they were.
		if ( _view != null ) {
			Vector firstDiagonal = GetDirection( point.X, point.Y, angle + 45 );
			Vector secondDiagonal = GetDirection( point.X, point.Y, angle - 45 );
			var lineAttributes = new Tekla.Structures.Drawing.Line.LineAttributes();
			lineAttributes.Line.Color = Tekla.Structures.Drawing.DrawingColors.Color5;
			Point firstStart, secondStart, secondEnd, firstEnd;
			// Each line runs from the point minus its diagonal to the point plus it, scaled by
			// size and view scale, so size 3 at scale 20 gives a 120-unit line centred on the
			// point.
			firstStart = new Tekla.Structures.Geometry3d.Point( point - firstDiagonal.GetNormal() * size * _view.Attributes.Scale );
			secondStart = new Tekla.Structures.Geometry3d.Point( point + secondDiagonal.GetNormal() * size * _view.Attributes.Scale );
			secondEnd = new Tekla.Structures.Geometry3d.Point( point - secondDiagonal.GetNormal() * size * _view.Attributes.Scale );
			firstEnd = new Tekla.Structures.Geometry3d.Point( point + firstDiagonal.GetNormal() * size * _view.Attributes.Scale );
			Tekla.Structures.Drawing.Line line1 = new Tekla.Structures.Drawing.Line( _view, firstStart, firstEnd, lineAttributes );
			Tekla.Structures.Drawing.Line line2 = new Tekla.Structures.Drawing.Line( _view, secondStart, secondEnd, lineAttributes );
			line1.Insert();
			line2.Insert();
			Vector xDirection = GetDirection( point.X, point.Y, angle );
			// Labels sit 10 times the view scale from the point, for example 200 units at scale
			// 20.
			Point xLabelPoint = point + xDirection.GetNormal() * 10 * _view.Attributes.Scale;
			Vector yDirection = GetDirection( point.X, point.Y, angle + 90 );
			Point yLabelPoint = point + yDirection.GetNormal() * 10 * _view.Attributes.Scale;
			var textAttr = new Tekla.Structures.Drawing.Text.TextAttributes();
			textAttr.Font.Bold = true;
			textAttr.Font.Color = Tekla.Structures.Drawing.DrawingColors.Color5;
			textAttr.Font.Height = 5;
			textAttr.Font.Italic = false;
			textAttr.Angle = 0;
			textAttr.Frame.Type = Tekla.Structures.Drawing.FrameTypes.None;
			textAttr.ArrowHead.ArrowPosition = Tekla.Structures.Drawing.ArrowheadPositions.None;
			textAttr.PlacingAttributes.IsFixed = true;
			textAttr.PreferredPlacing = Tekla.Structures.Drawing.PreferredTextPlacingTypes.PointPlacingType();
			Tekla.Structures.Drawing.Text xLabel = new Tekla.Structures.Drawing.Text( _view, xLabelPoint, "X", textAttr );
			xLabel.Insert();
			Tekla.Structures.Drawing.Text yLabel = new Tekla.Structures.Drawing.Text( _view, yLabelPoint, "Y", textAttr );
			yLabel.Insert();

			// Only the latest marker is remembered; both lists are replaced after insertion.
			_lines.Clear();
			_lines.Add( line1 );
			_lines.Add( line2 );
			_texts.Clear();
			_texts.Add( xLabel );
			_texts.Add( yLabel );
		}
	}
	public void ClearDrawings() {
		if ( _view != null ) {
			// Each object is selected before Delete. The lists are not emptied here; the next
			// DrawOrdinateMarker replaces them.
			foreach ( Tekla.Structures.Drawing.Line line in _lines ) {
				line.Select();
				line.Delete();
			}

			foreach ( Tekla.Structures.Drawing.Text t in _texts ) {
				t.Select();
				t.Delete();
			}
		}
	}
	/// <summary>
	/// Returns a unit vector at angle degrees in the XY plane. The sign of each component comes from
	/// the quadrant, and the size comes from |tan|.
	/// </summary>
	Vector GetDirection( double x, double y, double angle ) {
		// Moves angles from -360 upward into [0, 360); for example, -45 becomes 315.
		angle = ( angle + 360 ) % 360;
		int sign_x, sign_y;


		sign_x = 1;
		sign_y = 1;
		const double dx = 1000;
		// At 135 degrees tan is -1, so dy is 1000. The second-quadrant signs then give (-1000,
		// 1000), which normalizes to about (-0.707, 0.707).
		double dy = Math.Abs( Math.Tan( angle * pelnovel.Constants.DEG_TO_RAD ) * dx );

		Point a = new Point( x, y, 0 );

		if ( angle >= 0 && angle < 90 ) {
			sign_x = 1;
			sign_y = 1;
		} else if ( angle >= 90 && angle < 180 ) {
			sign_x = -1;
			sign_y = 1;
		} else if ( angle >= 180 && angle < 270 ) {
			sign_x = -1;
			sign_y = -1;
		} else if ( angle >= 270 && angle < 360 ) {
			sign_x = 1;
			sign_y = -1;
		}
		// x and y only place the base point a, which cancels in the subtraction, so the result
		// depends on the angle alone.
		Vector res = new Vector( new Point( a + new Point( dx * sign_x, dy * sign_y, 0 ) ) - a );
		return res.GetNormal();
	}
}
