// Stand-in for the Visual J# runtime's com.ms.wfc.data.Command: runs its text on the active
// connection through Mono.Data.Sqlite; execute(Object[]) binds the '?' parameters in order.
using System;
using Mono.Data.Sqlite;

namespace com.ms.wfc.data
{
	public class Command
	{
		private Connection activeConnection;
		private String commandText = "";

		public virtual void setActiveConnection(Connection connection)
		{
			activeConnection = connection;
		}

		public virtual void setCommandText(String text)
		{
			commandText = text;
		}

		public virtual Recordset execute()
		{
			return execute(new Object[0]);
		}

		public virtual Recordset execute(Object[] parameters)
		{
			using (SqliteCommand cmd = activeConnection.conn.CreateCommand())
			{
				cmd.CommandText = commandText;
				foreach (Object value in parameters)
					cmd.Parameters.Add(new SqliteParameter { Value = value ?? DBNull.Value });
				using (SqliteDataReader reader = cmd.ExecuteReader())
					return new Recordset(reader);
			}
		}
	}
}
