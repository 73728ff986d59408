using System;

namespace module0
{
	/// <summary>
	/// The licence that the host's licence check loads; nothing in these files makes one.
	/// </summary>
	public class ClsLicense
	{
		// "2": the host company's licence.
		public String strType = "";
		// The registration number that the licence is held for.
		public String strRegNo = "";
	}
}
