// Stand-in for the Visual J# runtime's com.ms.wfc.data.Connection: one open connection, handed on
// to SQLite through Mono.Data.Sqlite.
using System;
using Mono.Data.Sqlite;

namespace com.ms.wfc.data
{
	public class Connection
	{
		internal SqliteConnection conn = new SqliteConnection();

		public virtual void setConnectionString(String connectionString)
		{
			conn.ConnectionString = connectionString;
		}

		public virtual void open()
		{
			conn.Open();
		}
	}
}
