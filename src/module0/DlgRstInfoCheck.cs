using System;

namespace module0
{
	/// <summary>
	/// The registration data of the held licence.
	/// </summary>
	public class DlgRstInfoCheck
	{
		public static String CorpRegNo = "";

		/// <summary>
		/// Reads CorpRegNo from the held licence; without one it is "".
		/// </summary>
		public static void load()
		{
			ClsLicense license = GlobalParam.getLicense();
			if (license == null)
				CorpRegNo = "";
			else
				CorpRegNo = GlobalFunc.getCorrectValue(license.strRegNo);
		}
	}
}
