/*
 * A modal dialog that searches rows of CiqS_In_Waste_Decl and returns the chosen entry numbers in
 * strInvNo. The Query button builds a WHERE fragment from the filter boxes, using LIKE '%value%'
 * when chkBlurredQuery is checked and equality otherwise, and initlvResult runs it through the
 * shared Command to fill lvResult. Double-click (single-select mode only) or OK copies column 1 of
 * the selection into strInvNo and closes the form; Cancel empties it first. The two date boxes are
 * masked yyyy-MM-dd editors driven by KeyPressDate, defaulting to "0000-00-00" and tomorrow. The
 * last query's filter values stay readable in the public fields.
 */
namespace module77
{
using System;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using com.ms.wfc.data;
using module0;

public partial class DlgOutQuery : System.Windows.Forms.Form
{
	private System.Windows.Forms.GroupBox groupBox1;
	private System.Windows.Forms.ColumnHeader columnHeader1;
	private System.Windows.Forms.ColumnHeader columnHeader2;
	private System.Windows.Forms.ColumnHeader columnHeader3;
	private System.Windows.Forms.ColumnHeader columnHeader4;
	private System.Windows.Forms.ColumnHeader columnHeader5;
	private System.Windows.Forms.Label lblNumber;
	private System.Windows.Forms.TextBox txtNumber;
	/// <summary>
	/// Bound to the connection from ClsDataBaseCheck in the constructor and reused by every query;
	/// rtst holds the current result set and is closed once the list is filled.
	/// </summary>
	private Command stmt = null;
	private System.Windows.Forms.Panel panel1;
	private System.Windows.Forms.Label label4;
	private System.Windows.Forms.Label label5;
	private System.Windows.Forms.TextBox txtConsigneeCname;
	private System.Windows.Forms.CheckBox chkBlurredQuery;
	private System.Windows.Forms.TextBox txtConsigneeCode;
	private System.Windows.Forms.Label label6;
	private System.Windows.Forms.TextBox txtInAplNo;
	private Recordset rtst = null;

	/// <summary>
	/// SendFlag values 0–3. The same number picks the row icon from imageStatus and the status text
	/// from comboBox1, so the combo's first four items must stay in this order.
	/// </summary>
	public const int NOTSEND = 0;
	public const int PRESEND = 1;
	public const int ENDSEND = 2;
	public const int RSPSEND = 3;

	/// <summary>
	/// Combo index of the last item; selecting it filters with SendFlag&gt;=0 instead of a single
	/// value.
	/// </summary>
	public const int All = 4;

	public const int TYPE_ALL = 0;
	public const int TYPE_NOTSEND = 1;
	public const int TYPE_PRESEND = 2;
	public const int TYPE_SENDED = 3;
	public const int TYPE_RSPSEND = 4;
	public const int TYPE_DELETE = 5;

	public const int OPEN = 1;
	public const int COPY = 2;
	public const int DELETE = 3;

	/// <summary>
	/// Overwritten as a side effect of each checkDateStart/checkDateEnd call on a non-default date.
	/// </summary>
	public String strYear = "";
	public String strMonth = "";
	public String strDay = "";
	/// <summary>
	/// Result read by the caller after the dialog closes: one inv_no, a comma-joined list, or ""
	/// when nothing was chosen or the dialog was cancelled.
	/// </summary>
	public String strInvNo = "";

	 public bool bMultiSelect = false;

	/// <summary>
	/// WHERE fragment built by the last BlurredQuery or Query call, without the leading "where".
	/// </summary>
	public String temp = "";
	public String inv_no = "";
	public int sendFlag = All;
	public String dateStart = "";
	public String dateEnd = "";
	public String inAplNo = "";

	public String consigneeCode = "";
	public String consigneeCname = "";

	/// <summary>
	/// One ascending/descending toggle per sortable list column 1–4; index is column minus one.
	/// </summary>
	public bool[] bSortStatus = new bool[4];

	public String strUserName = GlobalParam.getUserName();

	private System.Windows.Forms.Button btnReset;
	private System.Windows.Forms.ListView lvResult;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.ComboBox comboBox1;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.ImageList imageStatus;
	private System.Windows.Forms.TextBox txtDateEnd;
	private System.Windows.Forms.TextBox txtDateStart;
	private System.Windows.Forms.Button btnQuery;
	private System.Windows.Forms.Button btnCancle;
	private System.Windows.Forms.Button btnSure;
	private System.ComponentModel.IContainer components;

	
	/// <summary>
	/// InitializeComponent must run before InitData, which writes to the controls. The Command gets
	/// its connection before any query can be issued, and the MultiSelect flag overrides the
	/// designer's false.
	/// </summary>
	public DlgOutQuery(bool bMultiSelect) : base()
	{
		// Required by the Forms Designer
		InitializeComponent();
		
		stmt = new Command();
		stmt.setActiveConnection(ClsDataBaseCheck.getConn());

		InitData();
		this.bMultiSelect = bMultiSelect;
		lvResult.MultiSelect = this.bMultiSelect;
	}
	public virtual void InitData()
	{

		// Selects the last item, index 4 == All, so a fresh dialog does not narrow by status.
		this.comboBox1.SelectedIndex = this.comboBox1.Items.Count - 1;

		this.txtDateStart.Text = "0000-00-00";

		// End date is tomorrow, zero-padded to yyyy-MM-dd; month 3 and day 9 become "03" and "09".
		System.DateTime time = System.DateTime.Now.AddDays(1.0);

		String sYear = System.Convert.ToString(time.Year);
		String sMonth = System.Convert.ToString(time.Month);
		String sDay = System.Convert.ToString(time.Day);

		if (sMonth.Length < 2)
			sMonth = "0" + sMonth;
		if (sDay.Length < 2)
			sDay = "0" + sDay;

		String dateEnd = sYear + "-" + sMonth + "-" + sDay;

		this.txtDateEnd.Text = dateEnd;

		this.chkBlurredQuery.Checked = true;
	}

	#region Windows Form Designer generated code
	/// <summary> 
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Required method for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(module77.DlgOutQuery));
		groupBox1 = new System.Windows.Forms.GroupBox();
		txtInAplNo = new System.Windows.Forms.TextBox();
		label6 = new System.Windows.Forms.Label();
		txtConsigneeCname = new System.Windows.Forms.TextBox();
		label5 = new System.Windows.Forms.Label();
		txtConsigneeCode = new System.Windows.Forms.TextBox();
		label4 = new System.Windows.Forms.Label();
		chkBlurredQuery = new System.Windows.Forms.CheckBox();
		txtDateEnd = new System.Windows.Forms.TextBox();
		label3 = new System.Windows.Forms.Label();
		txtDateStart = new System.Windows.Forms.TextBox();
		label2 = new System.Windows.Forms.Label();
		comboBox1 = new System.Windows.Forms.ComboBox();
		label1 = new System.Windows.Forms.Label();
		btnReset = new System.Windows.Forms.Button();
		btnQuery = new System.Windows.Forms.Button();
		txtNumber = new System.Windows.Forms.TextBox();
		lblNumber = new System.Windows.Forms.Label();
		lvResult = new System.Windows.Forms.ListView();
		columnHeader1 = new System.Windows.Forms.ColumnHeader();
		columnHeader2 = new System.Windows.Forms.ColumnHeader();
		columnHeader3 = new System.Windows.Forms.ColumnHeader();
		columnHeader4 = new System.Windows.Forms.ColumnHeader();
		columnHeader5 = new System.Windows.Forms.ColumnHeader();
		imageStatus = new System.Windows.Forms.ImageList(components);
		btnCancle = new System.Windows.Forms.Button();
		panel1 = new System.Windows.Forms.Panel();
		btnSure = new System.Windows.Forms.Button();
		groupBox1.SuspendLayout();
		panel1.SuspendLayout();
		this.SuspendLayout();
		// 
		// groupBox1
		// 
		this.groupBox1.Controls.Add(this.txtInAplNo);
		this.groupBox1.Controls.Add(this.label6);
		this.groupBox1.Controls.Add(this.txtConsigneeCname);
		this.groupBox1.Controls.Add(this.label5);
		this.groupBox1.Controls.Add(this.txtConsigneeCode);
		this.groupBox1.Controls.Add(this.label4);
		this.groupBox1.Controls.Add(this.chkBlurredQuery);
		this.groupBox1.Controls.Add(this.txtDateEnd);
		this.groupBox1.Controls.Add(this.label3);
		this.groupBox1.Controls.Add(this.txtDateStart);
		this.groupBox1.Controls.Add(this.label2);
		this.groupBox1.Controls.Add(this.comboBox1);
		this.groupBox1.Controls.Add(this.label1);
		this.groupBox1.Controls.Add(this.btnReset);
		this.groupBox1.Controls.Add(this.btnQuery);
		this.groupBox1.Controls.Add(this.txtNumber);
		this.groupBox1.Controls.Add(this.lblNumber);
		this.groupBox1.Location = new System.Drawing.Point(8, 8);
		this.groupBox1.Name = "groupBox1";
		this.groupBox1.Size = new System.Drawing.Size(520, 104);
		this.groupBox1.TabIndex = 0;
		this.groupBox1.TabStop = false;
		// 
		// txtInAplNo
		// 
		this.txtInAplNo.Location = new System.Drawing.Point(248, 14);
		this.txtInAplNo.Name = "txtInAplNo";
		this.txtInAplNo.Size = new System.Drawing.Size(168, 21);
		this.txtInAplNo.TabIndex = 1;
		this.txtInAplNo.Text = "";
		this.txtInAplNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
		// 
		// label6
		// 
		this.label6.AutoSize = true;
		this.label6.Location = new System.Drawing.Point(200, 18);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(42, 17);
		this.label6.TabIndex = 4;
		this.label6.Text = "报检号";
		// 
		// txtConsigneeCname
		// 
		this.txtConsigneeCname.Location = new System.Drawing.Point(248, 44);
		this.txtConsigneeCname.Name = "txtConsigneeCname";
		this.txtConsigneeCname.Size = new System.Drawing.Size(168, 21);
		this.txtConsigneeCname.TabIndex = 3;
		this.txtConsigneeCname.Text = "";
		this.txtConsigneeCname.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
		// 
		// label5
		// 
		this.label5.AutoSize = true;
		this.label5.Location = new System.Drawing.Point(177, 48);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(66, 17);
		this.label5.TabIndex = 13;
		this.label5.Text = "收货人中文";
		// 
		// txtConsigneeCode
		// 
		this.txtConsigneeCode.Location = new System.Drawing.Point(75, 44);
		this.txtConsigneeCode.Name = "txtConsigneeCode";
		this.txtConsigneeCode.Size = new System.Drawing.Size(93, 21);
		this.txtConsigneeCode.TabIndex = 2;
		this.txtConsigneeCode.Text = "";
		this.txtConsigneeCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
		// 
		// label4
		// 
		this.label4.AutoSize = true;
		this.label4.Location = new System.Drawing.Point(9, 48);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(66, 17);
		this.label4.TabIndex = 11;
		this.label4.Text = "收货人代码";
		// 
		// chkBlurredQuery
		// 
		this.chkBlurredQuery.Location = new System.Drawing.Point(431, 13);
		this.chkBlurredQuery.Name = "chkBlurredQuery";
		this.chkBlurredQuery.Size = new System.Drawing.Size(80, 23);
		this.chkBlurredQuery.TabIndex = 7;
		this.chkBlurredQuery.Text = "模糊查询";
		// 
		// txtDateEnd
		// 
		this.txtDateEnd.Location = new System.Drawing.Point(171, 76);
		this.txtDateEnd.Name = "txtDateEnd";
		this.txtDateEnd.Size = new System.Drawing.Size(68, 21);
		this.txtDateEnd.TabIndex = 5;
		this.txtDateEnd.Text = "";
		this.txtDateEnd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownDel);
		this.txtDateEnd.TextChanged += new System.EventHandler(this.txtDateEnd_TextChanged);
		this.txtDateEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressDate);
		// 
		// label3
		// 
		this.label3.AutoSize = true;
		this.label3.Location = new System.Drawing.Point(149, 80);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(17, 17);
		this.label3.TabIndex = 8;
		this.label3.Text = "至";
		// 
		// txtDateStart
		// 
		this.txtDateStart.Location = new System.Drawing.Point(75, 76);
		this.txtDateStart.Name = "txtDateStart";
		this.txtDateStart.Size = new System.Drawing.Size(68, 21);
		this.txtDateStart.TabIndex = 4;
		this.txtDateStart.Text = "";
		this.txtDateStart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownDel);
		this.txtDateStart.TextChanged += new System.EventHandler(this.txtDateStart_TextChanged);
		this.txtDateStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressDate);
		// 
		// label2
		// 
		this.label2.AutoSize = true;
		this.label2.Location = new System.Drawing.Point(16, 80);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(54, 17);
		this.label2.TabIndex = 6;
		this.label2.Text = "创建时间";
		// 
		// comboBox1
		// 
		this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		{
			System.Windows.Forms.ComboBox.ObjectCollection comboItems = this.comboBox1.Items;
			System.Object[] itemValues = new System.Object[5];
			itemValues[0] = "未选择单证";
			itemValues[1] = "待发送单证";
			itemValues[2] = "无回执单证";
			itemValues[3] = "有回执单证";
			itemValues[4] = "所有单证";
			comboItems.AddRange(itemValues);
		}
		this.comboBox1.Location = new System.Drawing.Point(304, 77);
		this.comboBox1.Name = "comboBox1";
		this.comboBox1.Size = new System.Drawing.Size(112, 20);
		this.comboBox1.TabIndex = 6;
		this.comboBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
		// 
		// label1
		// 
		this.label1.AutoSize = true;
		this.label1.Location = new System.Drawing.Point(248, 81);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(54, 17);
		this.label1.TabIndex = 4;
		this.label1.Text = "处理状态";
		// 
		// btnReset
		// 
		this.btnReset.Location = new System.Drawing.Point(431, 73);
		this.btnReset.Name = "btnReset";
		this.btnReset.Size = new System.Drawing.Size(72, 24);
		this.btnReset.TabIndex = 9;
		this.btnReset.Text = "重置";
		this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
		// 
		// btnQuery
		// 
		this.btnQuery.Location = new System.Drawing.Point(431, 41);
		this.btnQuery.Name = "btnQuery";
		this.btnQuery.Size = new System.Drawing.Size(72, 24);
		this.btnQuery.TabIndex = 8;
		this.btnQuery.Text = "查询";
		this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
		// 
		// txtNumber
		// 
		this.txtNumber.Location = new System.Drawing.Point(75, 14);
		this.txtNumber.Name = "txtNumber";
		this.txtNumber.Size = new System.Drawing.Size(101, 21);
		this.txtNumber.TabIndex = 0;
		this.txtNumber.Text = "";
		this.txtNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
		// 
		// lblNumber
		// 
		this.lblNumber.AutoSize = true;
		this.lblNumber.Location = new System.Drawing.Point(15, 18);
		this.lblNumber.Name = "lblNumber";
		this.lblNumber.Size = new System.Drawing.Size(54, 17);
		this.lblNumber.TabIndex = 0;
		this.lblNumber.Text = "录入序号";
		// 
		// lvResult
		// 
		{
			System.Windows.Forms.ListView.ColumnHeaderCollection resultColumns = this.lvResult.Columns;
			System.Windows.Forms.ColumnHeader[] columnHeaders = new System.Windows.Forms.ColumnHeader[5];
			columnHeaders[0] = this.columnHeader1;
			columnHeaders[1] = this.columnHeader2;
			columnHeaders[2] = this.columnHeader3;
			columnHeaders[3] = this.columnHeader4;
			columnHeaders[4] = this.columnHeader5;
			resultColumns.AddRange(columnHeaders);
		}
		this.lvResult.FullRowSelect = true;
		this.lvResult.Location = new System.Drawing.Point(8, 120);
		this.lvResult.MultiSelect = false;
		this.lvResult.Name = "lvResult";
		this.lvResult.Size = new System.Drawing.Size(520, 296);
		this.lvResult.SmallImageList = this.imageStatus;
		this.lvResult.TabIndex = 3;
		this.lvResult.View = System.Windows.Forms.View.Details;
		this.lvResult.DoubleClick += new System.EventHandler(this.lvResult_DoubleClick);
		this.lvResult.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvResult_ColumnClik);
		// 
		// columnHeader1
		// 
		this.columnHeader1.Text = "";
		this.columnHeader1.Width = 40;
		// 
		// columnHeader2
		// 
		this.columnHeader2.Text = "录入序号";
		this.columnHeader2.Width = 120;
		// 
		// columnHeader3
		// 
		this.columnHeader3.Text = "处理状态";
		this.columnHeader3.Width = 75;
		// 
		// columnHeader4
		// 
		this.columnHeader4.Text = "创建时间";
		this.columnHeader4.Width = 135;
		// 
		// columnHeader5
		// 
		this.columnHeader5.Text = "报检号";
		this.columnHeader5.Width = 120;
		// 
		// imageStatus
		// 
		this.imageStatus.ImageSize = new System.Drawing.Size(16, 16);
		this.imageStatus.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageStatus.ImageStream"));
		this.imageStatus.TransparentColor = Color.Transparent;
		// 
		// btnCancle
		// 
		this.btnCancle.Location = new System.Drawing.Point(448, 424);
		this.btnCancle.Name = "btnCancle";
		this.btnCancle.TabIndex = 2;
		this.btnCancle.Text = "取消";
		this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);
		// 
		// panel1
		// 
		this.panel1.Controls.Add(this.btnSure);
		this.panel1.Controls.Add(this.groupBox1);
		this.panel1.Controls.Add(this.lvResult);
		this.panel1.Controls.Add(this.btnCancle);
		this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panel1.Location = new System.Drawing.Point(0, 0);
		this.panel1.Name = "panel1";
		this.panel1.Size = new System.Drawing.Size(530, 455);
		this.panel1.TabIndex = 0;
		// 
		// btnSure
		// 
		this.btnSure.Location = new System.Drawing.Point(360, 424);
		this.btnSure.Name = "btnSure";
		this.btnSure.TabIndex = 1;
		this.btnSure.Text = "确定";
		this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
		// 
		// DlgOutQuery
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
		this.ClientSize = new System.Drawing.Size(530, 455);
		this.Controls.Add(this.panel1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "DlgOutQuery";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "查询单证";
		groupBox1.ResumeLayout(false);
		panel1.ResumeLayout(false);
		this.ResumeLayout(false);
	}
	#endregion

	/// <summary>
	/// Turns a null field value into "" so every list subitem gets text.
	/// </summary>
	public static String getCorrectValue(String strValue)
	{
		if(strValue == null)
			strValue = "";

		return strValue;
	}

	private void btnQuery_Click(System.Object sender, System.EventArgs e)
	{
		if(chkBlurredQuery.Checked)
			BlurredQuery();
		else
			Query();
	}

	/// <summary>
	/// Clauses are appended in a fixed order (number, status, dates, inspection number, consignee
	/// code, consignee name) and joined with AND. Entering "12" with status index 1 gives " inv_no
	/// Like '%12%' AND SendFlag=1" before the date clause. A bad date shows a message, focuses the
	/// box and returns without touching the list.
	/// </summary>
	public virtual void BlurredQuery()
	{

		temp = "";

		inv_no = this.txtNumber.Text.Trim();
		sendFlag = this.comboBox1.SelectedIndex;
		dateStart = this.txtDateStart.Text.Trim();
		dateEnd = this.txtDateEnd.Text.Trim();

		inAplNo = this.txtInAplNo.Text.Trim();
		consigneeCode = this.txtConsigneeCode.Text.Trim();
		consigneeCname = this.txtConsigneeCname.Text.Trim();

		if(!inv_no.Equals(""))
			temp = " inv_no Like '%" + GlobalFunc.getSqlString(inv_no)  +"%'";
		// A SelectedIndex of -1 (nothing selected) adds no status clause.
		if(sendFlag >= NOTSEND && sendFlag < All)
			if(temp != "")
				temp = temp + " AND " + "SendFlag=" + sendFlag;
			else
				temp = " SendFlag=" + sendFlag;
		if(sendFlag == All)
			if(temp != "")
				temp = temp + " AND " + "SendFlag>=0";
			else
				temp = " SendFlag>=0";
		// Start only gives a strict Input_date > start; end only gives Input_date < end; both give
		// an inclusive between.
		if(!dateStart.Equals("") && dateEnd.Equals(""))
		{
			if(!checkDateStart(dateStart))
			{
				MessageBox.Show(this, "起始日期填写错误,请修改", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				txtDateStart.Focus();
				return;
			}
			if(temp != "")
				temp = temp + " AND " + "Input_date > '" + GlobalFunc.getSqlString(dateStart) + "'";
			else
				temp = " Input_date > '" + GlobalFunc.getSqlString(dateStart) + "'";
		}
		else if(dateStart.Equals("") && !dateEnd.Equals(""))
		{
			if(!checkDateEnd(dateEnd))
			{
				MessageBox.Show(this, "终止日期填写错误,请修改", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				txtDateEnd.Focus();
				return;
			}
			if(temp != "")
				temp = temp + " AND Input_date < '" + GlobalFunc.getSqlString(dateEnd) + "'";
			else
				temp = "Input_date < '" + GlobalFunc.getSqlString(dateEnd) + "'";
		}
		else if(!dateStart.Equals("") && !dateEnd.Equals(""))
		{
			if(!checkDateStart(dateStart))
			{
				MessageBox.Show(this, "起始日期填写错误,请修改", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				txtDateStart.Focus();
				return;
			}

			if(!checkDateEnd(dateEnd))
			{
				MessageBox.Show(this, "终止日期填写错误,请修改", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				txtDateEnd.Focus();
				return;
			}

			if(temp != "")
				temp = temp + " AND " + "(Input_date between '" + GlobalFunc.getSqlString(dateStart) + "' AND '" + GlobalFunc.getSqlString(dateEnd) + "')";
			else
				temp = " Input_date between '" + GlobalFunc.getSqlString(dateStart) + "' AND '" + GlobalFunc.getSqlString(dateEnd) + "'";
		}

		if(!inAplNo.Equals(""))
			if(temp != "")
				temp = temp + " AND " + " In_apl_no Like '%" + GlobalFunc.getSqlString(inAplNo) + "%' ";
			else
				temp = " In_apl_no Like '%" + GlobalFunc.getSqlString(inAplNo) + "%'";
		if(!consigneeCode.Equals(""))
			if(temp != "")
				temp = temp + " AND " + " Consignee_code Like '%" + GlobalFunc.getSqlString(consigneeCode) + "%'";
			else
				temp = " Consignee_code Like '%" + GlobalFunc.getSqlString(consigneeCode) + "%'";
		if(!consigneeCname.Equals(""))
			if(temp != "")
				temp = temp + " AND " + " Consignee_cn Like '%" + GlobalFunc.getSqlString(consigneeCname) + "%'";
			else
				temp = " Consignee_cn Like '%" + GlobalFunc.getSqlString(consigneeCname) + "%'";

		// Because the combo normally has a selection, a status clause makes temp non-empty. It is
		// empty only with no selection and every box blank, and then the list keeps its old rows.
		if(temp != "")
			initlvResult(temp);
		else	
			return;
	}

	/// <summary>
	/// Same clause order, date checks and early returns as BlurredQuery, but every text filter
	/// compares with = instead of LIKE.
	/// </summary>
	public virtual void Query()
	{

		temp = "";

		inv_no = this.txtNumber.Text.Trim();
		sendFlag = this.comboBox1.SelectedIndex;
		dateStart = this.txtDateStart.Text.Trim();
		dateEnd = this.txtDateEnd.Text.Trim();
		inAplNo = this.txtInAplNo.Text.Trim();
		 
		consigneeCode = this.txtConsigneeCode.Text.Trim();
		consigneeCname = this.txtConsigneeCname.Text.Trim();

		if(!inv_no.Equals(""))
			temp = " inv_no='" + GlobalFunc.getSqlString(inv_no) + "'";
		if(sendFlag >= NOTSEND && sendFlag < All)
			if(temp != "")
				temp = temp + " AND " + "SendFlag=" + sendFlag;
			else
				temp = " SendFlag=" + sendFlag;
		if(sendFlag == All)
			if(temp != "")
				temp = temp + " AND " + "SendFlag>=0";
			else
				temp = " SendFlag>=0";
		if(!dateStart.Equals("") && dateEnd.Equals(""))
		{
			if(!checkDateStart(dateStart))
			{
				MessageBox.Show(this, "起始日期填写错误,请修改", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				txtDateStart.Focus();
				return;
			}
			if(temp != "")
				temp = temp + " AND " + "Input_date > '" + GlobalFunc.getSqlString(dateStart) + "'";
			else

				temp = " Input_date > '" + GlobalFunc.getSqlString(dateStart) + "'";
		}
		else if(dateStart.Equals("") && !dateEnd.Equals(""))
		{
			if(!checkDateEnd(dateEnd))
			{
				MessageBox.Show(this, "终止日期填写错误,请修改", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				txtDateEnd.Focus();
				return;
			}
			if(temp != "")
				temp = temp + " AND Input_date < '" + GlobalFunc.getSqlString(dateEnd) + "'";
			else
				temp = "Input_date < '" + GlobalFunc.getSqlString(dateEnd) + "'";
		}
		else if(!dateStart.Equals("") && !dateEnd.Equals(""))
		{
			if(!checkDateStart(dateStart))
			{
				MessageBox.Show(this, "起始日期填写错误,请修改", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				txtDateStart.Focus();
				return;
			}

			if(!checkDateEnd(dateEnd))
			{
				MessageBox.Show(this, "终止日期填写错误,请修改", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				txtDateEnd.Focus();
				return;
			}

			if(temp != "")
				temp = temp + " AND " + "(Input_date between '" + GlobalFunc.getSqlString(dateStart) + "' AND '" + GlobalFunc.getSqlString(dateEnd) + "')";
			else
				temp = " Input_date between '" + GlobalFunc.getSqlString(dateStart) + "' AND '" + GlobalFunc.getSqlString(dateEnd) + "'";
		}

		if(!inAplNo.Equals(""))
			if(temp != "")
				temp = temp + " AND " + " In_apl_no ='" + GlobalFunc.getSqlString(inAplNo) + "' ";
			else
				temp = " In_apl_no ='" + GlobalFunc.getSqlString(inAplNo) + "'";
		if(!consigneeCode.Equals(""))
			if(temp != "")
				temp = temp + " AND " + " Consignee_code='" + GlobalFunc.getSqlString(consigneeCode) + "'";
			else
				temp = " Consignee_code='" + GlobalFunc.getSqlString(consigneeCode) + "'";
		if(!consigneeCname.Equals(""))
			if(temp != "")
				temp = temp + " AND " + " Consignee_cn='" + GlobalFunc.getSqlString(consigneeCname) + "'";
			else
				temp = " Consignee_cn='" + GlobalFunc.getSqlString(consigneeCname) + "'";

		if(temp != "")
			initlvResult(temp);
		else	
			return;
	}

	/// <summary>
	/// Lists the declarations that the WHERE fragment selects: the status icon, the entry number,
	/// the status text of comboBox1 for that SendFlag, the creation time and the inspection number.
	/// </summary>
	public virtual void initlvResult(String strWhere)
	{
		lvResult.Items.Clear();

		// strWhere is appended straight after "where", so it must be a complete condition. The
		// four selected columns are read back by position 0–3 below.
		stmt.setCommandText("Select inv_no,SendFlag,Input_date,In_apl_no from CiqS_In_Waste_Decl where " + strWhere);
		rtst = stmt.execute();
		while(!rtst.getEOF())
		{
			// SendFlag must be 0–4 because it indexes both the image list and comboBox1.Items.
			int nSendFlag = System.Convert.ToInt32(rtst.getField(1).getString());

			// Column 0 has no text and shows the status icon only; column 1 holds inv_no, which OK
			// and double-click read back as SubItems[1].
			ListViewItem item = new ListViewItem("", nSendFlag);
			item.SubItems.Add(getCorrectValue(rtst.getField(0).getString()));
			item.SubItems.Add(comboBox1.Items[nSendFlag].ToString());
			item.SubItems.Add(getCorrectValue(rtst.getField(2).getString()));
			item.SubItems.Add(getCorrectValue(rtst.getField(3).getString()));
			lvResult.Items.Add(item);

			rtst.moveNext();
		}
		rtst.close();
	}

	/// <summary>
	/// Accepts only 10-character strings. "0000-00-00" passes as an open bound. Any other value
	/// needs a year starting with "2" and a month and day other than "00": "1999-05-05" fails on
	/// the year, "2010-00-05" on the month.
	/// </summary>
	public virtual bool checkDateStart(String dateStart)
	{
		
		if(dateStart.Length != 10)
			return false;

		if(!dateStart.Equals("0000-00-00"))
		{//判断是否为合法的日期
			strYear = dateStart.Substring(0, 4);
			strMonth = dateStart.Substring(5, 2);
			strDay = dateStart.Substring(8, 2);
			if(!strYear.StartsWith("2") || strMonth.Equals("00") || strDay.Equals("00"))
				return false;
		}
		
		return true;
	}

	/// <summary>
	/// Same rules as checkDateStart, applied to the end date, and it also overwrites strYear,
	/// strMonth and strDay.
	/// </summary>
	public virtual bool checkDateEnd(String dateEnd)
	{
		
		if(dateEnd.Length != 10)
			return false;

		if(!dateEnd.Equals("0000-00-00"))
		{//判断是否为合法的日期
			strYear = dateEnd.Substring(0, 4);
			strMonth = dateEnd.Substring(5, 2);
			strDay = dateEnd.Substring(8, 2);
			if(!strYear.StartsWith("2") || strMonth.Equals("00") || strDay.Equals("00"))
				return false;
		}
		
		return true;
	}

	private void btnBack_Click(System.Object sender, System.EventArgs e)
	{
		this.Close();
	}

	/// <summary>
	/// Ignored in multi-select mode, where only OK returns a selection. A row with an empty column
	/// 1 leaves the dialog open.
	/// </summary>
	private void lvResult_DoubleClick(System.Object sender, System.EventArgs e)
	{
		if(this.lvResult.MultiSelect)
			return;

		int iCount = lvResult.SelectedItems.Count;

		if(iCount == 0)
			MessageBox.Show(this, "您需要首先选择将打开的单证！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		else
		{
			ListViewItem item = lvResult.SelectedItems[0];

			this.strInvNo = item.SubItems[1].Text;

			if(!strInvNo.Equals(""))
				Close();
			else
				strInvNo = "";
		}
	}

	private void lvResult_ColumnClik(System.Object sender, ColumnClickEventArgs e)
	{
		bool bFlag = true;
		// Column 0 is the icon column and is not sorted.
		if(e.Column <= 0) return;

		// XOR with true flips this column's direction on each click; the new value is passed to
		// SortTextItems.
		bSortStatus[e.Column - 1] = bSortStatus[e.Column - 1] ^ bFlag;

		GlobalFunc.SortTextItems(lvResult, e.Column, bSortStatus[e.Column-1], 0, -1);
	}

	/// <summary>
	/// Restores the same defaults as InitData and also empties the result list.
	/// </summary>
	private void btnReset_Click(System.Object sender, System.EventArgs e)
	{
		txtNumber.Clear();
		comboBox1.SelectedIndex = comboBox1.Items.Count - 1;

		txtDateStart.Text = "0000-00-00";

		System.DateTime time = System.DateTime.Now.AddDays(1.0);

		String sYear = System.Convert.ToString(time.Year);
		String sMonth = System.Convert.ToString(time.Month);
		String sDay = System.Convert.ToString(time.Day);

		if(sMonth.Length < 2)
			sMonth = "0" + sMonth;
		if(sDay.Length < 2)
			sDay = "0" + sDay;

		String dateEnd = sYear + "-" + sMonth + "-" + sDay;

		txtDateEnd.Text = dateEnd;

		txtInAplNo.Clear();
		txtConsigneeCode.Clear();
		txtConsigneeCname.Clear();

		lvResult.Items.Clear();

		chkBlurredQuery.Checked = true;
	}

	private void KeyDownDel(System.Object sender, System.Windows.Forms.KeyEventArgs e)
	{
		// Marks Delete as handled in the date boxes, whose text is otherwise changed only through
		// KeyPressDate.
		if(e.KeyCode.Equals(Keys.Delete))
			e.Handled = true;
	}

	private void KeyPressDate(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
	{
		// Every key is marked handled first, so the TextBox never inserts a character itself; this
		// method writes all changes to Text.
		e.Handled = true;
		// Enter moves from start date to end date to the status combo.
		if(e.KeyChar == '\r') //按“回车”键 
		{
			if(sender.Equals(txtDateStart))
				txtDateEnd.Focus();
			else if(sender.Equals(txtDateEnd))
				comboBox1.Focus();

			return;
		}

		String sDateDefault = "";
		if(sender.Equals(txtDateStart))
			sDateDefault = "0000-00-00";
		else if(sender.Equals(txtDateEnd)) {
			System.DateTime time = System.DateTime.Now.AddDays(1.0);

			String sYear = System.Convert.ToString(time.Year);
			String sMonth = System.Convert.ToString(time.Month);
			String sDay = System.Convert.ToString(time.Day);

			if(sMonth.Length < 2)
				sMonth = "0" + sMonth;
			if(sDay.Length < 2)
				sDay = "0" + sDay;

			String str = sYear + "-" + sMonth + "-" + sDay;

			sDateDefault = str;
		}

		TextBox textBox = (TextBox)sender;

		String sContent = textBox.Text.Trim();
		int iLength = sContent.Length;

		//小于10位以下
		if(iLength < 10)
		{
			textBox.Text = sDateDefault;
			textBox.SelectionStart = 0;
			return;
		}

		int iSelectionStart = textBox.SelectionStart;
		char cHotkey = e.KeyChar;

		//处理“退格”键
		if(cHotkey == '\b')
		{
			// With the whole date selected, Backspace puts the box's default back.
			if(textBox.SelectionLength == 10)
			{
				textBox.Text = sDateDefault;
				textBox.SelectionStart = 0;
				return;
			}

			// Backspace with the caret at the start changes nothing.
			if(iSelectionStart <= 0)
				return;

			// Backspace zeroes the digit before the caret, skipping the hyphens at 4 and 7. With
			// the caret at 5, index 4 becomes 3, so the year's last digit is zeroed and the caret
			// rests at 3.
			iSelectionStart--;
			if(iSelectionStart == 4)
				iSelectionStart = 3;
			if(iSelectionStart == 7)
				iSelectionStart = 6;

			StringBuilder strBuffer = new StringBuilder(sContent);
			strBuffer[iSelectionStart] = '0';
			textBox.Text = strBuffer.ToString();
			textBox.SelectionStart = iSelectionStart;
			return;
		}


		//是否键入数字字符
		char ch = ('0');
		if(cHotkey >= '0' && cHotkey <= '9')
		{ //处理数字输入
			// The caret past the last digit accepts no more input.
			if(iSelectionStart == 10)
				return;

			// A caret sitting before a hyphen moves to the next digit, so the digit lands at index
			// 5 or 8.
			if(iSelectionStart == 4)
				iSelectionStart = 5;
			else if(iSelectionStart == 7)
				iSelectionStart = 8;

			// Each position limits the digit it will take. The year must begin "20", the month
			// tens digit is 0 or 1, month "00" and months above 12 are refused, the day tens digit
			// is at most 3, and a day tens digit of 3 allows only 0 or 1 after it. A tens digit of
			// 1 in the month or 3 in the day zeroes a ones digit that it would put out of range.
			// Day "00" and day 31 in short months are not rejected here.
			switch (iSelectionStart) {
				case 0: 
					if(cHotkey != '2')
						return;
					break;
				case 1: 
					if(cHotkey != '0')
						return;
					break;
				case 2: 
				case 3: 
				case 4: 
					break;
				case 5: 
					if(cHotkey > '1')
						return;
					// Example: month "09" with '1' typed at index 5 becomes "10", since "19" would
					// be out of range.
					if(cHotkey == '1' && sContent[6] > '2')
						sContent = sContent.Remove(6, 1).Insert(6, "0");
					break;
				case 6: 
					ch = sContent[5];
					if(ch == '1' && cHotkey > '2')
						return;
					if(ch == '0' && cHotkey == '0')
						return;
					break;
				case 7: 
					break;
				case 8: 
					if(cHotkey > '3')
						return;
					if(cHotkey == '3' && sContent[9] > '1')
						sContent = sContent.Remove(9, 1).Insert(9, "0");
					break;
				case 9: 
					ch = sContent[8];
					if(ch == '3' && cHotkey > '1')
						return;
					break;
			}

			StringBuilder strBuffer = new StringBuilder(sContent);
			strBuffer[iSelectionStart] = cHotkey;
			textBox.Text = strBuffer.ToString();
			strBuffer = null;
			// The caret moves one place right and jumps over a hyphen; typing at index 3 leaves it
			// at 5.
			iSelectionStart++;

			if(iSelectionStart == 4)
				iSelectionStart = 5;
			else if(iSelectionStart == 7)
				iSelectionStart = 8;

			textBox.SelectionStart = iSelectionStart;
		}
		else
		{
			//其它输入
		}
	}

	/// <summary>
	/// Text that is not exactly 10 characters, or lacks '-' at index 4 or 7, is replaced by
	/// "0000-00-00". Setting Text raises this handler again, but the default passes both tests, so
	/// it runs only once more.
	/// </summary>
	private void txtDateStart_TextChanged(System.Object sender, System.EventArgs e)
	{
		String strDateDefault = "0000-00-00";
		TextBox txtSender = (TextBox)sender;
		String strContent = txtSender.Text.Trim();
		int iLength = strContent.Length;
		if(iLength != 10)
		{
			txtSender.Text = strDateDefault;
			return;
		}

		bool bValid = true;

		for(int index = 0; index < iLength; index++)
		{
			char ch = strContent[index];
			if(index == 4 || index == 7)
			{
				if(ch != '-')
				{
					bValid = false;
				}
				else
					continue;
			}

			if(!bValid)
			{
				txtSender.Text = strDateDefault;
				break;
			}
		}
	}

	/// <summary>
	/// The end box has no TextChanged check; its format is kept only by KeyPressDate.
	/// </summary>
	private void txtDateEnd_TextChanged(System.Object sender, System.EventArgs e)
	{
	}

	private void KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
	{
		// Enter walks the filters in this order: number, inspection number, consignee code,
		// consignee name, then the start date. From the status combo it moves to the Query button.
		if(e.KeyChar == '\r') //按“回车”键 
		{
			if(sender.Equals(txtNumber))
				txtInAplNo.Focus();
			else if(sender.Equals(txtInAplNo))
				txtConsigneeCode.Focus();
			else if(sender.Equals(txtConsigneeCode))
				txtConsigneeCname.Focus();
			else if(sender.Equals(txtConsigneeCname))
				txtDateStart.Focus();
			else if(sender.Equals(comboBox1))
				btnQuery.Focus();
		}
	}

	/// <summary>
	/// One selected row returns its column-1 text. Several rows return their non-empty numbers
	/// joined by commas: rows "A", "" and "B" give "A,B". With nothing selected, a message is shown
	/// and the dialog stays open.
	/// </summary>
	private void btnSure_Click(System.Object sender, System.EventArgs e)
	{
		int nCount = lvResult.SelectedItems.Count;

		if(nCount == 0)
		{
			MessageBox.Show(this, "您需要首先选择单证！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			strInvNo = "";
		}
		else
		{
			if(nCount == 1)
			{
				strInvNo = lvResult.SelectedItems[0].SubItems[1].Text;
			}
			else if(nCount > 1)
			{
				strInvNo = "";
				for(int i = 0;i < nCount;i++)
				{
					ListViewItem item = lvResult.SelectedItems[i];
					String  invNo = item.SubItems[1].Text;
					if(!invNo.Equals(""))
					{
						// A comma goes only between non-empty numbers.
						if(strInvNo.Equals(""))
							strInvNo = invNo;
						else
							strInvNo = strInvNo + "," + invNo;
					}
				}
			}
			// Both branches close the dialog; when every selected row had an empty number, the
			// caller gets "".
			if(strInvNo.Equals(""))
			{
				strInvNo = "";
				this.Close();
			}
			else
				this.Close();
		}
	}

	private void btnCancle_Click(System.Object sender, System.EventArgs e)
	{
		//由于关闭时要实例化报检单，所以点取消时strInvNo也要设为空
		strInvNo = "";
		this.Close();
	}
}
}
