namespace pelnovel {
	/// <summary>
	/// The program's licence check: one instance asks the licence service for the program's name
	/// and version. A refusal shows no UI.
	/// </summary>
	public class Security {
		static Security _instance;

		public string SecretProgramNameString;
		public string SecretVersionNumberString;

		private Security() { }

		public static Security GetInstance() {
			if ( _instance == null ) _instance = new Security();
			return _instance;
		}

		public bool ObtainPermission( bool quiet ) {
			return Licensing.LicenceService.RequestPermission( SecretProgramNameString, SecretVersionNumberString, quiet );
		}
	}
}
