/*
 * Shows standard code tables from the database in a dialog: picking a table in the tree loads all
 * of its rows into the list view, and choosing a column caption plus a text condition filters them
 * with a LIKE query. A tree selection runs Refresh, then Clear, getData and getRecordeSetData(1);
 * the query button runs Requery, then requeryClear, getRequeryData and getRecordeSetData(0).
 * getData and getRequeryData map a node caption to a getCiq… method that sets strTableName,
 * vectField and names, and initTable runs the built SELECT through stmt and fills the columns, the
 * rows and the cbxType choices. strOldTreeNodeName records which table is loaded, so the buttons
 * know what to act on, and showNumber keeps lblShow in step with the selection.
 */
using System;
using System.Resources;
using System.ComponentModel;
using com.ms.wfc.data;
namespace module77
{
	/// <summary> Summary description for DlgStdCode.
	/// </summary>
	public partial class DlgStdCode : System.Windows.Forms.Form
	{
		/// <summary>
		/// Sets every string and collection field to empty before the designer code runs, then
		/// creates the single Command that every query in the dialog reuses, bound to the
		/// connection returned by module0.ClsDataBaseCheck.getConn().
		/// </summary>
		public DlgStdCode()
		{
			stmt = null;
			rtst = null;
			names = new System.String[0];
			vectData = new java.util.Vector();
			vectField = new java.util.Vector();
			strTableName = "";
			strOldTreeNodeName = "";
			strType = "";
			strCondi = "";

			InitializeComponent();

			stmt = new Command();
			stmt.setActiveConnection(module0.ClsDataBaseCheck.getConn());
		}
		
		/// <summary> Clean up any resources being used.
		/// </summary>
		protected override void  Dispose(bool disposing)
		{
			// Managed components are disposed only on an explicit Dispose, not when the object is
			// finalized.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary> Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void  InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DlgStdCode));
			this.pnlBottom = new System.Windows.Forms.Panel();
			this.lblShow = new System.Windows.Forms.Label();
			this.btnBack = new System.Windows.Forms.Button();
			this.tblCodeShow = new System.Windows.Forms.ListView();
			this.clhCode = new System.Windows.Forms.ColumnHeader();
			this.clhCnName = new System.Windows.Forms.ColumnHeader();
			this.clhEnName = new System.Windows.Forms.ColumnHeader();
			this.groupBox = new System.Windows.Forms.GroupBox();
			this.btnRequery = new System.Windows.Forms.Button();
			this.btnShowAll = new System.Windows.Forms.Button();
			this.txtCondition = new System.Windows.Forms.TextBox();
			this.cbxType = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.treeCode = new System.Windows.Forms.TreeView();
			this.imageList = new System.Windows.Forms.ImageList(components);
			this.pnlBottom.SuspendLayout();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
			// 
			// pnlBottom
			// 
			this.pnlBottom.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.lblShow,
                                                                                    this.btnBack,
                                                                                    this.tblCodeShow,
                                                                                    this.groupBox,
                                                                                    this.treeCode});
			this.pnlBottom.Location = new System.Drawing.Point(6, 10);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size(576, 360);
			this.pnlBottom.TabIndex = 0;
			// 
			// lblShow
			// 
			this.lblShow.AutoSize = true;
			this.lblShow.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lblShow.ForeColor = System.Drawing.Color.Blue;
			this.lblShow.Location = new System.Drawing.Point(143, 333);
			this.lblShow.Name = "lblShow";
			this.lblShow.Size = new System.Drawing.Size(105, 19);
			this.lblShow.TabIndex = 5;
			this.lblShow.Text = "第0项，共0项";
			// 
			// btnBack
			// 
			this.btnBack.Location = new System.Drawing.Point(493, 331);
			this.btnBack.Name = "btnBack";
			this.btnBack.TabIndex = 4;
			this.btnBack.Text = "关闭(&C)";
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// tblCodeShow
			// 
			this.tblCodeShow.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                          this.clhCode,
                                                                                          this.clhCnName,
                                                                                          this.clhEnName});
			this.tblCodeShow.FullRowSelect = true;
			this.tblCodeShow.GridLines = true;
			this.tblCodeShow.Location = new System.Drawing.Point(144, 77);
			this.tblCodeShow.Name = "tblCodeShow";
			this.tblCodeShow.Size = new System.Drawing.Size(424, 243);
			this.tblCodeShow.TabIndex = 2;
			this.tblCodeShow.View = System.Windows.Forms.View.Details;
			this.tblCodeShow.Click += new System.EventHandler(this.tblCodeShow_Click);
			this.tblCodeShow.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tblCodeShow_KeyUp);
			this.tblCodeShow.SelectedIndexChanged += new System.EventHandler(this.tblCodeShow_SelectedIndexChanged);
			// 
			// clhCode
			// 
			this.clhCode.Text = "代码";
			this.clhCode.Width = 46;
			// 
			// clhCnName
			// 
			this.clhCnName.Text = "中文名称";
			this.clhCnName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.clhCnName.Width = 188;
			// 
			// clhEnName
			// 
			this.clhEnName.Text = "英文名称";
			this.clhEnName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.clhEnName.Width = 186;
			// 
			// groupBox
			// 
			this.groupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                   this.btnRequery,
                                                                                   this.btnShowAll,
                                                                                   this.txtCondition,
                                                                                   this.cbxType,
                                                                                   this.label3,
                                                                                   this.label2});
			this.groupBox.Location = new System.Drawing.Point(144, -5);
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new System.Drawing.Size(424, 72);
			this.groupBox.TabIndex = 1;
			this.groupBox.TabStop = false;
			// 
			// btnRequery
			// 
			this.btnRequery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRequery.Location = new System.Drawing.Point(320, 42);
			this.btnRequery.Name = "btnRequery";
			this.btnRequery.Size = new System.Drawing.Size(96, 23);
			this.btnRequery.TabIndex = 5;
			this.btnRequery.Text = "查询提交(&R)";
			this.btnRequery.Click += new System.EventHandler(this.btnRequery_Click);
			// 
			// btnShowAll
			// 
			this.btnShowAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnShowAll.Location = new System.Drawing.Point(320, 14);
			this.btnShowAll.Name = "btnShowAll";
			this.btnShowAll.Size = new System.Drawing.Size(96, 23);
			this.btnShowAll.TabIndex = 4;
			this.btnShowAll.Text = "查看所有(&A)";
			this.btnShowAll.Click += new System.EventHandler(this.btnShowAll_Click);
			// 
			// txtCondition
			// 
			this.txtCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtCondition.Location = new System.Drawing.Point(104, 43);
			this.txtCondition.Name = "txtCondition";
			this.txtCondition.Size = new System.Drawing.Size(208, 21);
			this.txtCondition.TabIndex = 3;
			this.txtCondition.Text = "";
			this.txtCondition.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCondition_KeyUp);
			// 
			// cbxType
			// 
			this.cbxType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cbxType.Location = new System.Drawing.Point(104, 15);
			this.cbxType.Name = "cbxType";
			this.cbxType.Size = new System.Drawing.Size(208, 20);
			this.cbxType.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(18, 46);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(79, 14);
			this.label3.TabIndex = 1;
			this.label3.Text = "录入查询条件";
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(18, 22);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(79, 14);
			this.label2.TabIndex = 0;
			this.label2.Text = "选择查询方式";
			// 
			// treeCode
			// 
			this.treeCode.Dock = System.Windows.Forms.DockStyle.Left;
			this.treeCode.HideSelection = false;
			this.treeCode.ImageList = this.imageList;
			this.treeCode.Name = "treeCode";
			this.treeCode.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
                                                                                 new System.Windows.Forms.TreeNode("标准代码", 0, 0, new System.Windows.Forms.TreeNode[] {
                                                                                                                                                                                            new System.Windows.Forms.TreeNode("集装箱类别", 1, 1),
                                                                                                                                                                                            new System.Windows.Forms.TreeNode("国家名称", 1, 1),
                                                                                                                                                                                            new System.Windows.Forms.TreeNode("国内城市", 1, 1),
                                                                                                                                                                                            new System.Windows.Forms.TreeNode("企业性质", 1, 1),
                                                                                                                                                                                            new System.Windows.Forms.TreeNode("国外港口", 1, 1),
                                                                                                                                                                                            new System.Windows.Forms.TreeNode("报检类型", 1, 1),
                                                                                                                                                                                            new System.Windows.Forms.TreeNode("数重量单位", 1, 1),
                                                                                                                                                                                            new System.Windows.Forms.TreeNode("货币单位", 1, 1),
                                                                                                                                                                                            new System.Windows.Forms.TreeNode("贸易方式", 1, 1),
                                                                                                                                                                                            new System.Windows.Forms.TreeNode("运输工具", 1, 1),
                                                                                                                                                                                            new System.Windows.Forms.TreeNode("用途", 1, 1),
                                                                                                                                                                                            new System.Windows.Forms.TreeNode("国内港口", 1, 1),
                                                                                                                                                                                            new System.Windows.Forms.TreeNode("HS编码", 1, 1),
                                                                                                                                                                                            new System.Windows.Forms.TreeNode("报检机构", 1, 1),
                                                                                                                                                                                            new System.Windows.Forms.TreeNode("包装类别", 1, 1),
                                                                                                                                                                                            new System.Windows.Forms.TreeNode("随附单据", 1, 1)})});
			this.treeCode.Size = new System.Drawing.Size(137, 360);
			this.treeCode.TabIndex = 0;
			this.treeCode.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeCode_AfterSelect);
			this.treeCode.Enter += new System.EventHandler(this.treeCode_Enter);
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// DlgStdCode
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(586, 380);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.pnlBottom});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgStdCode";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "查询标准代码";
			this.pnlBottom.ResumeLayout(false);
			this.groupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnBack_Click(System.Object sender, System.EventArgs e)
		{
			// close the window
			Close();
		}
		// Description：根据当前choiceBox显示当前所有选项
		private void  btnShowAll_click(System.Object sender, System.EventArgs e)
		{
			// Nothing is loaded yet, so there is no table to reload.
			if (strOldTreeNodeName == null || strOldTreeNodeName.Equals(""))
			{
				return ;
			}
			System.String strTemp = this.treeCode.SelectedNode.Text;
			// The root node is not a table, so there is nothing to show.
			if (strTemp.Equals("标准代码"))
			{
				return ;
			}
			showAll(strOldTreeNodeName);
		}
		// Description:查看所有
		public virtual void  showAll(System.String str)
		{
			// An empty caption means no table is loaded, so the current list stays as it is.
			if (("" == str))
			{
				return ;
			}
            // Clear wipes the combo box and the condition text, so both are saved here first and
            // put back after the reload. The combo selection can only be restored because
            // initTable adds the same captions again.
            System.String strType = (System.String) cbxType.SelectedItem;
            System.String strCondi = txtCondition.Text;
			strOldTreeNodeName = str;
			// Clear also resets the strType and strCondi fields, so getData always runs the
			// unfiltered SELECT.
			Clear();
			getData(str);
			this.cbxType.SelectedItem = strType;
			this.txtCondition.Text = strCondi;
			showNumber();
		}
		// Description:查询
		public virtual void  Requery(System.String str)
		{
			if (("" == str))
			{
				return ;
			}
            // These locals hide the fields of the same names. The fields set by btnRequery_Click
            // stay untouched and are what getRecordeSetData(0) reads.
            System.String strType = (System.String) cbxType.SelectedItem;
            System.String strCondi = txtCondition.Text;
			strOldTreeNodeName = str;
			// requeryClear keeps the strType and strCondi fields, which the filtered query needs,
			// and only empties the list, the field list and the combo items.
			requeryClear();
			getRequeryData(str);
			this.cbxType.SelectedItem = strType;
			this.txtCondition.Text = strCondi;
			showNumber();
		}
		// Description：获得当前查询结果，并显示在当前界面上
		public virtual void  requeryClear()
		{
			tblCodeShow.Items.Clear();
			// ListView.Clear removes the columns as well as the items, so initTable can add fresh
			// columns without duplicating them.
			tblCodeShow.Clear();
			vectField.removeAllElements();
			strTableName = "";
			cbxType.Items.Clear();
		}
		public virtual void  getRequeryData(System.String strTemp)
		{
			// Same caption-to-table mapping as getData. Only the final call differs, which asks
			// for the filtered query.
			if (strTemp.CompareTo("集装箱类别") == 0)
				getCiqS_C_Container_Scale();
			else if (strTemp.CompareTo("国家名称") == 0)
				getCiqS_C_Country_Region();
			else if (strTemp.CompareTo("国内城市") == 0)
				getCiqS_C_Dom_Region();
			else if (strTemp.CompareTo("企业性质") == 0)
				getCiqS_C_Ent_Eco_Type();
			else if (strTemp.CompareTo("国外港口") == 0)
				getCiqS_C_For_Port();
			else if (strTemp.CompareTo("报检类型") == 0)
				getCiqS_C_Imp_Decl_Type();
			else if (strTemp.CompareTo("随附单据") == 0)
				getCiqS_C_Imp_Note();
			else if (strTemp.CompareTo("数重量单位") == 0)
				getCiqS_C_Measure_Unit();
			else if (strTemp.CompareTo("货币单位") == 0)
				getCiqS_C_Money_Kind();
			else if (strTemp.CompareTo("贸易方式") == 0)
				getCiqS_C_Trade_Mode();
			else if (strTemp.CompareTo("运输方式") == 0)
				getCiqS_C_Transport_Mode();
			else if (strTemp.CompareTo("运输工具") == 0)
				getCiqS_C_Transport_Mode_Dev();
			else if (strTemp.CompareTo("用途") == 0)
				getCiqS_C_Usage();
			else if (strTemp.CompareTo("国内港口") == 0)
				getCiqS_T_Domestic_Port();
			else if (strTemp.CompareTo("HS编码") == 0)
				getCiqS_T_HS_CODE();
			else if (strTemp.CompareTo("报检机构") == 0)
				getCiqS_T_Org_Info();
			else if (strTemp.CompareTo("包装类别") == 0)
				getCiqS_T_Pack_Type();
			else
				return ;

			// If the chosen caption or condition is missing, this returns without running a query.
			// The list, its columns and the combo then stay empty until the next load.
			getRecordeSetData(0);
		}

		private void  tblCodeShow_Click(System.Object sender, System.EventArgs e)
		{
			// Clicking a row moves the "item N of M" counter to that row.
			showNumber();
		}

		private void  treeCode_AfterSelect(System.Object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// The 标准代码 root node is not a code table. Choosing it disables the filter controls and
			// empties the list instead of loading anything.
			System.String strTemp = this.treeCode.SelectedNode.Text;
			// Repaints the tree before the possibly slow table load below, so the new selection
			// shows at once.
			this.treeCode.Refresh();
			if (strTemp.Equals("标准代码"))
			{
			    this.cbxType.Enabled = false;
			    this.cbxType.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
			    // An index of -1 leaves the combo with no selected caption, so btnRequery_Click
			    // stops at its null check.
			    this.cbxType.SelectedIndex = - 1;
			    this.txtCondition.Enabled = false;
			    this.txtCondition.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
				this.txtCondition.Text = "";
				this.btnRequery.Enabled = false;
				this.btnShowAll.Enabled = false;
				tblCodeShow.Items.Clear();
				// Clearing the stored name makes the two buttons do nothing. It also ensures the
				// next table picked is reloaded by Refresh.
				strOldTreeNodeName = "";
				lblShow.Text = "第0项，共0项";
			}
			else
			{
				this.cbxType.Enabled = true;
				this.cbxType.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Window);
				this.txtCondition.Enabled = true;
				this.txtCondition.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Window);
				this.btnRequery.Enabled = true;
				this.btnShowAll.Enabled = true;
				// Reaches here for every child node. An unknown caption makes getData return
				// without querying, after Clear has already emptied the list.
				Refresh(strTemp);
			}
		}
		// Description：通过TreeNode的选择，刷新表格
		public virtual void  Refresh(System.String str)
		{
			if (("" == str))
			{
				return ;
			}
			// This compares references, not string contents. Only the same string instance that
			// was stored counts as already loaded, and then the reload is skipped.
			if ((System.Object) str == (System.Object) strOldTreeNodeName)
			{
				return ;
			}
			strOldTreeNodeName = str;
			Clear();
			getData(str);
			showNumber();
		}
		// Description：清除数据(名字，断开过去的表达相关数据结构内容，使其清空)
		public virtual void  Clear()
		{
			// Columns are removed here because initTable adds the columns again each time.
			tblCodeShow.Columns.Clear();
			tblCodeShow.Items.Clear();
			// Each getCiq… method appends to vectField, so it must be emptied first. Otherwise the
			// old fields would pile up and stop matching names.
			vectField.removeAllElements();
			strTableName = "";
			txtCondition.Text = "";
			cbxType.Text = "";
			cbxType.Items.Clear();
			strType = "";
			strCondi = "";
		}
		// Description：断开TreeNode，将相应的TableName，name[]等内容初始化
		public virtual void  getData(System.String strTemp)
		{
			if (strTemp.CompareTo("集装箱类别") == 0)
				getCiqS_C_Container_Scale();
			else if (strTemp.CompareTo("国家名称") == 0)
				getCiqS_C_Country_Region();
			else if (strTemp.CompareTo("国内城市") == 0)
				getCiqS_C_Dom_Region();
			else if (strTemp.CompareTo("企业性质") == 0)
				getCiqS_C_Ent_Eco_Type();
			else if (strTemp.CompareTo("国外港口") == 0)
				getCiqS_C_For_Port();
			else if (strTemp.CompareTo("报检类型") == 0)
				getCiqS_C_Imp_Decl_Type();
			else if (strTemp.CompareTo("随附单据") == 0)
				getCiqS_C_Imp_Note();
			else if (strTemp.CompareTo("数重量单位") == 0)
				getCiqS_C_Measure_Unit();
			else if (strTemp.CompareTo("货币单位") == 0)
				getCiqS_C_Money_Kind();
			else if (strTemp.CompareTo("贸易方式") == 0)
				getCiqS_C_Trade_Mode();
			else if (strTemp.CompareTo("运输方式") == 0)
				getCiqS_C_Transport_Mode();
			else if (strTemp.CompareTo("运输工具") == 0)
				getCiqS_C_Transport_Mode_Dev();
			else if (strTemp.CompareTo("用途") == 0)
				getCiqS_C_Usage();
			else if (strTemp.CompareTo("国内港口") == 0)
				getCiqS_T_Domestic_Port();
			else if (strTemp.CompareTo("HS编码") == 0)
				getCiqS_T_HS_CODE();
			else if (strTemp.CompareTo("报检机构") == 0)
				getCiqS_T_Org_Info();
			else if (strTemp.CompareTo("包装类别") == 0)
				getCiqS_T_Pack_Type();
			else
				return ;
			// Argument 1 selects every row with no WHERE clause.
			getRecordeSetData(1);
		}

		// Description：
		/// <summary> 调用Java库函数获得数据
		/// 入口：数据表名/表选择项字符串,要显示的列名
		/// 出口：head列头字串,data数据字串
		/// 将所获得数据存入相应的数据结构中
		/// 并将语句更新，执行语句
		/// </summary>
		public virtual void  getRecordeSetData(int nType)
		{
			// Nothing was mapped for the caption, so no query is built.
			if ("" == strTableName || strTableName == null)
				return ;
			System.String strTemp = "Select ";
			int n = vectField.size();

			// Type 0 builds a filtered query and any other value builds an unfiltered one. Both
			// list the columns in vectField order, matching the caption order in names.
			if (nType == 0)
			{
				if (strType.CompareTo("") == 0 || strType == null || strCondi == null || strCondi.CompareTo("") == 0)
				{
					return ;
				}
				// The captions and the fields are paired by index. If the counts differ, the
				// chosen caption cannot be mapped to a column.
				int m = names.Length;
				if (n != m)
					return ;
				System.String strNameTemp = "";
				for (int i = 0; i < m; i++)
				{
					// Finds the field whose caption was chosen. For example, "中文名称" is names[1],
					// which maps to X_CnName for the country table.
					if (strType.CompareTo(names[i]) == 0)
					{
						strNameTemp = (System.String) vectField.elementAt(i);
						break;
					}
				}
				if (strNameTemp.CompareTo("") == 0)
				{
					return ;
				}
				// For the fields X_code, X_CnName and X_EnName this gives "Select
				// X_code,X_CnName,X_EnName ": a comma after each field but the last.
				for (int i = 0; i < n; i++)
				{
					if (i == n - 1)
						strTemp += vectField.elementAt(i) + " ";
					else
						strTemp += vectField.elementAt(i) + ",";
				}
				strTemp += " From " + strTableName + " ";
				// Doubling single quotes keeps a condition like O'K inside the literal, giving
				// like '%O''K%'. The condition may match anywhere in the column value.
				strTemp += "where " + strNameTemp + " like '%" + strCondi.Replace("'", "''") + "%'";
			}
			else
			{
				for (int i = 0; i < n; i++)
				{
					if (i == n - 1)
						strTemp += vectField.elementAt(i) + " ";
					else
						strTemp += vectField.elementAt(i) + ",";
				}
				// For example, "Select X_code,X_CnName,X_EnName  From CiqS_C_Country_Region".
				strTemp += " From " + strTableName;
			}
			initTable(strTemp);
		}

		/// <summary>
		/// Runs the SELECT and shows its rows in tblCodeShow, one column per caption in names; the
		/// captions become cbxType's choices.
		/// </summary>
		public virtual void  initTable(System.String sql)
		{
			for (int i = 0; i < names.Length; i++)
			{
				// The code column is 80 pixels wide and every other column 180.
				tblCodeShow.Columns.Add(names[i], i == 0 ? 80 : 180, System.Windows.Forms.HorizontalAlignment.Left);
				cbxType.Items.Add(names[i]);
			}
			stmt.setCommandText(sql);
			// Reads rows until EOF. Field 0 becomes the item text and fields 1 to n-1 its
			// sub-items, so the query must select the fields in vectField order.
			rtst = stmt.execute();
			int n = vectField.size();
			while (!rtst.getEOF())
			{
				System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(module0.GlobalFunc.getCorrectValue(rtst.getField(0).getString()));
				for (int i = 1; i < n; i++)
					item.SubItems.Add(module0.GlobalFunc.getCorrectValue(rtst.getField(i).getString()));
				tblCodeShow.Items.Add(item);
				rtst.moveNext();
			}
			// The recordset is closed after each load. stmt itself stays open for reuse.
			rtst.close();
		}

		private void  btnShowAll_Click(System.Object sender, System.EventArgs e)
		{
			// This handler is the one the designer wires to btnShowAll. It reloads the stored
			// table unfiltered while keeping the typed query.
			if (strOldTreeNodeName == null || strOldTreeNodeName.Equals(""))
			{
				return ;
			}
			System.String strTemp = this.treeCode.SelectedNode.Text;
			if (strTemp.Equals("标准代码"))
			{
				return ;
			}
			showAll(strOldTreeNodeName);
		}

		private void  txtCondition_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Pressing Enter in the condition box submits the query, just as the query button
			// does.
			if (e.KeyCode.Equals(System.Windows.Forms.Keys.Return))
				btnRequery_Click(null, null);
		}

		private void  treeCode_Enter(System.Object sender, System.EventArgs e)
		{
			// Expands the tree each time it gets focus, so all table nodes are visible.
			treeCode.ExpandAll();
		}
		#region 查询的具体数据内容
		
		public virtual void  getCiqS_C_Container_Scale()
		{
			// Each method of this kind names a table, appends its column names to vectField and
			// replaces names with one display caption per column, in the same order. The caller
			// must have emptied vectField first.
			this.strTableName = "CiqS_C_Container_Scale";
			this.vectField.addElement("X_code");
			this.vectField.addElement("X_Name");
			this.names = new System.String[2];
			this.names[0] = "代码";
			this.names[1] = "名称";
		}
		public virtual void  getCiqS_C_Country_Region()
		{
			this.strTableName = "CiqS_C_Country_Region";
			this.vectField.addElement("X_code");
			//在里面输入要显示的表的列名
			this.vectField.addElement("X_CnName");
			//在里面输入要显示的表的列名
			this.vectField.addElement("X_EnName");
			//在里面输入要显示的表的列名
			this.names = new System.String[3];
			this.names[0] = "代码";
			this.names[1] = "中文名称";
			this.names[2] = "英文名称";
		}
		
		public virtual void  getCiqS_C_Dom_Region()
		{
			this.strTableName = "CiqS_C_Dom_Region";
			this.vectField.addElement("X_Code");
			//在里面输入要显示的表的列名
			this.vectField.addElement("X_CnName");
			//在里面输入要显示的表的列名
			this.vectField.addElement("X_EnName");
			//在里面输入要显示的表的列名
			this.names = new System.String[3];
			this.names[0] = "代码";
			this.names[1] = "中文名称";
			this.names[2] = "英文名称";
		}
		
		public virtual void  getCiqS_C_Ent_Eco_Type()
		{
			this.strTableName = "CiqS_C_Ent_Eco_Type";
			this.vectField.addElement("X_code");
			//在里面输入要显示的表的列名
			this.vectField.addElement("X_Name");
			//在里面输入要显示的表的列名
			this.names = new System.String[2];
			this.names[0] = "代码";
			this.names[1] = "名称";
		}
		
		/// <summary>
		/// Not among the tree's captions, so getData and getRequeryData never call it.
		/// </summary>
		public virtual void  getCiqS_C_Exp_Cert()
		{
			this.strTableName = "CiqS_C_Exp_Cert";
			this.vectField.addElement("X_code");
			this.vectField.addElement("X_Name");
			this.names = new System.String[2];
			this.names[0] = "代码";
			this.names[1] = "名称";
		}
		
		/// <summary>
		/// Not among the tree's captions, so getData and getRequeryData never call it.
		/// </summary>
		public virtual void  getCiqS_C_Exp_Decl_Type()
		{
			this.strTableName = "CiqS_C_Exp_Decl_Type";
			this.vectField.addElement("X_code");
			//在里面输入要显示的表的列名
			this.vectField.addElement("X_Name");
			//在里面输入要显示的表的列名
			this.names = new System.String[2];
			this.names[0] = "代码";
			this.names[1] = "名称";
		}
		
		/// <summary>
		/// Not among the tree's captions, so getData and getRequeryData never call it.
		/// </summary>
		public virtual void  getCiqS_C_Exp_Note()
		{
			this.strTableName = "CiqS_C_Exp_Note";
			this.vectField.addElement("X_code");
			this.vectField.addElement("X_Name");
			this.names = new System.String[2];
			this.names[0] = "代码";
			this.names[1] = "名称";
		}
		
		public virtual void  getCiqS_C_For_Port()
		{
			this.strTableName = "CiqS_C_For_Port";
			this.vectField.addElement("X_Code");
			//在里面输入要显示的表的列名
			this.vectField.addElement("X_CName");
			//在里面输入要显示的表的列名
			this.vectField.addElement("X_Ename");
			//在里面输入要显示的表的列名
			this.names = new System.String[3];
			this.names[0] = "代码";
			this.names[1] = "中文名称";
			this.names[2] = "英文名称";
		}
		
		public virtual void  getCiqS_C_Imp_Decl_Type()
		{
			this.strTableName = "CiqS_C_Imp_Decl_Type";
			this.vectField.addElement("X_code");
			//在里面输入要显示的表的列名
			this.vectField.addElement("X_Name");
			//在里面输入要显示的表的列名
			this.names = new System.String[2];
			this.names[0] = "代码";
			this.names[1] = "名称";
		}
		
		public virtual void  getCiqS_C_Imp_Note()
		{
			this.strTableName = "CiqS_C_Imp_Note";
			this.vectField.addElement("X_code");
			//在里面输入要显示的表的列名
			this.vectField.addElement("X_Name");
			//在里面输入要显示的表的列名
			this.names = new System.String[2];
			this.names[0] = "代码";
			this.names[1] = "名称";
		}
		
		public virtual void  getCiqS_C_Measure_Unit()
		{
			this.strTableName = "CiqS_C_Measure_Unit";
			this.vectField.addElement("X_code");
			//在里面输入要显示的表的列名
			this.vectField.addElement("X_CNAME");
			//在里面输入要显示的表的列名
			this.vectField.addElement("X_ENAME");
			//在里面输入要显示的表的列名
			this.names = new System.String[3];
			this.names[0] = "代码";
			this.names[1] = "中文名称";
			this.names[2] = "英文名称";
		}
		
		public virtual void  getCiqS_C_Money_Kind()
		{
			this.strTableName = "CiqS_C_Money_Kind";
			this.vectField.addElement("X_code");
			//在里面输入要显示的表的列名
			this.vectField.addElement("X_Name");
			//在里面输入要显示的表的列名
			this.names = new System.String[2];
			this.names[0] = "代码";
			this.names[1] = "名称";
		}
		
		public virtual void  getCiqS_C_Trade_Mode()
		{
			this.strTableName = "CiqS_C_Trade_Mode";
			this.vectField.addElement("X_code");
			//在里面输入要显示的表的列名
			this.vectField.addElement("X_Name");
			//在里面输入要显示的表的列名
			this.names = new System.String[2];
			this.names[0] = "代码";
			this.names[1] = "名称";
		}
		
		/// <summary>
		/// Reached only through the "运输方式" caption, which is not a node in the tree.
		/// </summary>
		public virtual void  getCiqS_C_Transport_Mode()
		{
			this.strTableName = "CiqS_C_Transport_Mode";
			this.vectField.addElement("X_code");
			this.vectField.addElement("X_Name");
			this.names = new System.String[2];
			this.names[0] = "代码";
			this.names[1] = "名称";
		}
		
		public virtual void  getCiqS_C_Transport_Mode_Dev()
		{
			this.strTableName = "CiqS_C_Transport_Mode_Dev";
			this.vectField.addElement("X_code");
			//在里面输入要显示的表的列名
			this.vectField.addElement("X_Name");
			//在里面输入要显示的表的列名
			this.vectField.addElement("X_EName");
			//在里面输入要显示的表的列名
			this.names = new System.String[3];
			this.names[0] = "代码";
			this.names[1] = "中文名称";
			this.names[2] = "英文名称";
		}
		
		public virtual void  getCiqS_C_Usage()
		{
			this.strTableName = "CiqS_C_Usage";
			this.vectField.addElement("X_code");
			//在里面输入要显示的表的列名
			this.vectField.addElement("X_Name");
			//在里面输入要显示的表的列名
			this.names = new System.String[2];
			this.names[0] = "代码";
			this.names[1] = "名称";
		}
		
		public virtual void  getCiqS_T_Domestic_Port()
		{
			// This table and the three after it use their own column names instead of the X_
			// prefix. The captions must still line up with the fields by position.
			this.strTableName = "CiqS_T_Domestic_Port";
			this.vectField.addElement("PORT_CODE");
			//在里面输入要显示的表的列名
			this.vectField.addElement("PORT_CNAME");
			this.vectField.addElement("PORT_ENAME");
			this.names = new System.String[3];
			this.names[0] = "代码";
			this.names[1] = "中文名称";
			this.names[2] = "英文名称";
		}
		
		public virtual void  getCiqS_T_HS_CODE()
		{
			this.strTableName = "CiqS_T_HS_CODE";
			this.vectField.addElement("HS_CODE");
			this.vectField.addElement("HS_CNAME");
			this.vectField.addElement("HS_ENAME");
			this.names = new System.String[3];
			this.names[0] = "代码";
			this.names[1] = "中文货物名称";
			this.names[2] = "英文货物名称";
		}
		
		public virtual void  getCiqS_T_Org_Info()
		{
			this.strTableName = "CiqS_T_Org_Info";
			this.vectField.addElement("Org_Code");
			this.vectField.addElement("Org_Cname");
			this.vectField.addElement("Org_Ename");
			this.names = new System.String[3];
			this.names[0] = "代码";
			this.names[1] = "机构名称";
			this.names[2] = "英文名称";
		}
		
		public virtual void  getCiqS_T_Pack_Type()
		{
			this.strTableName = "CiqS_T_Pack_Type";
			this.vectField.addElement("Pack_Type_Code");
			this.vectField.addElement("Pack_Cname");
			this.vectField.addElement("Pack_Ename");
			this.names = new System.String[3];
			this.names[0] = "代码";
			this.names[1] = "中文名称";
			this.names[2] = "英文名称";
		}
		#endregion
		/// <summary> 获得当前记录是第几条记录,以及总共记录记录</summary>
		private void  showNumber()
		{
			int nCurCount = 0;
			System.Windows.Forms.ListView.SelectedListViewItemCollection v = this.tblCodeShow.SelectedItems;
			// With no row selected the index is -1, so the label reads item 0. Selecting the third
			// of ten rows (index 2) gives "第3项，共10项".
			if (v == null)
				nCurCount = - 1;
			else if (v.Count < 1)
				nCurCount = - 1;
			else
				nCurCount = v[0].Index;
			int nAllCount = this.tblCodeShow.Items.Count;
			System.String strTemp;

			strTemp = "第" + System.Convert.ToString(nCurCount+1) + "项，共" + java.lang.Integer.toString(nAllCount) + "项";
			lblShow.Text = strTemp;
		}

		private void  tblCodeShow_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Moving the selection with the arrow keys raises no Click, so the counter is updated
			// here instead.
			if (e.KeyCode.Equals(System.Windows.Forms.Keys.Up) || e.KeyCode.Equals(System.Windows.Forms.Keys.Down))
				tblCodeShow_Click(null, null);
		}

		private void  btnRequery_Click(System.Object sender, System.EventArgs e)
		{
            // Reads the combo selection before the null check. An empty selection gives null and
            // the query is dropped.
            strType = (System.String) cbxType.SelectedItem;

			if (strType == null)
			{
				return ;
			}
            strCondi = txtCondition.Text;
			if (strOldTreeNodeName.CompareTo("") == 0 || strOldTreeNodeName == null)
			{
				return ;
			}
			// These fields stay set after the call. getRecordeSetData(0) reads them after
			// requeryClear, which does not reset them.
			if (strType.CompareTo("") == 0 || strType == null)
			{
				return ;
			}
			if (strCondi.CompareTo("") == 0 || strCondi == null)
			{
				return ;
			}
			// Always re-queries the currently loaded table, not the node that is now selected.
			Requery(strOldTreeNodeName);
		}

		private void  tblCodeShow_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
		}
		private System.Windows.Forms.Panel pnlBottom;
		private System.Windows.Forms.TreeView treeCode;
		private System.Windows.Forms.ListView tblCodeShow;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.ColumnHeader clhCode;
		private System.Windows.Forms.ColumnHeader clhCnName;
		private System.Windows.Forms.ColumnHeader clhEnName;
		/// <summary>
		/// The one command created in the constructor. Each query replaces its text.
		/// </summary>
		private com.ms.wfc.data.Command stmt;
		/// <summary>
		/// The most recent result set, closed at the end of initTable.
		/// </summary>
		private com.ms.wfc.data.Recordset rtst;
		private System.Windows.Forms.ImageList imageList;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Display captions, index-aligned with vectField. They serve as the column headers and as
		/// the choices in cbxType.
		/// </summary>
		public System.String[] names;
		public java.util.Vector vectData;
		/// <summary>
		/// Database column names for strTableName, in select order. The getCiq… methods append to
		/// it and Clear and requeryClear empty it.
		/// </summary>
		public java.util.Vector vectField;
		// TableName:
		private System.String strTableName;
		// 记录上次TreeNode选择内容
		private System.String strOldTreeNodeName;
        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.Button btnRequery;
        private System.Windows.Forms.Button btnShowAll;
        private System.Windows.Forms.TextBox txtCondition;
        private System.Windows.Forms.ComboBox cbxType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        // 记录查询时的类型
        private System.String strType;
		/// <summary>
		/// Shows the "item N of M" counter kept by showNumber, and is reset to 0 of 0 when the root
		/// node is chosen.
		/// </summary>
		private System.Windows.Forms.Label lblShow;
		// 记录查询时的条件
		private System.String strCondi;
	}
}
