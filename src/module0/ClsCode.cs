using System;
using System.Windows.Forms;
using com.ms.wfc.data;

namespace module0
{
	/// <summary>
	/// The code-table combo boxes: each entry reads "code|name".
	/// </summary>
	public class ClsCode
	{
		/// <summary>
		/// Fills cbx with the entries of the code table of kind nKind, ordered by code.
		/// </summary>
		public static void initComboBox(ComboBox cbx, int nKind)
		{
			String strTable;
			switch (nKind)
			{
				case 0x05:
					strTable = "CiqS_C_Ent_Eco_Type";
					break;
				case 0x06:
					strTable = "CiqS_C_Imp_Decl_Type";
					break;
				case 0x07:
					strTable = "CiqS_C_Trade_Mode";
					break;
				case 0x08:
					strTable = "CiqS_C_Usage";
					break;
				case 0x09:
					strTable = "CiqS_C_Transport_Mode_Dev";
					break;
				default:
					return;
			}

			cbx.Items.Clear();
			Command stmt = new Command();
			stmt.setActiveConnection(ClsDataBaseCheck.getConn());
			stmt.setCommandText("Select X_code,X_Name from " + strTable + " order by X_code");
			Recordset rtst = stmt.execute();
			while (!rtst.getEOF())
			{
				cbx.Items.Add(GlobalFunc.getCorrectValue(rtst.getField(0).getString()) + "|" + GlobalFunc.getCorrectValue(rtst.getField(1).getString()));
				rtst.moveNext();
			}
			rtst.close();
		}

		/// <summary>
		/// Looks the combo's text up in strTable as a code, a name or, where strEnName is given, an
		/// English name; strWhere and strOrder are appended as given. A match puts that row's
		/// "code|name" into the combo and gives 1; no match gives 0.
		/// </summary>
		public static int setExCombox(ComboBox cbx, String strCode, String strName, String strEnName, String strTable, String strOrder, String strWhere)
		{
			String strText = cbx.Text.Trim();
			String strSQL = "Select " + strCode + "," + strName + " from " + strTable + " where (" + strCode + " = ? or " + strName + " = ?";
			Object[] parameters = new Object[] { strText, strText };
			if (strEnName != null)
			{
				strSQL += " or " + strEnName + " = ?";
				parameters = new Object[] { strText, strText, strText };
			}
			strSQL += ") " + strWhere + " " + strOrder;

			Command stmt = new Command();
			stmt.setActiveConnection(ClsDataBaseCheck.getConn());
			stmt.setCommandText(strSQL);
			Recordset rtst = stmt.execute(parameters);
			int ret = 0;
			if (!rtst.getEOF())
			{
				cbx.Text = GlobalFunc.getCorrectValue(rtst.getField(0).getString()) + "|" + GlobalFunc.getCorrectValue(rtst.getField(1).getString());
				ret = 1;
			}
			rtst.close();
			return ret;
		}

		public static int setCombox(ComboBox cbx, String strCode, String strName, String strEnName, String strTable, String strOrder, String strWhere)
		{
			return setExCombox(cbx, strCode, strName, strEnName, strTable, strOrder, strWhere);
		}
	}
}
