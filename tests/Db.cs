using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using com.ms.wfc.data;
using module0;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace module77.tests
{
	// Every test class shares the database of the test output folder; it is made anew from the
	// schema for each run.
	[CollectionDefinition("db")]
	public class DbCollection : ICollectionFixture<DbFixture> { }

	public class DbFixture
	{
		public DbFixture()
		{
			File.Delete(Path.Combine(GlobalParam.getCurrentDir(), "CiqS.db"));
		}
	}

	public static class Db
	{
		public static Recordset Exec(String sql, params Object[] values)
		{
			Command stmt = new Command();
			stmt.setActiveConnection(ClsDataBaseCheck.getConn());
			stmt.setCommandText(sql);
			return stmt.execute(values);
		}

		public static void Switches(String ini)
		{
			String path = Path.Combine(GlobalParam.getCurrentDir(), "Switch.ini");
			if (ini == null)
				File.Delete(path);
			else
				File.WriteAllText(path, ini);
		}

		public static Object Call(Object obj, String name, params Object[] args)
		{
			try
			{
				return obj.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(obj, args);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public static T Get<T>(Object obj, String name)
		{
			return (T)obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(obj);
		}

		public static KeyPressEventArgs Key(char c)
		{
			return new KeyPressEventArgs(c);
		}

		// Runs action and closes the message box that it shows; gives the box's caption, or null
		// when none was shown.
		public static String CloseMessageBox(Action action)
		{
			String caption = null;
			Timer timer = new Timer();
			timer.Interval = 200;
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
					if (form.Modal)
					{
						caption = form.Text;
						form.Close();
						timer.Stop();
						return;
					}
			};
			timer.Start();
			action();
			timer.Stop();
			timer.Dispose();
			return caption;
		}
	}
}
