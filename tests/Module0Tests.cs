/*
 * Checks the switch lookup against ini text written by Db.Switches, then checks that the test
 * database holds exactly the listed tables and that each table under the dialog's tree shows as
 * many columns as its names array.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using module0;
using com.ms.wfc.data;
using Xunit;

namespace module77.tests
{
	[Collection("db")]
	public class Module0Tests
	{
		[Fact]
		public void SwitchIniGivesTheDefaultWhenFileOrKeyIsMissing()
		{
			Db.Switches(null);
			// With no switch file, the default passed in is returned either way.
			Assert.True(GlobalFunc.getSwitchState("MODULE77", "AllowModifyDeclName", true));
			Assert.False(GlobalFunc.getSwitchState("MODULE77", "AllowModifyDeclName", false));
			try
			{
				// The section is written as "module77" but looked up as "MODULE77", and "On = 1"
				// has spaces, so both must still be matched.
				Db.Switches("[OTHER]\nOn=0\n[module77]\nOn = 1\nOff=0\n");
				Assert.True(GlobalFunc.getSwitchState("MODULE77", "On", false));
				Assert.False(GlobalFunc.getSwitchState("MODULE77", "Off", true));
				Assert.True(GlobalFunc.getSwitchState("MODULE77", "Missing", true));
				Assert.False(GlobalFunc.getSwitchState("OTHER", "Missing", false));
			}
			finally
			{
				// Resetting in finally leaves no switch file for other tests in the collection.
				Db.Switches(null);
			}
		}

		[Fact]
		public void NewDatabaseGetsEveryTable()
		{
			List<String> tables = new List<String>();
			Recordset rtst = Db.Exec("Select name from sqlite_master where type = 'table' order by name");
			// Walks the recordset until EOF, reading the first field of each row.
			for (; !rtst.getEOF(); rtst.moveNext())
				tables.Add(rtst.getField(0).getString());
			Assert.Equal(new[] {
				"CiqS_C_Container_Scale", "CiqS_C_Country_Region", "CiqS_C_Dom_Region", "CiqS_C_Ent_Eco_Type",
				"CiqS_C_For_Port", "CiqS_C_Imp_Decl_Type", "CiqS_C_Imp_Note", "CiqS_C_Measure_Unit",
				"CiqS_C_Money_Kind", "CiqS_C_Trade_Mode", "CiqS_C_Transport_Mode_Dev", "CiqS_C_Usage",
				"CiqS_In_Waste_Decl", "CiqS_In_Waste_DefaultInfo", "CiqS_T_Domestic_Port", "CiqS_T_Ent_Info",
				"CiqS_T_HS_CODE", "CiqS_T_Org_Info", "CiqS_T_Pack_Type", "Oris_Switch" }, tables);

			// Every code table of the tree has the columns that DlgStdCode selects.
			DlgStdCode dlg = new DlgStdCode();
			dlg.Show();
			TreeView tree = Db.Get<TreeView>(dlg, "treeCode");
			foreach (TreeNode node in tree.Nodes[0].Nodes)
			{
				// Selecting each child node loads its table before the column count is compared.
				tree.SelectedNode = node;
				Assert.Equal(dlg.names.Length, Db.Get<ListView>(dlg, "tblCodeShow").Columns.Count);
			}
			dlg.Close();
		}
	}
}
