/*
 * Converts between a typed list of points and the model Polygon's untyped Points list, gives the
 * midpoint of two points, and reads a host advanced option by name.
 */
using System.Collections.Generic;
using System.Linq;

using T3D = Tekla.Structures.Geometry3d;
using Polygon = Tekla.Structures.Model.Polygon;

namespace pelnovel {
	public static class GeometryHelper {
		public static List<T3D.Point> ConvertPolygon( Polygon polygon ) {
			// Cast throws if the list holds anything other than points.
			return polygon.Points.Cast<T3D.Point>().ToList();
		}

		public static Polygon ConvertPolygon( List<T3D.Point> points ) {
			Polygon polygon = new Polygon();
			polygon.Points.AddRange( points );
			return polygon;
		}

		public static T3D.Point GetCenterPoint3D( T3D.Point p1, T3D.Point p2 ) {
			return new T3D.Point( ( p1.X + p2.X ) / 2, ( p1.Y + p2.Y ) / 2, ( p1.Z + p2.Z ) / 2 );
		}
	}

	public static class Misc {
		public static bool GetTeklaAdvancedOption( string name, ref string value ) {
			return Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption( name, ref value );
		}
	}
}
