using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace pelnovel {
	/// <summary>
	/// Translations from a file of "text=translation" lines. A text without a translation stays
	/// as it is.
	/// </summary>
	public class CSLocalization {
		private Dictionary<string, string> _translations = new Dictionary<string, string>();

		public CSLocalization( string file ) {
			if ( !File.Exists( file ) ) return;
			foreach ( string line in File.ReadAllLines( file ) ) {
				int split = line.IndexOf( '=' );
				if ( split > 0 ) _translations[line.Substring( 0, split )] = line.Substring( split + 1 );
			}
		}

		public string GetText( string key ) {
			string text;
			return _translations.TryGetValue( key, out text ) ? text : key;
		}

		/// <summary>
		/// Swaps the text of the form and of each control in it that has a translation.
		/// </summary>
		public void Localize( Control control ) {
			control.Text = GetText( control.Text );
			foreach ( Control child in control.Controls ) Localize( child );
		}
	}
}
