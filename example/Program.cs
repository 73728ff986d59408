using System;
using System.Windows.Forms;
using module77;

namespace example
{
	/// <summary>
	/// Opens the dialog named by the first argument: query [multi], stdcode or default.
	/// </summary>
	public class Program
	{
		[STAThread]
		public static int Main(String[] args)
		{
			String name = args.Length > 0 ? args[0] : "";
			if (name.Equals("query"))
			{
				DlgOutQuery dlg = new DlgOutQuery(args.Length > 1 && args[1].Equals("multi"));
				dlg.ShowDialog();
				Console.WriteLine(dlg.strInvNo);
			}
			else if (name.Equals("stdcode"))
				new DlgStdCode().ShowDialog();
			else if (name.Equals("default"))
				new DlgDefault().ShowDialog();
			else
			{
				Console.Error.WriteLine("usage: module77example query [multi] | stdcode | default");
				return 2;
			}
			return 0;
		}
	}
}
