// Stand-in for the Visual J# runtime's com.ms.wfc.data.Recordset: holds the rows of a result
// (none for INSERT, UPDATE or DELETE) with a cursor over them.
using System;
using System.Collections.Generic;
using System.Data;

namespace com.ms.wfc.data
{
	public class Recordset
	{
		private List<Object[]> rows = new List<Object[]>();
		private int position = 0;

		internal Recordset(IDataReader reader)
		{
			while (reader.Read())
			{
				Object[] row = new Object[reader.FieldCount];
				reader.GetValues(row);
				rows.Add(row);
			}
		}

		public virtual bool getEOF()
		{
			return position >= rows.Count;
		}

		public virtual void moveNext()
		{
			position++;
		}

		public virtual Field getField(int index)
		{
			return new Field(rows[position][index]);
		}

		public virtual void close()
		{
			rows.Clear();
			position = 0;
		}
	}
}
