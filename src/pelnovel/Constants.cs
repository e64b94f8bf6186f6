using System;
using System.Reflection;

namespace pelnovel {
	public static class Constants {
		public const double DEG_TO_RAD = Math.PI / 180;
		public const double RAD_TO_DEG = 180 / Math.PI;

		/// <summary>
		/// The running program's assembly version, as shown in the version label.
		/// </summary>
		public static string GetProtectedVersion() {
			return Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}
	}

	public static class Compare {
		private const double Tolerance = 0.0001;

		/// <summary>
		/// Less than by more than the tolerance, so equal values are not less.
		/// </summary>
		public static bool LT( double a, double b ) {
			return a < b - Tolerance;
		}
	}
}
