/*
 * Exercises DlgOutQuery over three CiqS_In_Waste_Decl rows. It covers the opening filters, fuzzy
 * and exact queries, the masked date boxes, header sorting, handing back chosen numbers in single
 * and multi mode, reset and Enter focus order. Each test clears the table, inserts the rows
 * through bound parameters, which lets one row carry a null and a quote, and opens a single-choice
 * dialog modelessly. Handlers are called by reflection, and Dispose closes the dialog unless a
 * handler already disposed it. Each list row holds an empty icon column, the number, a status
 * text, the time and the apply number.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace module77.tests
{
	[Collection("db")]
	public class DlgOutQueryTests : IDisposable
	{
		private DlgOutQuery dlg;

		public DlgOutQueryTests()
		{
			Db.Exec("Delete from CiqS_In_Waste_Decl");
			// Values run: number, status code, time, apply number, consignee code, consignee name.
			// The insert order matches neither number order nor time order, so any re-sorting
			// shows.
			Db.Exec("Insert into CiqS_In_Waste_Decl values (?,?,?,?,?,?)", "A1002", 2, "2026-03-10 09:00:00", "3100002", "C02", "天津乙公司");
			Db.Exec("Insert into CiqS_In_Waste_Decl values (?,?,?,?,?,?)", "B2001", 3, "2026-04-20 15:00:00", null, "C03", "O'Brien 贸易");
			Db.Exec("Insert into CiqS_In_Waste_Decl values (?,?,?,?,?,?)", "A1001", 0, "2026-03-01 10:00:00", "3100001", "C01", "上海甲公司");
			dlg = Open(false);
		}

		public void Dispose()
		{
			if (!dlg.IsDisposed)
				dlg.Close();
		}

		private static DlgOutQuery Open(bool multi)
		{
			// multi is true for the mode in which several rows can be chosen at once.
			DlgOutQuery d = new DlgOutQuery(multi);
			d.Show();
			return d;
		}

		private T C<T>(String name)
		{
			return Db.Get<T>(dlg, name);
		}

		/// <summary>
		/// The text of one column for every row, in list order.
		/// </summary>
		private String[] Column(int col)
		{
			return C<ListView>("lvResult").Items.Cast<ListViewItem>().Select(i => i.SubItems[col].Text).ToArray();
		}

		private void Query()
		{
			Db.Call(dlg, "btnQuery_Click", null, EventArgs.Empty);
		}

		/// <summary>
		/// The end box opens, and resets, to this value in yyyy-MM-dd form.
		/// </summary>
		private static String Tomorrow()
		{
			return DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
		}

		[Fact]
		public void OpensOnAllDeclarationsFromZeroToTomorrow()
		{
			// Index 4 is the all-declarations choice, and the start box holds the all-zero mask.
			Assert.Equal(4, C<ComboBox>("comboBox1").SelectedIndex);
			Assert.Equal("所有单证", C<ComboBox>("comboBox1").Text);
			Assert.Equal("0000-00-00", C<TextBox>("txtDateStart").Text);
			Assert.Equal(Tomorrow(), C<TextBox>("txtDateEnd").Text);
			Assert.True(C<CheckBox>("chkBlurredQuery").Checked);
			Assert.Equal(4, C<ImageList>("imageStatus").Images.Count);
			Assert.Empty(C<ListView>("lvResult").Items);
		}

		[Fact]
		public void FuzzyQueryMatchesPartsOfEachField()
		{
			// Empty fuzzy filters return every row in insert order. Status 2 gives image 2 and its
			// text, statuses 3 and 0 give their own texts, and the null apply number shows as "".
			Query();
			Assert.Equal(new[] { "A1002", "B2001", "A1001" }, Column(1));
			ListViewItem item = C<ListView>("lvResult").Items[0];
			Assert.Equal(2, item.ImageIndex);
			Assert.Equal(new[] { "", "A1002", "无回执单证", "2026-03-10 09:00:00", "3100002" }, item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray());
			Assert.Equal(new[] { "3100002", "", "3100001" }, Column(4));
			Assert.Equal(new[] { "无回执单证", "有回执单证", "未选择单证" }, Column(2));

			// Fuzzy matching works by substring: "100" is in A1002 and A1001 but not in B2001, and
			// "0001" is only in apply number 3100001.
			C<TextBox>("txtNumber").Text = "100";
			Query();
			Assert.Equal(new[] { "A1002", "A1001" }, Column(1));

			C<TextBox>("txtNumber").Text = "";
			C<TextBox>("txtInAplNo").Text = "0001";
			Query();
			Assert.Equal(new[] { "A1001" }, Column(1));

			C<TextBox>("txtInAplNo").Text = "";
			// Filters combine: code "03" and a name holding a quote together leave only B2001.
			C<TextBox>("txtConsigneeCode").Text = "03";
			C<TextBox>("txtConsigneeCname").Text = "O'Brien";
			Query();
			Assert.Equal(new[] { "B2001" }, Column(1));

			C<TextBox>("txtConsigneeCode").Text = "";
			C<TextBox>("txtConsigneeCname").Text = "公司";
			// Of the two rows whose names hold this part, choice 0 keeps only A1001, the status-0
			// row.
			C<ComboBox>("comboBox1").SelectedIndex = 0;
			Query();
			Assert.Equal(new[] { "A1001" }, Column(1));

			C<TextBox>("txtConsigneeCname").Text = "";
			C<ComboBox>("comboBox1").SelectedIndex = 4;
			// The range keeps only rows whose time falls between the two boxes, here A1002.
			C<TextBox>("txtDateStart").Text = "2026-03-05";
			C<TextBox>("txtDateEnd").Text = "2026-04-01";
			Query();
			Assert.Equal(new[] { "A1002" }, Column(1));

			// A malformed date shows its message and leaves the list as it was.
			C<TextBox>("txtDateEnd").Text = "2026-13-00";
			Assert.Equal("提示信息", Db.CloseMessageBox(Query));
			Assert.Equal(new[] { "A1002" }, Column(1));
			// Focus returns to the malformed box.
			Assert.True(C<TextBox>("txtDateEnd").Focused);
		}

		[Fact]
		public void ExactQueryMatchesWholeValues()
		{
			// Exact matching compares whole values, so "A100" finds nothing while the full number
			// finds its row.
			C<CheckBox>("chkBlurredQuery").Checked = false;
			C<TextBox>("txtNumber").Text = "A100";
			Query();
			Assert.Empty(Column(1));

			C<TextBox>("txtNumber").Text = "A1001";
			Query();
			Assert.Equal(new[] { "A1001" }, Column(1));

			C<TextBox>("txtNumber").Text = "";
			C<TextBox>("txtConsigneeCname").Text = "O'Brien 贸易";
			// Choice 3 keeps B2001, whose status is 3; the full name, quote included, matches.
			C<ComboBox>("comboBox1").SelectedIndex = 3;
			Query();
			Assert.Equal(new[] { "B2001" }, Column(1));

			C<TextBox>("txtConsigneeCname").Text = "";
			// A partial code that fuzzy matching would accept finds nothing here.
			C<TextBox>("txtConsigneeCode").Text = "C0";
			Query();
			Assert.Empty(Column(1));
		}

		[Fact]
		public void DateBoxKeepsItsMask()
		{
			// Keys go through KeyPressDate one at a time, and a digit that cannot fit its place is
			// dropped. Here that is the year's leading 1, then 2 as month tens, 0 after month tens
			// 0, 4 as day tens and 2 after day tens 3. So "2003" gives month 03, "4321" gives day
			// 31, and the caret skips each dash.
			TextBox box = C<TextBox>("txtDateStart");
			Action<String> press = keys =>
			{
				foreach (char c in keys)
					Db.Call(dlg, "KeyPressDate", box, Db.Key(c));
			};
			box.SelectionStart = 0;
			press("1");
			Assert.Equal("0000-00-00", box.Text);
			press("2026");
			Assert.Equal(5, box.SelectionStart);
			press("2003");
			Assert.Equal("2026-03-00", box.Text);
			press("4321");
			Assert.Equal("2026-03-31", box.Text);
			Assert.Equal(10, box.SelectionStart);

			// Backspace zeroes the digit before the caret and steps back over a dash; from 5 it
			// clears the year's last digit and lands at 3.
			press("\b");
			Assert.Equal("2026-03-30", box.Text);
			box.SelectionStart = 5;
			press("\b");
			Assert.Equal("2020-03-30", box.Text);
			Assert.Equal(3, box.SelectionStart);

			// Backspace over the whole text restores the box's opening value: zeros for the start
			// box, tomorrow for the end box.
			box.SelectAll();
			press("\b");
			Assert.Equal("0000-00-00", box.Text);
			box = C<TextBox>("txtDateEnd");
			box.Text = "2026-01-01";
			box.SelectAll();
			press("\b");
			Assert.Equal(Tomorrow(), box.Text);

			// KeyDownDel marks the Delete key handled.
			KeyEventArgs del = new KeyEventArgs(Keys.Delete);
			Db.Call(dlg, "KeyDownDel", box, del);
			Assert.True(del.Handled);
		}

		[Fact]
		public void HeaderClickSortsAndSecondClickReverses()
		{
			Query();
			// The first column is empty in every row, so clicking it keeps the order. The time
			// column sorts ascending, and a second click on the same column reverses it.
			Db.Call(dlg, "lvResult_ColumnClik", null, new ColumnClickEventArgs(0));
			Assert.Equal(new[] { "A1002", "B2001", "A1001" }, Column(1));
			Db.Call(dlg, "lvResult_ColumnClik", null, new ColumnClickEventArgs(3));
			Assert.Equal(new[] { "A1001", "A1002", "B2001" }, Column(1));
			Db.Call(dlg, "lvResult_ColumnClik", null, new ColumnClickEventArgs(3));
			Assert.Equal(new[] { "B2001", "A1002", "A1001" }, Column(1));
		}

		[Fact]
		public void ChosenNumbersAreHandedBack()
		{
			Query();
			C<ListView>("lvResult").Items[1].Selected = true;
			// In single mode a double click hands back the selected row's number and closes the
			// dialog.
			Db.Call(dlg, "lvResult_DoubleClick", null, EventArgs.Empty);
			Assert.Equal("B2001", dlg.strInvNo);
			Assert.True(dlg.IsDisposed);

			// Several rows: the non-empty numbers joined by commas, even when the first is empty.
			Db.Exec("Insert into CiqS_In_Waste_Decl values (?,?,?,?,?,?)", "", 1, "2026-05-01 08:00:00", "", "", "");
			dlg = Open(true);
			Query();
			// Sorting by number puts the empty-number row first, so the rows chosen below are that
			// row and A1002.
			Db.Call(dlg, "lvResult_ColumnClik", null, new ColumnClickEventArgs(1));
			dlg.strInvNo = "X9";
			ListView lv = C<ListView>("lvResult");
			lv.Items[0].Selected = true;
			lv.Items[2].Selected = true;
			Db.Call(dlg, "lvResult_DoubleClick", null, EventArgs.Empty);
			// In multi mode a double click does not close the dialog.
			Assert.False(dlg.IsDisposed);
			Db.Call(dlg, "btnSure_Click", null, EventArgs.Empty);
			// The preset X9 is replaced, not added to.
			Assert.Equal("A1002", dlg.strInvNo);

			dlg = Open(true);
			Query();
			lv = C<ListView>("lvResult");
			// OK with no row chosen shows a box and keeps the dialog open.
			Assert.Equal("提示信息", Db.CloseMessageBox(() => Db.Call(dlg, "btnSure_Click", null, EventArgs.Empty)));
			Assert.False(dlg.IsDisposed);
			lv.Items[0].Selected = true;
			lv.Items[2].Selected = true;
			Db.Call(dlg, "btnSure_Click", null, EventArgs.Empty);
			// Unsorted, rows 0 and 2 are A1002 and A1001, joined in list order.
			Assert.Equal("A1002,A1001", dlg.strInvNo);
			Assert.True(dlg.IsDisposed);

			dlg = Open(false);
			Query();
			C<ListView>("lvResult").Items[0].Selected = true;
			// In single mode OK hands back the selected number as well.
			Db.Call(dlg, "btnSure_Click", null, EventArgs.Empty);
			Assert.Equal("A1002", dlg.strInvNo);

			dlg = Open(false);
			dlg.strInvNo = "A1001";
			// Cancel clears any number set before and closes the dialog.
			Db.Call(dlg, "btnCancle_Click", null, EventArgs.Empty);
			Assert.Equal("", dlg.strInvNo);
			Assert.True(dlg.IsDisposed);
		}

		[Fact]
		public void ResetRestoresOpeningValues()
		{
			C<TextBox>("txtNumber").Text = "A";
			C<TextBox>("txtInAplNo").Text = "31";
			C<TextBox>("txtConsigneeCode").Text = "C";
			C<TextBox>("txtConsigneeCname").Text = "公司";
			C<TextBox>("txtDateStart").Text = "2026-01-01";
			C<TextBox>("txtDateEnd").Text = "2026-12-31";
			C<ComboBox>("comboBox1").SelectedIndex = 1;
			C<CheckBox>("chkBlurredQuery").Checked = false;
			// Reset puts every filter back to its opening value; after a query it also empties the
			// list.
			Db.Call(dlg, "btnReset_Click", null, EventArgs.Empty);
			Assert.Equal(new[] { "", "", "", "" }, new[] { "txtNumber", "txtInAplNo", "txtConsigneeCode", "txtConsigneeCname" }.Select(n => C<TextBox>(n).Text).ToArray());
			Assert.Equal("0000-00-00", C<TextBox>("txtDateStart").Text);
			Assert.Equal(Tomorrow(), C<TextBox>("txtDateEnd").Text);
			Assert.Equal(4, C<ComboBox>("comboBox1").SelectedIndex);
			Assert.True(C<CheckBox>("chkBlurredQuery").Checked);
			Query();
			Db.Call(dlg, "btnReset_Click", null, EventArgs.Empty);
			Assert.Empty(C<ListView>("lvResult").Items);
		}

		[Fact]
		public void EnterMovesThroughTheFilterFields()
		{
			// Enter moves through the filters in this order to the query button. The two date
			// boxes take keys through KeyPressDate and the others through KeyPress.
			String[] order = { "txtNumber", "txtInAplNo", "txtConsigneeCode", "txtConsigneeCname", "txtDateStart", "txtDateEnd", "comboBox1", "btnQuery" };
			for (int i = 0; i < order.Length - 1; i++)
			{
				Control from = C<Control>(order[i]);
				Db.Call(dlg, from is TextBox && order[i].StartsWith("txtDate") ? "KeyPressDate" : "KeyPress", from, Db.Key('\r'));
				Assert.True(C<Control>(order[i + 1]).Focused, order[i + 1]);
			}
		}
	}
}
