/*
 * Drives a shown DlgDefault against the shared test database and Switch.ini, calling its private
 * handlers by reflection. Each test clears the tables the dialog reads and seeds one fixed set of
 * code-table and company rows. It then deletes Switch.ini, so every switch takes its default, and
 * opens the dialog. Saved defaults and switches are checked by closing and reopening the dialog,
 * because both are read when it opens. Dispose deletes Switch.ini again and closes the dialog
 * unless a handler already disposed it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace module77.tests
{
	[Collection("db")]
	public class DlgDefaultTests : IDisposable
	{
		private DlgDefault dlg;

		public DlgDefaultTests()
		{
			// Stored defaults and rows from earlier tests would otherwise carry over, since every
			// test class shares one CiqS.db.
			foreach (String table in new[] { "CiqS_In_Waste_DefaultInfo", "CiqS_T_Ent_Info", "Oris_Switch", "CiqS_C_Trade_Mode", "CiqS_C_Imp_Decl_Type", "CiqS_C_Usage", "CiqS_C_Ent_Eco_Type", "CiqS_C_Transport_Mode_Dev", "CiqS_T_Org_Info", "CiqS_C_Dom_Region" })
				Db.Exec("Delete from " + table);
			// '11' goes in first so the opening test can see the combo ordered by code rather than
			// by insert order.
			Db.Exec("Insert into CiqS_C_Trade_Mode values ('11','补偿贸易'),('10','一般贸易')");
			Db.Exec("Insert into CiqS_C_Imp_Decl_Type values ('1','入境货物')");
			Db.Exec("Insert into CiqS_C_Usage values ('1','种用')");
			Db.Exec("Insert into CiqS_C_Ent_Eco_Type values ('1','国有企业')");
			// These tables carry a third, English-name column, which the combo lookups match as
			// well ("Ship", "Shanghai").
			Db.Exec("Insert into CiqS_C_Transport_Mode_Dev values ('2','江海运输','Ship')");
			Db.Exec("Insert into CiqS_T_Org_Info values ('310000','上海局','Shanghai CIQ')");
			Db.Exec("Insert into CiqS_C_Dom_Region values ('310100','上海市','Shanghai')");
			// Two companies keyed by registration number. The last column is '1' for one and '0'
			// for the other, and with restAllowedRegNos on only the '1' company is filled in.
			Db.Exec("Insert into CiqS_T_Ent_Info values ('3100912345','上海某某公司','Shanghai Co','1'),('1200954321','天津某某公司','Tianjin Co','0')");
			Db.Switches(null);
			dlg = Open();
		}

		public void Dispose()
		{
			Db.Switches(null);
			if (!dlg.IsDisposed)
				dlg.Close();
		}

		/// <summary>
		/// Show rather than ShowDialog keeps the test thread free to call handlers and read focus;
		/// ShowDialog would block until the dialog closed.
		/// </summary>
		private static DlgDefault Open()
		{
			DlgDefault d = new DlgDefault();
			d.Show();
			return d;
		}

		private T C<T>(String name)
		{
			return Db.Get<T>(dlg, name);
		}

		/// <summary>
		/// True when the shared Validating handler leaves Cancel false for ctrl's text; the handler
		/// may also rewrite that text.
		/// </summary>
		private bool Validate(Control ctrl)
		{
			CancelEventArgs e = new CancelEventArgs();
			Db.Call(dlg, "Validating", ctrl, e);
			return !e.Cancel;
		}

		/// <summary>
		/// A carriage return sent to the shared KeyPress handler stands for pressing Enter in that
		/// control.
		/// </summary>
		private void Enter(String name)
		{
			Db.Call(dlg, "KeyPress", C<Control>(name), Db.Key('\r'));
		}

		[Fact]
		public void OpensWithCodeTablesStoredDefaultsAndSwitches()
		{
			Assert.Equal(new Object[] { "10|一般贸易", "11|补偿贸易" }, C<ComboBox>("cbxTradeType").Items.Cast<Object>().ToArray());
			Assert.Equal("1|入境货物", C<ComboBox>("cbxDeclType").Items[0]);
			Assert.Equal("1|种用", C<ComboBox>("cbxPurpose").Items[0]);
			Assert.Equal("1|国有企业", C<ComboBox>("cbxCorpType").Items[0]);
			Assert.Equal("2|江海运输", C<ComboBox>("cbxConvTool").Items[0]);
			// With no Switch.ini both name boxes are editable, so these two switches default to
			// on.
			Assert.True(C<TextBox>("txtCorpCnName").Enabled);
			Assert.True(C<TextBox>("txtConsigneeCnName").Enabled);

			// Defaults are stored as name/value rows. Names with no row, such as the link man,
			// come back empty, yet the use-default box still opens checked.
			Db.Exec("Insert into CiqS_In_Waste_DefaultInfo values ('ConsigneeCnName','甲公司'),('TradeType','11|补偿贸易'),('AutoInvNo','0'),('IsNewFrm','1')");
			// Setting both switches to "0" under [MODULE77] locks the two name boxes once the
			// dialog reopens.
			Db.Switches("[MODULE77]\nAllowModifyDeclName=0\nAllowModifyConsignee=0\n");
			dlg.Close();
			dlg = Open();
			Assert.Equal("甲公司", C<TextBox>("txtConsigneeCnName").Text);
			Assert.Equal("11|补偿贸易", C<ComboBox>("cbxTradeType").SelectedItem);
			Assert.False(C<CheckBox>("chkAutoInvNo").Checked);
			Assert.True(C<CheckBox>("chkNewFrm").Checked);
			Assert.True(C<CheckBox>("chkUseDefault").Checked);
			Assert.Equal("", C<TextBox>("txtLinkMan").Text);
			Assert.False(C<TextBox>("txtCorpCnName").Enabled);
			Assert.False(C<TextBox>("txtConsigneeCnName").Enabled);
		}

		[Fact]
		public void OkSavesAndCancelDoesNot()
		{
			// With no stored row GetNewFrm starts false. OK stores every field and closes the
			// dialog; Cancel closes it without storing, so reopening still shows what OK saved.
			Assert.False(dlg.GetNewFrm());
			C<TextBox>("txtLinkMan").Text = "王五";
			C<ComboBox>("cbxDeclOrg").Text = "310000|上海局";
			C<CheckBox>("chkNewFrm").Checked = true;
			C<CheckBox>("chkUseDefault").Checked = false;
			Db.Call(dlg, "btnOk_Click", null, EventArgs.Empty);
			Assert.True(dlg.IsDisposed);

			dlg = Open();
			Assert.Equal("王五", C<TextBox>("txtLinkMan").Text);
			Assert.Equal("310000|上海局", C<ComboBox>("cbxDeclOrg").Text);
			Assert.True(C<CheckBox>("chkNewFrm").Checked);
			Assert.False(C<CheckBox>("chkUseDefault").Checked);
			Assert.True(dlg.GetNewFrm());

			C<TextBox>("txtLinkMan").Text = "赵六";
			C<CheckBox>("chkNewFrm").Checked = false;
			Db.Call(dlg, "btnCancel_Click", null, EventArgs.Empty);
			dlg = Open();
			Assert.Equal("王五", C<TextBox>("txtLinkMan").Text);
			Assert.True(dlg.GetNewFrm());
		}

		[Fact]
		public void ComboTextIsCheckedAgainstItsCodeTable()
		{
			ComboBox trade = C<ComboBox>("cbxTradeType");
			trade.Text = "10|一般贸易";
			Assert.True(Validate(trade));
			// A code alone or a name alone is looked up and rewritten to the full "code|name"
			// entry. An unknown code such as "99" is refused, while empty text passes.
			trade.Text = "11";
			Assert.True(Validate(trade));
			Assert.Equal("11|补偿贸易", trade.Text);
			trade.Text = "一般贸易";
			Assert.True(Validate(trade));
			Assert.Equal("10|一般贸易", trade.Text);
			trade.Text = "99";
			Assert.False(Validate(trade));
			trade.Text = "";
			Assert.True(Validate(trade));

			ComboBox tool = C<ComboBox>("cbxConvTool");
			tool.Text = "Ship";
			Assert.True(Validate(tool));
			Assert.Equal("2|江海运输", tool.Text);
			ComboBox place = C<ComboBox>("cbxArrivePlace");
			place.Text = "Shanghai";
			Assert.True(Validate(place));
			Assert.Equal("310100|上海市", place.Text);
			ComboBox org = C<ComboBox>("cbxPurposeOrg");
			org.Text = "上海局";
			Assert.True(Validate(org));
			Assert.Equal("310000|上海局", org.Text);
		}

		[Fact]
		public void TextIsTrimmedAndCutToMaxLengthBytes()
		{
			// Chinese characters count as two bytes each. "AB中文字" is 2 + 3 × 2 = 8 bytes and
			// passes after trimming. One more character makes 10 bytes and is cut back to the same
			// 8, so this box holds 8 or 9 bytes.
			TextBox man = C<TextBox>("txtLinkMan");
			man.Text = "  AB中文字 ";
			Assert.True(Validate(man));
			Assert.Equal("AB中文字", man.Text);
			man.Text = "AB中文字句";
			Validate(man);
			Assert.Equal("AB中文字", man.Text);

			TextBox place = C<TextBox>("txtGoodsPlace");
			// Forty such characters are 80 bytes and stay whole once the spaces are trimmed.
			place.Text = " " + new String('仓', 40) + " ";
			Validate(place);
			Assert.Equal(new String('仓', 40), place.Text);
		}

		[Fact]
		public void EnterInRegNoLooksUpTheCompany()
		{
			TextBox regNo = C<TextBox>("txtRegNo");
			TextBox name = C<TextBox>("txtCorpCnName");
			name.Text = "旧名称";
			// An unknown number leaves the name as it was. A known number, even with a leading
			// space, is trimmed, fills the Chinese name and moves focus to txtDeclManNo.
			regNo.Text = "0000000000";
			Enter("txtRegNo");
			Assert.Equal("旧名称", name.Text);

			regNo.Text = " 3100912345";
			Enter("txtRegNo");
			Assert.Equal("3100912345", regNo.Text);
			Assert.Equal("上海某某公司", name.Text);
			Assert.True(C<TextBox>("txtDeclManNo").Focused);

			// With restAllowedRegNos on, the '0' company is not filled in, while the '1' company
			// still is, even into an empty name.
			Db.Switches("[MODULE77]\nrestAllowedRegNos=1\n");
			regNo.Text = "1200954321";
			Enter("txtRegNo");
			Assert.Equal("上海某某公司", name.Text);
			regNo.Text = "3100912345";
			name.Text = "";
			Enter("txtRegNo");
			Assert.Equal("上海某某公司", name.Text);
		}

		[Fact]
		public void RuleBoxShowsItsHint()
		{
			// CheckInfo shows the hint of whichever rule box is passed as sender.
			Db.Call(dlg, "CheckInfo", C<CheckBox>("chkNewFrm"), EventArgs.Empty);
			Assert.Equal("录入报检单时使用新的录入界面。", C<Label>("lbInfo").Text);
			Db.Call(dlg, "CheckInfo", C<CheckBox>("cbxIdMust"), EventArgs.Empty);
			Assert.Equal("保存报检单时报检员编码必须填写。", C<Label>("lbInfo").Text);
		}

		[Fact]
		public void EnterMovesFocusInItsFixedOrder()
		{
			// A disabled txtCorpCnName is skipped, and Enter in chkUseDefault wraps back to
			// txtConsigneeCnName.
			Enter("txtConsigneeCnName");
			Assert.True(C<TextBox>("txtConsigneeEnName").Focused);
			Enter("cbxDeclOrg");
			Assert.True(C<ComboBox>("cbxPurposeOrg").Focused);
			Enter("cbxPurposeOrg");
			Assert.True(C<TextBox>("txtCorpCnName").Focused);
			C<TextBox>("txtCorpCnName").Enabled = false;
			Enter("cbxPurposeOrg");
			Assert.True(C<TextBox>("txtCorpEnName").Focused);
			Enter("txtLinkTel");
			Assert.True(C<CheckBox>("chkAutoInvNo").Focused);
			Enter("chkUseDefault");
			Assert.True(C<TextBox>("txtConsigneeCnName").Focused);
		}

		[Fact]
		public void SwitchFromDbAndRegNoWithoutLicence()
		{
			// A switch with no Oris_Switch row reads "1". Once a row exists its value is returned,
			// and a name holding a quote still finds its row.
			Assert.Equal("1", dlg.getSwitchFromDB("O'Switch"));
			Db.Exec("Insert into Oris_Switch values ('O''Switch','0')");
			Assert.Equal("0", dlg.getSwitchFromDB("O'Switch"));

			C<TextBox>("txtRegNo").Text = "3100912345";
			// With no licence held, initRst empties txtRegNo and makes it read-only, whatever the
			// box held before.
			dlg.initRst();
			Assert.True(C<TextBox>("txtRegNo").ReadOnly);
			Assert.Equal("", C<TextBox>("txtRegNo").Text);
		}
	}
}
