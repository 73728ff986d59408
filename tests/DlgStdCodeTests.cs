/*
 * Exercises the standard-code dialog against seeded rows: the constructor clears and refills the
 * country and organization tables, then opens a fresh dialog, and Dispose closes it unless a test
 * already has. Helpers pick tree nodes, read the listed codes and the status label, and run the
 * requery handler after setting the filter column and text. Tests therefore drive the form by
 * calling its handlers through Db.Call rather than by real input, and the "db" collection keeps
 * them from running in parallel with other tests that share the database.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace module77.tests
{
	[Collection("db")]
	public class DlgStdCodeTests : IDisposable
	{
		private DlgStdCode dlg;

		public DlgStdCodeTests()
		{
			Db.Exec("Delete from CiqS_C_Country_Region");
			// The third row doubles its single quotes so both names hold an apostrophe, which the
			// "d'I" filter below depends on.
			Db.Exec("Insert into CiqS_C_Country_Region values ('142','中国','China'),('116','日本','Japan'),('225','科特迪瓦''国','Cote d''Ivoire')");
			Db.Exec("Delete from CiqS_T_Org_Info");
			Db.Exec("Insert into CiqS_T_Org_Info values ('310000','上海局','Shanghai CIQ'),('120000','天津局','Tianjin CIQ')");
			dlg = new DlgStdCode();
			dlg.Show();
		}

		public void Dispose()
		{
			// CloseCloses already disposes the dialog, so closing it again is skipped.
			if (!dlg.IsDisposed)
				dlg.Close();
		}

		private T C<T>(String name)
		{
			return Db.Get<T>(dlg, name);
		}

		private void Choose(String node)
		{
			TreeView tree = C<TreeView>("treeCode");
			// "标准代码" stands for the root node; any other text is looked up among the root's
			// children, and First throws if no child has that text.
			tree.SelectedNode = node == "标准代码" ? tree.Nodes[0] : tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == node);
		}

		private String[] Codes()
		{
			return C<ListView>("tblCodeShow").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
		}

		private String Label()
		{
			return C<Label>("lblShow").Text;
		}

		private void Filter(String caption, String text)
		{
			C<ComboBox>("cbxType").SelectedItem = caption;
			C<TextBox>("txtCondition").Text = text;
			// The requery handler is called with a null sender, after the column and condition are
			// set.
			Db.Call(dlg, "btnRequery_Click", null, EventArgs.Empty);
		}

		[Fact]
		public void ChoosingATableListsItsRows()
		{
			Choose("国家名称");
			ListView table = C<ListView>("tblCodeShow");
			Assert.Equal(new[] { "代码", "中文名称", "英文名称" }, table.Columns.Cast<ColumnHeader>().Select(c => c.Text).ToArray());
			Assert.Equal(new[] { "142", "116", "225" }, Codes());
			Assert.Equal(new[] { "142", "中国", "China" }, table.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray());
			Assert.Equal(new Object[] { "代码", "中文名称", "英文名称" }, C<ComboBox>("cbxType").Items.Cast<Object>().ToArray());
			Assert.Equal("第0项，共3项", Label());

			Choose("报检机构");
			Assert.Equal(new[] { "代码", "机构名称", "英文名称" }, table.Columns.Cast<ColumnHeader>().Select(c => c.Text).ToArray());
			Assert.Equal(new[] { "310000", "120000" }, Codes());
			Assert.Equal("天津局", table.Items[1].SubItems[1].Text);
			Assert.Equal(3, C<ComboBox>("cbxType").Items.Count);
			Assert.Equal("第0项，共2项", Label());
		}

		[Fact]
		public void FilterKeepsMatchingRowsAndTheChoices()
		{
			Choose("国家名称");
			Filter("中文名称", "国");
			// "国" matches 中国 and 科特迪瓦'国 but not 日本, so only 142 and 225 remain.
			Assert.Equal(new[] { "142", "225" }, Codes());
			Assert.Equal("中文名称", C<ComboBox>("cbxType").SelectedItem);
			Assert.Equal("国", C<TextBox>("txtCondition").Text);
			Assert.Equal(3, C<ComboBox>("cbxType").Items.Count);
			Assert.Equal("第0项，共2项", Label());

			C<ComboBox>("cbxType").SelectedItem = "英文名称";
			C<TextBox>("txtCondition").Text = "d'I";
			// Return in the condition box runs the same requery, and "d'I" checks that the
			// apostrophe reaches the query intact.
			Db.Call(dlg, "txtCondition_KeyUp", null, new KeyEventArgs(Keys.Return));
			Assert.Equal(new[] { "225" }, Codes());

			Filter("英文名称", "");
			Assert.Equal(new[] { "225" }, Codes());
			C<ComboBox>("cbxType").SelectedIndex = -1;
			C<TextBox>("txtCondition").Text = "a";
			Db.Call(dlg, "btnRequery_Click", null, EventArgs.Empty);
			// With "a" on English names, 142 and 116 would match, so still seeing only 225 shows
			// that neither an empty condition nor an unset column requeries.
			Assert.Equal(new[] { "225" }, Codes());
		}

		[Fact]
		public void ShowAllListsEveryRowAgain()
		{
			Choose("国家名称");
			Filter("英文名称", "Japan");
			Assert.Equal(new[] { "116" }, Codes());
			Db.Call(dlg, "btnShowAll_Click", null, EventArgs.Empty);
			Assert.Equal(new[] { "142", "116", "225" }, Codes());
			// Show all lists every row again but keeps the column and text that were chosen.
			Assert.Equal("英文名称", C<ComboBox>("cbxType").SelectedItem);
			Assert.Equal("Japan", C<TextBox>("txtCondition").Text);
		}

		[Fact]
		public void RootNodeDisablesTheFilterAndEmptiesTheList()
		{
			Choose("国家名称");
			// Moving to the root after a table disables all four filter controls and clears the
			// list to 0 of 0.
			Choose("标准代码");
			Assert.False(C<ComboBox>("cbxType").Enabled);
			Assert.False(C<TextBox>("txtCondition").Enabled);
			Assert.False(C<Button>("btnRequery").Enabled);
			Assert.False(C<Button>("btnShowAll").Enabled);
			Assert.Empty(Codes());
			Assert.Equal("第0项，共0项", Label());

			Choose("国家名称");
			Assert.True(C<ComboBox>("cbxType").Enabled);
			Assert.True(C<TextBox>("txtCondition").Enabled);
			Assert.True(C<Button>("btnRequery").Enabled);
			Assert.True(C<Button>("btnShowAll").Enabled);
			Assert.Equal(new[] { "142", "116", "225" }, Codes());
		}

		[Fact]
		public void LabelFollowsTheChosenRow()
		{
			Choose("国家名称");
			ListView table = C<ListView>("tblCodeShow");
			table.Items[1].Selected = true;
			Db.Call(dlg, "tblCodeShow_Click", null, EventArgs.Empty);
			// Selecting the second row gives 第2项, so the label counts from 1 and shows 0 before
			// any selection.
			Assert.Equal("第2项，共3项", Label());
			table.Items[2].Selected = true;
			table.Items[1].Selected = false;
			// Selection is flipped by hand before each KeyUp because no real key moves it; the
			// handler only rereads the selected row.
			Db.Call(dlg, "tblCodeShow_KeyUp", null, new KeyEventArgs(Keys.Down));
			Assert.Equal("第3项，共3项", Label());
			table.Items[0].Selected = true;
			table.Items[2].Selected = false;
			Db.Call(dlg, "tblCodeShow_KeyUp", null, new KeyEventArgs(Keys.Up));
			Assert.Equal("第1项，共3项", Label());
		}

		[Fact]
		public void CloseCloses()
		{
			Db.Call(dlg, "btnBack_Click", null, EventArgs.Empty);
			Assert.True(dlg.IsDisposed);
		}
	}
}
