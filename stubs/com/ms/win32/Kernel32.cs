// Stand-in for the Visual J# runtime's com.ms.win32.Kernel32: GetPrivateProfileString, reading the
// ini file for real. The path is taken as the code writes it, with '\' mapped to this platform's
// separator; the file is read as UTF-8.
using System;
using System.IO;
using java.lang;

namespace com.ms.win32
{
	public sealed class Kernel32
	{
		public static int GetPrivateProfileString(String lpAppName, String lpKeyName, String lpDefault,
			StringBuffer lpReturnedString, int nSize, String lpFileName)
		{
			String value = lpDefault;
			String path = lpFileName.Replace('\\', Path.DirectorySeparatorChar);
			if (File.Exists(path))
			{
				bool inSection = false;
				foreach (String raw in File.ReadAllLines(path))
				{
					String line = raw.Trim();
					if (line.StartsWith("[") && line.EndsWith("]"))
					{
						inSection = String.Equals(line.Substring(1, line.Length - 2).Trim(), lpAppName, StringComparison.OrdinalIgnoreCase);
						continue;
					}
					int eq = line.IndexOf('=');
					if (inSection && eq > 0 && String.Equals(line.Substring(0, eq).Trim(), lpKeyName, StringComparison.OrdinalIgnoreCase))
					{
						value = line.Substring(eq + 1).Trim();
						break;
					}
				}
			}
			if (value.Length > nSize - 1)
				value = value.Substring(0, System.Math.Max(nSize - 1, 0));
			lpReturnedString.setLength(0);
			lpReturnedString.append(value);
			return value.Length;
		}
	}
}
