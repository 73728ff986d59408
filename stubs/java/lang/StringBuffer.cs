// Stand-in for the Visual J# runtime's java.lang.StringBuffer: the members that module77 and module0 call.
using System;
using System.Text;

namespace java.lang
{
	public class StringBuffer
	{
		private StringBuilder buffer;

		public StringBuffer()
		{
			buffer = new StringBuilder();
		}

		public StringBuffer(int capacity)
		{
			buffer = new StringBuilder(capacity);
		}

		public StringBuffer(String str)
		{
			buffer = new StringBuilder(str);
		}

		public virtual StringBuffer append(String str)
		{
			buffer.Append(str);
			return this;
		}

		public virtual void setLength(int length)
		{
			buffer.Length = length;
		}

		public override String ToString()
		{
			return buffer.ToString();
		}
	}
}
