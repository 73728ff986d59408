using System;
using System.IO;
using com.ms.wfc.data;

namespace module0
{
	/// <summary>
	/// The one shared connection to the program's database, CiqS.db in the program's folder.
	/// </summary>
	public class ClsDataBaseCheck
	{
		private static Connection conn = null;

		/// <summary>
		/// Opens the connection on the first call. A missing database file is created from the
		/// schema CiqS.sql beside it.
		/// </summary>
		public static Connection getConn()
		{
			if (conn != null)
				return conn;

			String strDir = GlobalParam.getCurrentDir();
			String strDbFile = Path.Combine(strDir, "CiqS.db");
			bool bNew = !File.Exists(strDbFile);

			conn = new Connection();
			conn.setConnectionString("Data Source=" + strDbFile);
			conn.open();

			if (bNew)
			{
				Command stmt = new Command();
				stmt.setActiveConnection(conn);
				foreach (String strSQL in File.ReadAllText(Path.Combine(strDir, "CiqS.sql")).Split(';'))
				{
					if (strSQL.Trim().Equals(""))
						continue;
					stmt.setCommandText(strSQL);
					stmt.execute();
				}
			}
			return conn;
		}
	}
}
