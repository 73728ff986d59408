// Stand-in for the Visual J# runtime's com.ms.vjsharp.lang.StringImpl, Java's String methods over
// System.String: the members that module77 calls. Bytes are in code page 936 (GBK).
using System;
using System.Text;

namespace com.ms.vjsharp.lang
{
	public sealed class StringImpl
	{
		private static readonly Encoding gbk = Encoding.GetEncoding(936);

		public static bool endsWith(String str, String suffix)
		{
			return str.EndsWith(suffix, StringComparison.Ordinal);
		}

		public static String toUpperCase(String str)
		{
			return str.ToUpperInvariant();
		}

		// Java's trim: strips every character up to ' ' at both ends.
		public static String trim(String str)
		{
			int start = 0;
			int end = str.Length;
			while (start < end && str[start] <= ' ')
				start++;
			while (end > start && str[end - 1] <= ' ')
				end--;
			return str.Substring(start, end - start);
		}

		public static bool equals(String str, Object obj)
		{
			return str.Equals(obj);
		}

		public static sbyte[] getBytes(String str)
		{
			return (sbyte[])(Array)gbk.GetBytes(str);
		}

		public static String createString(sbyte[] bytes, int offset, int length)
		{
			return gbk.GetString((byte[])(Array)bytes, offset, length);
		}
	}
}
