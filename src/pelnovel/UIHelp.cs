using System.Windows.Forms;

using Tekla.Structures.Dialog.UIControls;

namespace pelnovel {
	public partial class UIHelp {
		/// <summary>
		/// The help topic names the help file, looked for when the form loads, and is its keyword.
		/// </summary>
		public UIHelp( Form form, HelpProvider helpProvider, SaveLoad saveLoad, string helpTopic ) {
			_form = form;
			_helpProvider = helpProvider;
			_toolbar = saveLoad;

			_helpUrl = helpTopic;
			_helpAppPath = helpTopic;

			_form.Load += HelpProviderForm_Load;
		}
	}
}
