using System;
using System.Collections;
using System.Windows.Forms;
using com.ms.win32;
using java.lang;

namespace module0
{
	/// <summary>
	/// Helpers that the modules share.
	/// </summary>
	public class GlobalFunc
	{
		/// <summary>
		/// The text with each ' doubled, to sit inside a quoted SQL literal.
		/// </summary>
		public static String getSqlString(String str)
		{
			return str.Replace("'", "''");
		}

		/// <summary>
		/// "" for null, else the text.
		/// </summary>
		public static String getCorrectValue(String str)
		{
			if (str == null)
				return "";
			return str;
		}

		/// <summary>
		/// A switch from Switch.ini in the program's folder: section strModule, key strName, "1" on,
		/// "0" off. A missing file or key gives bDefault.
		/// </summary>
		public static bool getSwitchState(String strModule, String strName, bool bDefault)
		{
			StringBuffer strValue = new StringBuffer(16);
			Kernel32.GetPrivateProfileString(strModule, strName, "", strValue, 16, GlobalParam.getCurrentDir() + "\\Switch.ini");
			if (strValue.ToString().Equals("1"))
				return true;
			if (strValue.ToString().Equals("0"))
				return false;
			return bDefault;
		}

		/// <summary>
		/// Part 0 (the code) or 1 (the name) of a combo entry "code|name"; "" when the text has no '|'.
		/// </summary>
		public static String getCodeOrName(String strText, int nPart)
		{
			int nPos = strText.IndexOf('|');
			if (nPos < 0)
				return "";
			if (nPart == 0)
				return strText.Substring(0, nPos);
			return strText.Substring(nPos + 1);
		}

		/// <summary>
		/// Sorts the rows low to high (high -1: the last row) of lv by the text of column nCol,
		/// ascending when bAscending, else descending.
		/// </summary>
		public static void SortTextItems(ListView lv, int nCol, bool bAscending, int low, int high)
		{
			if (high == -1)
				high = lv.Items.Count - 1;
			if (low < 0 || low >= high)
				return;

			ArrayList items = new ArrayList();
			for (int i = low; i <= high; i++)
				items.Add(lv.Items[i]);
			items.Sort(new ItemComparer(nCol, bAscending));

			lv.BeginUpdate();
			for (int i = high; i >= low; i--)
				lv.Items.RemoveAt(i);
			for (int i = 0; i < items.Count; i++)
				lv.Items.Insert(low + i, (ListViewItem)items[i]);
			lv.EndUpdate();
		}

		private class ItemComparer : IComparer
		{
			private int nCol;
			private bool bAscending;

			public ItemComparer(int nCol, bool bAscending)
			{
				this.nCol = nCol;
				this.bAscending = bAscending;
			}

			public int Compare(Object x, Object y)
			{
				int nResult = String.CompareOrdinal(((ListViewItem)x).SubItems[nCol].Text, ((ListViewItem)y).SubItems[nCol].Text);
				return bAscending ? nResult : -nResult;
			}
		}
	}
}
