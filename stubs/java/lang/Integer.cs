// Stand-in for the Visual J# runtime's java.lang.Integer: the member that module77 calls.
using System;
using System.Globalization;

namespace java.lang
{
	public sealed class Integer
	{
		public static String toString(int i)
		{
			return i.ToString(CultureInfo.InvariantCulture);
		}
	}
}
