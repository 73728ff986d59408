using System;

namespace module0
{
	/// <summary>
	/// The program-wide values that the modules share.
	/// </summary>
	public class GlobalParam
	{
		private static ClsLicense license = null;

		/// <summary>
		/// The program's folder, without a trailing separator.
		/// </summary>
		public static String getCurrentDir()
		{
			return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
		}

		/// <summary>
		/// The user running the program; the host's login is not in these files, so the system user
		/// name stands in for it.
		/// </summary>
		public static String getUserName()
		{
			return Environment.UserName;
		}

		/// <summary>
		/// The licence that the host's licence check loaded. That check is not in these files, so
		/// nothing here loads one and this stays null.
		/// </summary>
		public static ClsLicense getLicense()
		{
			return license;
		}
	}
}
