/*
 * Holds dialog values that arrive as text: each write-only property parses its string into a
 * private integer or double field, and any text that fails to convert stores 0 instead.
 */
using System;
using System.Globalization;

namespace VelmeTro {
	public class DialogStructureData {
		public DialogStructureData() {
			culture_format = new CultureInfo( "en-US" ); // Number dot delimiter
		}

		public CultureInfo culture_format;

		int block;
		double d_CST_a;
		double d_CST_x;
		double d_CST_y;
		double d_d;

		public string LineCrankType { set { try { block = Convert.ToInt32( value ); } catch { block = 0; } } }
		/// <summary>
		/// Doubles are parsed with the en-US culture set in the constructor, so "1.5" reads as one
		/// and a half on any system locale.
		/// </summary>
		public string CoordSystemAngle { set { try { d_CST_a = Convert.ToDouble( value, culture_format ); } catch { d_CST_a = 0; } } }
		public string CoordSystemOriginX { set { try { d_CST_x = Convert.ToDouble( value, culture_format ); } catch { d_CST_x = 0; } } }
		public string CoordSystemOriginY { set { try { d_CST_y = Convert.ToDouble( value, culture_format ); } catch { d_CST_y = 0; } } }
		public string NoteDistance { set { try { d_d = Convert.ToDouble( value, culture_format ); } catch { d_d = 0; } } }
	}
}
