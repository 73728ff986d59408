// Stand-in for the Visual J# runtime's com.ms.wfc.data.Field: one value of the current row.
using System;
using System.Globalization;

namespace com.ms.wfc.data
{
	public class Field
	{
		private Object value;

		internal Field(Object value)
		{
			this.value = value;
		}

		// The value as text, null for SQL NULL.
		public virtual String getString()
		{
			if (value == null || value is DBNull)
				return null;
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}
	}
}
