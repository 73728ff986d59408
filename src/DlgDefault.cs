/*
 * A settings dialog that loads default declaration values and entry switches from the
 * CiqS_In_Waste_DefaultInfo table into its fields, and writes them all back when OK is pressed.
 * The constructor opens one Command on the shared connection, fills five code combo boxes, loads
 * the stored values and then locks fields by switch. That Command and the rtst field are reused by
 * every query method. strDefaultKeys and getDefaultCtrls pair a key with a control by index, so
 * initData and setDataToSet rely on both arrays keeping the same order. Shared Enter, KeyPress and
 * Validating handlers select text, move focus on Enter and check codes or byte lengths.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using module0 ;
using com.ms.win32 ;
using com.ms.wfc.data ;
using com.ms.vjsharp.lang;
using StringBuffer = java.lang.StringBuffer;

namespace module77
{
	/// <summary>
	/// DlgDefault 的摘要说明。
	/// </summary>
	public partial class DlgDefault : System.Windows.Forms.Form
	{
		/// <summary>
		/// Path of the ini file that SingleInfo reads the hover help text from, under the
		/// application's current directory.
		/// </summary>
		private string strPromptFile = GlobalParam.getCurrentDir()+"\\module77\\helpinfo.ini";
		/// <summary>
		/// Buffer that SingleInfo fills for each lookup; its 1024 capacity matches the size passed
		/// to GetPrivateProfileString, and lbInfo shows whatever the last lookup left in it.
		/// </summary>
		private StringBuffer strPromptContent = new StringBuffer(1024);
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtConsigneeCnName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtConsigneeEnName;
		private System.Windows.Forms.TextBox txtConsignorEnName;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtConsignorCnName;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cbxDeclType;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox cbxTradeType;
		private System.Windows.Forms.ComboBox cbxPurpose;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox cbxConvTool;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox cbxPurposeOrg;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox cbxDeclOrg;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox txtGoodsPlace;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.TextBox txtCorpEnName;
		private System.Windows.Forms.TextBox txtCorpCnName;
		private System.Windows.Forms.TextBox txtRegNo;
		private System.Windows.Forms.TextBox txtDeclManNo;
		private System.Windows.Forms.ComboBox cbxCorpType;
		private System.Windows.Forms.TextBox txtLinkTel;
		private System.Windows.Forms.TextBox txtLinkMan;
		private System.Windows.Forms.CheckBox chkAutoInvNo;
		private System.Windows.Forms.CheckBox chkUseDefault;
		private System.Windows.Forms.ComboBox cbxArrivePlace;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
        public bool bDefaultInfo = true;

		public CheckBox cbxPrintBarCode;
		/// <summary>
		/// One Command shared by initData, setDataToSet, getEntName, GetNewFrm and getSwitchFromDB;
		/// each sets its own command text before executing.
		/// </summary>
		private Command stmt=null;
		private Recordset rtst=null;
		private CheckBox chkNewFrm;
		private TabControl tabControl1;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private CheckBox cbxIdMust;
		private CheckBox cbxConsigneeRegMust;
		private CheckBox cbPrintEndContrl;

		private Label lbInfo;

		private CheckBox chkTianJinSystem;
		private CheckBox cbxConsignorRegNo;
		private CheckBox cbxJunkSend;
		private CheckBox chkPrintPic;
		private CheckBox chkShipName;
		private CheckBox checkBoxCIQ;

		public DlgDefault()
		{
			// Windows 窗体支持所需
			InitializeComponent();
			// stmt must have its connection before initData queries the table; setCtrlState runs
			// last, so it disables fields that already hold their loaded values.
			stmt = new Command();
			stmt.setActiveConnection(ClsDataBaseCheck.getConn());

			initComboBox();
			initData();
			
			setCtrlState();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtGoodsPlace = new System.Windows.Forms.TextBox();
			this.cbxPurposeOrg = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.cbxDeclOrg = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.cbxArrivePlace = new System.Windows.Forms.ComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.cbxPurpose = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.cbxConvTool = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.cbxTradeType = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.cbxDeclType = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtConsignorEnName = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtConsignorCnName = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtConsigneeEnName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtConsigneeCnName = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.txtLinkTel = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.txtLinkMan = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.cbxCorpType = new System.Windows.Forms.ComboBox();
			this.label17 = new System.Windows.Forms.Label();
			this.txtDeclManNo = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.txtRegNo = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.txtCorpEnName = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.txtCorpCnName = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.chkShipName = new System.Windows.Forms.CheckBox();
			this.chkPrintPic = new System.Windows.Forms.CheckBox();
			this.cbxJunkSend = new System.Windows.Forms.CheckBox();
			this.cbxConsignorRegNo = new System.Windows.Forms.CheckBox();
			this.chkTianJinSystem = new System.Windows.Forms.CheckBox();
			this.lbInfo = new System.Windows.Forms.Label();
			this.cbPrintEndContrl = new System.Windows.Forms.CheckBox();
			this.cbxConsigneeRegMust = new System.Windows.Forms.CheckBox();
			this.cbxIdMust = new System.Windows.Forms.CheckBox();
			this.chkNewFrm = new System.Windows.Forms.CheckBox();
			this.cbxPrintBarCode = new System.Windows.Forms.CheckBox();
			this.chkUseDefault = new System.Windows.Forms.CheckBox();
			this.chkAutoInvNo = new System.Windows.Forms.CheckBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.checkBoxCIQ = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtGoodsPlace);
			this.groupBox1.Controls.Add(this.cbxPurposeOrg);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.cbxDeclOrg);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.cbxArrivePlace);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.cbxPurpose);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.cbxConvTool);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.cbxTradeType);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.cbxDeclType);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.txtConsignorEnName);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.txtConsignorCnName);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.txtConsigneeEnName);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.txtConsigneeCnName);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(552, 224);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "基本信息";
			// 
			// txtGoodsPlace
			// 
			this.txtGoodsPlace.Location = new System.Drawing.Point(359, 168);
			this.txtGoodsPlace.Name = "txtGoodsPlace";
			this.txtGoodsPlace.Size = new System.Drawing.Size(184, 21);
			this.txtGoodsPlace.TabIndex = 9;
			this.txtGoodsPlace.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
			this.txtGoodsPlace.Enter += new System.EventHandler(this.Enter);
			this.txtGoodsPlace.Validating += new System.ComponentModel.CancelEventHandler(this.Validating);
			// 
			// cbxPurposeOrg
			// 
			this.cbxPurposeOrg.Location = new System.Drawing.Point(359, 194);
			this.cbxPurposeOrg.Name = "cbxPurposeOrg";
			this.cbxPurposeOrg.Size = new System.Drawing.Size(184, 20);
			this.cbxPurposeOrg.TabIndex = 11;
			this.cbxPurposeOrg.Validating += new System.ComponentModel.CancelEventHandler(this.Validating);
			this.cbxPurposeOrg.Enter += new System.EventHandler(this.Enter);
			this.cbxPurposeOrg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(298, 197);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(53, 12);
			this.label9.TabIndex = 22;
			this.label9.Text = "目的机构";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbxDeclOrg
			// 
			this.cbxDeclOrg.Location = new System.Drawing.Point(104, 194);
			this.cbxDeclOrg.Name = "cbxDeclOrg";
			this.cbxDeclOrg.Size = new System.Drawing.Size(176, 20);
			this.cbxDeclOrg.TabIndex = 10;
			this.cbxDeclOrg.Validating += new System.ComponentModel.CancelEventHandler(this.Validating);
			this.cbxDeclOrg.Enter += new System.EventHandler(this.Enter);
			this.cbxDeclOrg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(35, 197);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(53, 12);
			this.label10.TabIndex = 20;
			this.label10.Text = "施检机构";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(298, 172);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(53, 12);
			this.label11.TabIndex = 18;
			this.label11.Text = "货存地点";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbxArrivePlace
			// 
			this.cbxArrivePlace.Location = new System.Drawing.Point(104, 168);
			this.cbxArrivePlace.Name = "cbxArrivePlace";
			this.cbxArrivePlace.Size = new System.Drawing.Size(176, 20);
			this.cbxArrivePlace.TabIndex = 8;
			this.cbxArrivePlace.Validating += new System.ComponentModel.CancelEventHandler(this.Validating);
			this.cbxArrivePlace.Enter += new System.EventHandler(this.Enter);
			this.cbxArrivePlace.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(47, 173);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(41, 12);
			this.label12.TabIndex = 16;
			this.label12.Text = "目的地";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbxPurpose
			// 
			this.cbxPurpose.Location = new System.Drawing.Point(360, 143);
			this.cbxPurpose.Name = "cbxPurpose";
			this.cbxPurpose.Size = new System.Drawing.Size(184, 20);
			this.cbxPurpose.TabIndex = 7;
			this.cbxPurpose.Validating += new System.ComponentModel.CancelEventHandler(this.Validating);
			this.cbxPurpose.Enter += new System.EventHandler(this.Enter);
			this.cbxPurpose.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(323, 146);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(29, 12);
			this.label7.TabIndex = 14;
			this.label7.Text = "用途";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbxConvTool
			// 
			this.cbxConvTool.Location = new System.Drawing.Point(104, 143);
			this.cbxConvTool.Name = "cbxConvTool";
			this.cbxConvTool.Size = new System.Drawing.Size(176, 20);
			this.cbxConvTool.TabIndex = 6;
			this.cbxConvTool.Validating += new System.ComponentModel.CancelEventHandler(this.Validating);
			this.cbxConvTool.Enter += new System.EventHandler(this.Enter);
			this.cbxConvTool.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(35, 148);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(53, 12);
			this.label8.TabIndex = 12;
			this.label8.Text = "运输工具";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbxTradeType
			// 
			this.cbxTradeType.Location = new System.Drawing.Point(360, 117);
			this.cbxTradeType.Name = "cbxTradeType";
			this.cbxTradeType.Size = new System.Drawing.Size(184, 20);
			this.cbxTradeType.TabIndex = 5;
			this.cbxTradeType.Validating += new System.ComponentModel.CancelEventHandler(this.Validating);
			this.cbxTradeType.Enter += new System.EventHandler(this.Enter);
			this.cbxTradeType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(298, 122);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(53, 12);
			this.label6.TabIndex = 10;
			this.label6.Text = "贸易方式";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbxDeclType
			// 
			this.cbxDeclType.Location = new System.Drawing.Point(104, 117);
			this.cbxDeclType.Name = "cbxDeclType";
			this.cbxDeclType.Size = new System.Drawing.Size(176, 20);
			this.cbxDeclType.TabIndex = 4;
			this.cbxDeclType.Validating += new System.ComponentModel.CancelEventHandler(this.Validating);
			this.cbxDeclType.Enter += new System.EventHandler(this.Enter);
			this.cbxDeclType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(35, 122);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(53, 12);
			this.label5.TabIndex = 8;
			this.label5.Text = "报检类别";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtConsignorEnName
			// 
			this.txtConsignorEnName.Location = new System.Drawing.Point(104, 91);
			this.txtConsignorEnName.MaxLength = 150;
			this.txtConsignorEnName.Name = "txtConsignorEnName";
			this.txtConsignorEnName.Size = new System.Drawing.Size(440, 21);
			this.txtConsignorEnName.TabIndex = 3;
			this.txtConsignorEnName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
			this.txtConsignorEnName.Enter += new System.EventHandler(this.Enter);
			this.txtConsignorEnName.Validating += new System.ComponentModel.CancelEventHandler(this.Validating);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(11, 95);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(77, 12);
			this.label3.TabIndex = 6;
			this.label3.Text = "发货人(英文)";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtConsignorCnName
			// 
			this.txtConsignorCnName.Location = new System.Drawing.Point(104, 66);
			this.txtConsignorCnName.MaxLength = 50;
			this.txtConsignorCnName.Name = "txtConsignorCnName";
			this.txtConsignorCnName.Size = new System.Drawing.Size(440, 21);
			this.txtConsignorCnName.TabIndex = 2;
			this.txtConsignorCnName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
			this.txtConsignorCnName.Enter += new System.EventHandler(this.Enter);
			this.txtConsignorCnName.Validating += new System.ComponentModel.CancelEventHandler(this.Validating);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(11, 71);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(77, 12);
			this.label4.TabIndex = 4;
			this.label4.Text = "发货人(中文)";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtConsigneeEnName
			// 
			this.txtConsigneeEnName.Location = new System.Drawing.Point(104, 41);
			this.txtConsigneeEnName.MaxLength = 150;
			this.txtConsigneeEnName.Name = "txtConsigneeEnName";
			this.txtConsigneeEnName.Size = new System.Drawing.Size(440, 21);
			this.txtConsigneeEnName.TabIndex = 1;
			this.txtConsigneeEnName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
			this.txtConsigneeEnName.Enter += new System.EventHandler(this.Enter);
			this.txtConsigneeEnName.Validating += new System.ComponentModel.CancelEventHandler(this.Validating);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(11, 45);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(77, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "收货人(英文)";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtConsigneeCnName
			// 
			this.txtConsigneeCnName.Location = new System.Drawing.Point(104, 16);
			this.txtConsigneeCnName.MaxLength = 50;
			this.txtConsigneeCnName.Name = "txtConsigneeCnName";
			this.txtConsigneeCnName.Size = new System.Drawing.Size(440, 21);
			this.txtConsigneeCnName.TabIndex = 0;
			this.txtConsigneeCnName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
			this.txtConsigneeCnName.Enter += new System.EventHandler(this.Enter);
			this.txtConsigneeCnName.Validating += new System.ComponentModel.CancelEventHandler(this.Validating);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(11, 21);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(77, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "收货人(中文)";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.txtLinkTel);
			this.groupBox2.Controls.Add(this.label19);
			this.groupBox2.Controls.Add(this.txtLinkMan);
			this.groupBox2.Controls.Add(this.label20);
			this.groupBox2.Controls.Add(this.cbxCorpType);
			this.groupBox2.Controls.Add(this.label17);
			this.groupBox2.Controls.Add(this.txtDeclManNo);
			this.groupBox2.Controls.Add(this.label16);
			this.groupBox2.Controls.Add(this.txtRegNo);
			this.groupBox2.Controls.Add(this.label15);
			this.groupBox2.Controls.Add(this.txtCorpEnName);
			this.groupBox2.Controls.Add(this.label13);
			this.groupBox2.Controls.Add(this.txtCorpCnName);
			this.groupBox2.Controls.Add(this.label14);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.groupBox2.Location = new System.Drawing.Point(0, 229);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(552, 120);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "企业信息";
			// 
			// txtLinkTel
			// 
			this.txtLinkTel.Location = new System.Drawing.Point(269, 90);
			this.txtLinkTel.MaxLength = 18;
			this.txtLinkTel.Name = "txtLinkTel";
			this.txtLinkTel.Size = new System.Drawing.Size(104, 21);
			this.txtLinkTel.TabIndex = 6;
			this.txtLinkTel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
			this.txtLinkTel.Enter += new System.EventHandler(this.Enter);
			this.txtLinkTel.Validating += new System.ComponentModel.CancelEventHandler(this.Validating);
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(209, 95);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(53, 12);
			this.label19.TabIndex = 33;
			this.label19.Text = "联系电话";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtLinkMan
			// 
			this.txtLinkMan.Location = new System.Drawing.Point(104, 90);
			this.txtLinkMan.MaxLength = 8;
			this.txtLinkMan.Name = "txtLinkMan";
			this.txtLinkMan.Size = new System.Drawing.Size(96, 21);
			this.txtLinkMan.TabIndex = 5;
			this.txtLinkMan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
			this.txtLinkMan.Enter += new System.EventHandler(this.Enter);
			this.txtLinkMan.Validating += new System.ComponentModel.CancelEventHandler(this.Validating);
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(22, 95);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(65, 12);
			this.label20.TabIndex = 31;
			this.label20.Text = "企业联系人";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbxCorpType
			// 
			this.cbxCorpType.Location = new System.Drawing.Point(440, 64);
			this.cbxCorpType.Name = "cbxCorpType";
			this.cbxCorpType.Size = new System.Drawing.Size(104, 20);
			this.cbxCorpType.TabIndex = 4;
			this.cbxCorpType.Validating += new System.ComponentModel.CancelEventHandler(this.Validating);
			this.cbxCorpType.Enter += new System.EventHandler(this.Enter);
			this.cbxCorpType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(380, 69);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(53, 12);
			this.label17.TabIndex = 29;
			this.label17.Text = "企业性质";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtDeclManNo
			// 
			this.txtDeclManNo.Location = new System.Drawing.Point(269, 65);
			this.txtDeclManNo.MaxLength = 10;
			this.txtDeclManNo.Name = "txtDeclManNo";
			this.txtDeclManNo.Size = new System.Drawing.Size(104, 21);
			this.txtDeclManNo.TabIndex = 3;
			this.txtDeclManNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
			this.txtDeclManNo.Enter += new System.EventHandler(this.Enter);
			this.txtDeclManNo.Validating += new System.ComponentModel.CancelEventHandler(this.Validating);
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(197, 70);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(65, 12);
			this.label16.TabIndex = 27;
			this.label16.Text = "报检员编码";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtRegNo
			// 
			this.txtRegNo.Location = new System.Drawing.Point(104, 65);
			this.txtRegNo.MaxLength = 10;
			this.txtRegNo.Name = "txtRegNo";
			this.txtRegNo.Size = new System.Drawing.Size(96, 21);
			this.txtRegNo.TabIndex = 2;
			this.txtRegNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
			this.txtRegNo.Enter += new System.EventHandler(this.Enter);
			this.txtRegNo.Validating += new System.ComponentModel.CancelEventHandler(this.Validating);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(22, 70);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(65, 12);
			this.label15.TabIndex = 25;
			this.label15.Text = "报检登记号";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCorpEnName
			// 
			this.txtCorpEnName.Location = new System.Drawing.Point(104, 40);
			this.txtCorpEnName.MaxLength = 150;
			this.txtCorpEnName.Name = "txtCorpEnName";
			this.txtCorpEnName.Size = new System.Drawing.Size(440, 21);
			this.txtCorpEnName.TabIndex = 1;
			this.txtCorpEnName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
			this.txtCorpEnName.Enter += new System.EventHandler(this.Enter);
			this.txtCorpEnName.Validating += new System.ComponentModel.CancelEventHandler(this.Validating);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(6, 45);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(89, 12);
			this.label13.TabIndex = 6;
			this.label13.Text = "单位名称(英文)";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCorpCnName
			// 
			this.txtCorpCnName.Location = new System.Drawing.Point(104, 15);
			this.txtCorpCnName.MaxLength = 50;
			this.txtCorpCnName.Name = "txtCorpCnName";
			this.txtCorpCnName.Size = new System.Drawing.Size(440, 21);
			this.txtCorpCnName.TabIndex = 0;
			this.txtCorpCnName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
			this.txtCorpCnName.Enter += new System.EventHandler(this.Enter);
			this.txtCorpCnName.Validating += new System.ComponentModel.CancelEventHandler(this.Validating);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(6, 21);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(89, 12);
			this.label14.TabIndex = 4;
			this.label14.Text = "单位名称(中文)";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.checkBoxCIQ);
			this.groupBox3.Controls.Add(this.chkShipName);
			this.groupBox3.Controls.Add(this.chkPrintPic);
			this.groupBox3.Controls.Add(this.cbxJunkSend);
			this.groupBox3.Controls.Add(this.cbxConsignorRegNo);
			this.groupBox3.Controls.Add(this.chkTianJinSystem);
			this.groupBox3.Controls.Add(this.lbInfo);
			this.groupBox3.Controls.Add(this.cbPrintEndContrl);
			this.groupBox3.Controls.Add(this.cbxConsigneeRegMust);
			this.groupBox3.Controls.Add(this.cbxIdMust);
			this.groupBox3.Controls.Add(this.chkNewFrm);
			this.groupBox3.Controls.Add(this.cbxPrintBarCode);
			this.groupBox3.Controls.Add(this.chkUseDefault);
			this.groupBox3.Controls.Add(this.chkAutoInvNo);
			this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox3.Location = new System.Drawing.Point(0, 0);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(552, 349);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "录入规则";
			// 
			// chkShipName
			// 
			this.chkShipName.AutoSize = true;
			this.chkShipName.Location = new System.Drawing.Point(394, 128);
			this.chkShipName.Name = "chkShipName";
			this.chkShipName.Size = new System.Drawing.Size(132, 16);
			this.chkShipName.TabIndex = 58;
			this.chkShipName.Text = "非海运的船名不必填";
			this.chkShipName.UseVisualStyleBackColor = true;
			// 
			// chkPrintPic
			// 
			this.chkPrintPic.Location = new System.Drawing.Point(248, 124);
			this.chkPrintPic.Name = "chkPrintPic";
			this.chkPrintPic.Size = new System.Drawing.Size(128, 24);
			this.chkPrintPic.TabIndex = 57;
			this.chkPrintPic.Text = "打印单据带底图";
			// 
			// cbxJunkSend
			// 
			this.cbxJunkSend.Location = new System.Drawing.Point(24, 124);
			this.cbxJunkSend.Name = "cbxJunkSend";
			this.cbxJunkSend.Size = new System.Drawing.Size(228, 24);
			this.cbxJunkSend.TabIndex = 41;
			this.cbxJunkSend.Text = "废料电子监管自动报检(需重启iDecl)";
			// 
			// cbxConsignorRegNo
			// 
			this.cbxConsignorRegNo.Location = new System.Drawing.Point(394, 94);
			this.cbxConsignorRegNo.Name = "cbxConsignorRegNo";
			this.cbxConsignorRegNo.Size = new System.Drawing.Size(110, 24);
			this.cbxConsignorRegNo.TabIndex = 40;
			this.cbxConsignorRegNo.Text = "发货人代码必填";
			// 
			// chkTianJinSystem
			// 
			this.chkTianJinSystem.Location = new System.Drawing.Point(210, 90);
			this.chkTianJinSystem.Name = "chkTianJinSystem";
			this.chkTianJinSystem.Size = new System.Drawing.Size(140, 24);
			this.chkTianJinSystem.TabIndex = 39;
			this.chkTianJinSystem.Text = "天津三集中系统";
			// 
			// lbInfo
			// 
			this.lbInfo.ForeColor = System.Drawing.Color.Blue;
			this.lbInfo.Location = new System.Drawing.Point(8, 298);
			this.lbInfo.Name = "lbInfo";
			this.lbInfo.Size = new System.Drawing.Size(536, 40);
			this.lbInfo.TabIndex = 15;
			// 
			// cbPrintEndContrl
			// 
			this.cbPrintEndContrl.Location = new System.Drawing.Point(26, 94);
			this.cbPrintEndContrl.Name = "cbPrintEndContrl";
			this.cbPrintEndContrl.Size = new System.Drawing.Size(174, 24);
			this.cbPrintEndContrl.TabIndex = 14;
			this.cbPrintEndContrl.Text = "打印报检单附页以***结束";
			this.cbPrintEndContrl.MouseEnter += new System.EventHandler(this.CheckInfo);
			// 
			// cbxConsigneeRegMust
			// 
			this.cbxConsigneeRegMust.Location = new System.Drawing.Point(394, 60);
			this.cbxConsigneeRegMust.Name = "cbxConsigneeRegMust";
			this.cbxConsigneeRegMust.Size = new System.Drawing.Size(110, 24);
			this.cbxConsigneeRegMust.TabIndex = 13;
			this.cbxConsigneeRegMust.Text = "收货人代码必填";
			this.cbxConsigneeRegMust.MouseEnter += new System.EventHandler(this.CheckInfo);
			// 
			// cbxIdMust
			// 
			this.cbxIdMust.Location = new System.Drawing.Point(210, 60);
			this.cbxIdMust.Name = "cbxIdMust";
			this.cbxIdMust.Size = new System.Drawing.Size(116, 24);
			this.cbxIdMust.TabIndex = 12;
			this.cbxIdMust.Text = "报检员编码必填";
			this.cbxIdMust.MouseEnter += new System.EventHandler(this.CheckInfo);
			// 
			// chkNewFrm
			// 
			this.chkNewFrm.Location = new System.Drawing.Point(26, 60);
			this.chkNewFrm.Name = "chkNewFrm";
			this.chkNewFrm.Size = new System.Drawing.Size(112, 24);
			this.chkNewFrm.TabIndex = 7;
			this.chkNewFrm.Text = "使用新录入界面";
			this.chkNewFrm.MouseEnter += new System.EventHandler(this.CheckInfo);
			// 
			// cbxPrintBarCode
			// 
			this.cbxPrintBarCode.Location = new System.Drawing.Point(394, 26);
			this.cbxPrintBarCode.Name = "cbxPrintBarCode";
			this.cbxPrintBarCode.Size = new System.Drawing.Size(128, 24);
			this.cbxPrintBarCode.TabIndex = 3;
			this.cbxPrintBarCode.Text = "打印条码粘贴标志";
			this.cbxPrintBarCode.MouseEnter += new System.EventHandler(this.CheckInfo);
			// 
			// chkUseDefault
			// 
			this.chkUseDefault.Checked = true;
			this.chkUseDefault.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkUseDefault.Location = new System.Drawing.Point(210, 30);
			this.chkUseDefault.Name = "chkUseDefault";
			this.chkUseDefault.Size = new System.Drawing.Size(152, 19);
			this.chkUseDefault.TabIndex = 1;
			this.chkUseDefault.Text = "新报检单使用默认信息";
			this.chkUseDefault.MouseEnter += new System.EventHandler(this.CheckInfo);
			this.chkUseDefault.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
			// 
			// chkAutoInvNo
			// 
			this.chkAutoInvNo.Checked = true;
			this.chkAutoInvNo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAutoInvNo.Location = new System.Drawing.Point(26, 28);
			this.chkAutoInvNo.Name = "chkAutoInvNo";
			this.chkAutoInvNo.Size = new System.Drawing.Size(152, 19);
			this.chkAutoInvNo.TabIndex = 0;
			this.chkAutoInvNo.Text = "系统自动生成录入序号";
			this.chkAutoInvNo.MouseEnter += new System.EventHandler(this.CheckInfo);
			this.chkAutoInvNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(392, 390);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(83, 23);
			this.btnOk.TabIndex = 3;
			this.btnOk.TabStop = false;
			this.btnOk.Text = "确定(&O)";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(482, 390);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(83, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.TabStop = false;
			this.btnCancel.Text = "取消(&C)";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new System.Drawing.Point(8, 8);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(560, 374);
			this.tabControl1.TabIndex = 5;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupBox1);
			this.tabPage1.Controls.Add(this.groupBox2);
			this.tabPage1.Location = new System.Drawing.Point(4, 21);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(552, 349);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = " 单证默认信息 ";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.groupBox3);
			this.tabPage2.Location = new System.Drawing.Point(4, 21);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(552, 349);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = " 单证控制信息 ";
			// 
			// checkBoxCIQ
			// 
			this.checkBoxCIQ.Location = new System.Drawing.Point(24, 154);
			this.checkBoxCIQ.Name = "checkBoxCIQ";
			this.checkBoxCIQ.Size = new System.Drawing.Size(104, 24);
			this.checkBoxCIQ.TabIndex = 59;
			this.checkBoxCIQ.Text = "CIQ代码必填";
			// 
			// DlgDefault
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(580, 422);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgDefault";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "设置默认数据";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Closes without calling setDataToSet, so edits made in the dialog are not stored.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
        }

        public virtual void setCtrlState()
		{
            // For license type "2" both switches are skipped and every field stays enabled;
            // otherwise each field is disabled only when its switch reads false, and true is
            // passed as the third argument to getSwitchState.
            if (GlobalParam.getLicense() != null && GlobalParam.getLicense().strType.Equals("2"))
                return; //主机企业代码不做控制
            bool sw = true;
            sw = GlobalFunc.getSwitchState("MODULE77", "AllowModifyDeclName", true);
            if (!sw)
                txtCorpCnName.Enabled = false;
            sw = GlobalFunc.getSwitchState("MODULE77", "AllowModifyConsignee", true);
            if (!sw)
                txtConsigneeCnName.Enabled = false;
        }

        /// <summary>
        /// License type "2" makes txtRegNo editable with the window colour and returns without
        /// loading anything.
        /// </summary>
        public virtual void initRst()
        {
            bool sw = true;
            if (GlobalParam.getLicense() != null && GlobalParam.getLicense().strType.Equals("2")) //主机企业代码
                sw = false;
            if (sw == false)
            {
                txtRegNo.ReadOnly = false;
                txtRegNo.BackColor=(Color.FromKnownColor(System.Drawing.KnownColor.Window));
                return;
            }
            // A CorpRegNo without a colon is fixed into txtRegNo as read-only with the control
            // colour; one that contains a colon leaves the field as it is.
            DlgRstInfoCheck.load();
            if (DlgRstInfoCheck.CorpRegNo.IndexOf(":") < 0)
            {
                txtRegNo.ReadOnly = true;
                txtRegNo.BackColor = (Color.FromKnownColor(System.Drawing.KnownColor.Control));
                txtRegNo.Text = DlgRstInfoCheck.CorpRegNo;
            }
        }

		/// <summary>
		/// cbxArrivePlace, cbxDeclOrg and cbxPurposeOrg are not filled here; only Validating calls
		/// ClsCode for them.
		/// </summary>
		public virtual void initComboBox()
		{
			//企业性质
			ClsCode.initComboBox(cbxCorpType,0x05);
			//报检类别
			ClsCode.initComboBox(cbxDeclType,0x06);
			//贸易方式
			ClsCode.initComboBox(cbxTradeType,0x07);
			//用途
			ClsCode.initComboBox(cbxPurpose,0x08);
			//运输工具
			ClsCode.initComboBox(cbxConvTool,0x09);
		}

		// The keys of the stored defaults in CiqS_In_Waste_DefaultInfo, one for each control of
		// getDefaultCtrls at the same index. chkNewFrm is kept as 'IsNewFrm', which GetNewFrm reads.
		private static readonly String[] strDefaultKeys = {
			"ConsigneeCnName", "ConsigneeEnName", "ConsignorCnName", "ConsignorEnName", "DeclType",
			"TradeType", "ConvTool", "Purpose", "ArrivePlace", "GoodsPlace", "DeclOrg", "PurposeOrg",
			"CorpCnName", "CorpEnName", "RegNo", "DeclManNo", "CorpType", "LinkMan", "LinkTel",
			"AutoInvNo", "UseDefault", "PrintBarCode", "IsNewFrm", "IdMust", "ConsigneeRegMust",
			"PrintEndContrl", "TianJinSystem", "ConsignorRegNo", "JunkSend", "PrintPic", "ShipName", "CIQ"};

		// The text boxes and combo boxes of 单证默认信息, then the check boxes of 单证控制信息.
		private Control[] getDefaultCtrls()
		{
			// Both arrays hold 32 entries, for example index 22 pairs chkNewFrm with "IsNewFrm".
			// Several cbx-named entries are CheckBox objects, and initData and setDataToSet test
			// the type rather than the name.
			return new Control[] {
				txtConsigneeCnName, txtConsigneeEnName, txtConsignorCnName, txtConsignorEnName, cbxDeclType,
				cbxTradeType, cbxConvTool, cbxPurpose, cbxArrivePlace, txtGoodsPlace, cbxDeclOrg, cbxPurposeOrg,
				txtCorpCnName, txtCorpEnName, txtRegNo, txtDeclManNo, cbxCorpType, txtLinkMan, txtLinkTel,
				chkAutoInvNo, chkUseDefault, cbxPrintBarCode, chkNewFrm, cbxIdMust, cbxConsigneeRegMust,
				cbPrintEndContrl, chkTianJinSystem, cbxConsignorRegNo, cbxJunkSend, chkPrintPic, chkShipName, checkBoxCIQ};
		}

		/// <summary>
		/// Loads the stored defaults into their fields; "1" checks a box and "0" clears it. A key that
		/// is not stored leaves its field as the designer set it.
		/// </summary>
		public virtual void initData()
		{
			Control[] ctrls = getDefaultCtrls();
			stmt.setCommandText("Select X_code,X_Name from CiqS_In_Waste_DefaultInfo");
			rtst = stmt.execute();
			while(rtst.getEOF() == false){
				// An unknown key gives -1 and the row is skipped. If a key is stored twice, the
				// later row wins. Example: the row ("PrintPic", "1") gives index 29, chkPrintPic,
				// which gets checked; any value other than "1" clears a box.
				int i = Array.IndexOf(strDefaultKeys, GlobalFunc.getCorrectValue(rtst.getField(0).getString()));
				String value1 = GlobalFunc.getCorrectValue(rtst.getField(1).getString());
				if (i >= 0 && ctrls[i] is CheckBox)
					((CheckBox)ctrls[i]).Checked = value1.Equals("1");
				else if (i >= 0)
					ctrls[i].Text = value1;
				rtst.moveNext();
			}
			rtst.close();
		}

		/// <summary>
		/// Stores every field under its key, a check box as "1" or "0".
		/// </summary>
		public virtual void setDataToSet()
		{
			Control[] ctrls = getDefaultCtrls();
			// Each key is deleted before it is inserted, so the table ends with one row per key
			// even if duplicates were stored.
			for (int i = 0; i < ctrls.Length; i++){
				// Text is stored as it stands; trimming and byte truncation happen only if
				// Validating ran for that box.
				String value1 = ctrls[i].Text;
				if (ctrls[i] is CheckBox)
					value1 = ((CheckBox)ctrls[i]).Checked ? "1" : "0";
				stmt.setCommandText("Delete from CiqS_In_Waste_DefaultInfo where X_code = ?");
				stmt.execute(new Object[] {strDefaultKeys[i]});
				stmt.setCommandText("Insert into CiqS_In_Waste_DefaultInfo (X_code,X_Name) values (?,?)");
				stmt.execute(new Object[] {strDefaultKeys[i], value1});
			}
		}

		/// <summary>
		/// Looks the registration number in regNo up in CiqS_T_Ent_Info, strLimit appended to the
		/// condition. Found, regNo gets the stored number, cnName the Chinese name and enName (when
		/// given) the English name; not found, they stay as they are.
		/// </summary>
		public virtual void getEntName(StringBuffer regNo, StringBuffer cnName, StringBuffer enName, String strLimit)
		{
			// strLimit is added to the SQL text as given; the only caller here passes either "" or
			// a REG_NO_LIMIT condition.
			stmt.setCommandText("Select REG_NO,ENT_CNAME,ENT_ENAME from CiqS_T_Ent_Info where REG_NO = ?" + strLimit);
			rtst = stmt.execute(new Object[] {regNo.ToString()});
			// Only the first matching row is used. The buffers are cleared and refilled only on a
			// match, so callers can test cnName for empty.
			if(rtst.getEOF() == false){
				regNo.setLength(0);
				regNo.append(GlobalFunc.getCorrectValue(rtst.getField(0).getString()));
				cnName.setLength(0);
				cnName.append(GlobalFunc.getCorrectValue(rtst.getField(1).getString()));
				// A null enName skips the English name; KeyPress passes null because the dialog
				// reads only the Chinese name.
				if (enName != null){
					enName.setLength(0);
					enName.append(GlobalFunc.getCorrectValue(rtst.getField(2).getString()));
				}
			}
			rtst.close();
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// Saves every field, then closes. No checks run here beyond what Validating did as
			// focus moved.
			setDataToSet();
			this.Close();

		}

		private void Enter(object sender, System.EventArgs e)
		{
			// Decides by type name: a name ending in TEXTBOX selects as a TextBox, and anything
			// else is cast to ComboBox. The handler is wired only to text and combo boxes.
			if(StringImpl.endsWith(StringImpl.toUpperCase(sender.GetType().Name),"TEXTBOX"))
				((TextBox)sender).SelectAll();
			else
				((ComboBox)sender).SelectAll();
		}

		private void KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only the Enter key is taken. Marking it handled consumes the key, and focus moves
			// along a fixed chain that wraps from txtLinkTel to the second tab and from
			// chkUseDefault back to the first.
			if(e.KeyChar == '\r')
			{
				e.Handled = true;
				if (sender.Equals(cbxConvTool))
					cbxPurpose.Focus();
				else if (sender.Equals(cbxDeclType))
					cbxTradeType.Focus();
				else if (sender.Equals(cbxDeclOrg))
					cbxPurposeOrg.Focus();
				else if (sender.Equals(cbxPurposeOrg))
				{
					// Jumps past txtCorpCnName when setCtrlState has disabled it.
					if (txtCorpCnName.Enabled)
						txtCorpCnName.Focus();
					else
						txtCorpEnName.Focus();
				}
				else if (sender.Equals(cbxCorpType))
					txtLinkMan.Focus();
				else if (sender.Equals(cbxTradeType))
					cbxConvTool.Focus();
				else if (sender.Equals(cbxPurpose))
					cbxArrivePlace.Focus();
				else if (sender.Equals(cbxArrivePlace))
					txtGoodsPlace.Focus();
				else if (sender.Equals(txtGoodsPlace))
					cbxDeclOrg.Focus();
				else if(sender.Equals(txtRegNo)){
					// Enter in txtRegNo looks up the trimmed number. When the restAllowedRegNos
					// switch is on (false is passed as the third argument) the lookup adds
					// REG_NO_LIMIT = '1'. txtRegNo is always rewritten, with the trimmed or the
					// stored number. txtCorpCnName changes only when a name was found.
					StringBuffer out1 = new StringBuffer();
					String temp = StringImpl.trim(txtRegNo.Text);
					StringBuffer in1 = new StringBuffer(temp);
					String strRightLimit = "";
					if(GlobalFunc.getSwitchState("MODULE77","restAllowedRegNos", false))
						strRightLimit = " AND REG_NO_LIMIT = '1'";

					getEntName(in1, out1, null, strRightLimit);
					txtRegNo.Text = in1.ToString();
					if (!StringImpl.equals(out1.ToString(), "")){
						txtCorpCnName.Text = out1.ToString();
					}
					if (txtDeclManNo.Enabled)
						txtDeclManNo.Focus();
					else
						cbxCorpType.Focus();
				}else if (sender.Equals(txtDeclManNo))
					cbxCorpType.Focus();
				else if (sender.Equals(cbxCorpType))
					txtLinkMan.Focus();
				else if (sender.Equals(txtLinkMan))
					txtLinkTel.Focus();
				else if (sender.Equals(txtLinkTel))
				{
					tabControl1.SelectedTab = tabPage2;
					chkAutoInvNo.Focus();
				}
				else if (sender.Equals(txtCorpCnName))
					txtCorpEnName.Focus();
				else if (sender.Equals(txtCorpEnName))
					txtRegNo.Focus();
				else if(sender.Equals(txtConsignorCnName))
					txtConsignorEnName.Focus();
				else if(sender.Equals(txtConsignorEnName))
					cbxDeclType.Focus();
				else if(sender.Equals(txtConsigneeCnName))
					txtConsigneeEnName.Focus();
				else if(sender.Equals(txtConsigneeEnName))
					txtConsignorCnName.Focus();
				else if(sender.Equals(chkAutoInvNo))
					chkUseDefault.Focus();
				else if(sender.Equals(chkUseDefault))
				{
					tabControl1.SelectedTab = tabPage1;
					txtConsigneeCnName.Focus();
				}

			}
		}

		private void Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// A blank combo box passes. Text that getCodeOrName resolves to a non-empty code also
			// passes without a lookup.
			if(StringImpl.endsWith(StringImpl.toUpperCase(sender.GetType().Name),"COMBOBOX")){
				ComboBox cbx = ((ComboBox)sender);
				String comBoxTxt = StringImpl.trim(cbx.Text);
				if (StringImpl.equals(comBoxTxt, ""))
					return;
				String tempCode = GlobalFunc.getCodeOrName(comBoxTxt,0);
				if (!StringImpl.equals(tempCode, ""))
					return;
				// ret starts at 1, so a combo box not listed below is accepted. Each listed box
				// gets its list from its own code table, and a result of 0 cancels validation so
				// focus stays in the box.
				int ret = 1;
				if (sender.Equals(cbxConvTool)){

					ret = ClsCode.setExCombox(cbxConvTool,"X_CODE","X_NAME","X_ENAME","CiqS_C_Transport_Mode_Dev" ,"order by X_CODE ASC","");
				}
				else if (sender.Equals(cbxDeclType)){
					ret = ClsCode.setExCombox(cbxDeclType,"X_CODE","X_NAME",null,"CiqS_C_Imp_Decl_Type" ,"order by X_CODE ASC","");
				}
				else if (sender.Equals(cbxDeclOrg))
					ret = ClsCode.setCombox(cbxDeclOrg,"Org_Code","Org_Cname","Org_Ename","CiqS_T_Org_Info" ,"order by Org_Code ASC","");
				else if (sender.Equals(cbxPurposeOrg))
					ret = ClsCode.setCombox(cbxPurposeOrg,"Org_Code","Org_Cname","Org_Ename","CiqS_T_Org_Info" ,"order by Org_Code ASC","");
				else if (sender.Equals(cbxCorpType))
					ret = ClsCode.setExCombox(cbxCorpType,"X_CODE","X_NAME",null,"CiqS_C_Ent_Eco_Type" ,"order by X_CODE ASC","");
				else if (sender.Equals(cbxTradeType)){

					ret = ClsCode.setExCombox(cbxTradeType,"X_CODE","X_NAME",null,"CiqS_C_Trade_Mode" ,"order by X_CODE ASC","");

				}
				else if (sender.Equals(cbxPurpose)){
					ret = ClsCode.setExCombox(cbxPurpose,"X_CODE","X_NAME",null,"CiqS_C_Usage" ,"order by X_CODE ASC","");

				}
				else if (sender.Equals(cbxArrivePlace))
					ret = ClsCode.setCombox(cbxArrivePlace,"X_CODE","X_CnNAME","X_EnName","CiqS_C_Dom_Region" ,"order by X_CODE ASC","");

				if (ret == 0)
					e.Cancel = true;

			}
			else
			{
				// The trimmed text is written back before the length check, so trimming happens
				// even when the limit is skipped.
				TextBox tb = ((TextBox)sender);
				int tb_maxLen = tb.MaxLength;
				String tb_txt = StringImpl.trim(tb.Text);
				tb.Text = tb_txt;
				// A box with no MaxLength set keeps the TextBox default of 32767, txtGoodsPlace
				// for one, and so skips the byte check.
				if (tb_maxLen <= 0 || tb_maxLen > 10000)
					return;
				if (StringImpl.equals(tb_txt, ""))
					return;

				// Byte-length truncation: MaxLength counts characters, but this cuts the text to
				// fit MaxLength bytes in the default encoding. A byte of 128 or more is taken to
				// start a two-byte character, so the walk steps by 2 there and never splits such a
				// pair: a pair that ends at the limit is kept, one that would pass it is left out.
				// Example: MaxLength 8 and text "AB" plus three double-byte characters (8 bytes)
				// passes unchanged; with four of them (10 bytes) the walk stops at index 7 and
				// keeps bytes 0..7, and "A" plus four (9 bytes) keeps bytes 0..6.
				sbyte [] R = StringImpl.getBytes(tb_txt);
				if (R.Length > tb_maxLen){
					int adLen = 0;
					while(true){
						if ((byte)R[adLen] < 128){
							if ((adLen + 1) < tb_maxLen)
								adLen = adLen + 1;
							else
								break;
						}else{
							if((adLen + 2) < tb_maxLen)
								adLen = adLen + 2;
							else{
								adLen = (adLen + 2 == tb_maxLen) ? adLen + 1 : adLen - 1;
								break;
							}
						}
					}
					// adLen is the index of the last byte kept, hence the count adLen + 1 passed
					// to createString.
					tb.Text = StringImpl.createString(R, 0, adLen + 1);

				}

			}

		}


		private void KeyDownDel(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode.Equals(Keys.Delete))
				e.Handled = true;
		}

		/// <summary>
		/// Reads the IsNewFrm row that setDataToSet writes from chkNewFrm. Only "1" gives true; any
		/// other value, or no row, gives false.
		/// </summary>
		public virtual bool GetNewFrm()
		{
			string strSQL = "Select X_Name,X_code from CiqS_In_Waste_DefaultInfo where x_code ='IsNewFrm'";
			stmt.setCommandText(strSQL);
			rtst = stmt.execute();
			if(rtst.getEOF() == false ){
				String value1 = GlobalFunc.getCorrectValue(rtst.getField(0).getString());
				rtst.close();
                if (value1.Equals("1"))
                    return true;
                else
                    return false;
			}else{
				rtst.close();
                return false;
			}
		}


		/// <summary>
		/// Looks up the sender's help text in section ControlInfo under a key spelled like the
		/// control's field name. Only these seven check boxes are wired to this handler.
		/// </summary>
		private void CheckInfo(object sender, System.EventArgs e)
		{ 
			if (sender.Equals(chkAutoInvNo))
				SingleInfo("ControlInfo","chkAutoInvNo");
			else if(sender.Equals(chkUseDefault))
				SingleInfo("ControlInfo","chkUseDefault");
			else if(sender.Equals(cbxPrintBarCode))
				SingleInfo("ControlInfo","cbxPrintBarCode");
			else if(sender.Equals(chkNewFrm))
				SingleInfo("ControlInfo","chkNewFrm");
			else if(sender.Equals(cbxIdMust))
				SingleInfo("ControlInfo","cbxIdMust");
			else if(sender.Equals(cbxConsigneeRegMust))
				SingleInfo("ControlInfo","cbxConsigneeRegMust");
			else if(sender.Equals(cbPrintEndContrl))
				SingleInfo("ControlInfo","cbPrintEndContrl");
            
			lbInfo.Text = strPromptContent.ToString();
		}



		/// <summary>
		/// GetPrivateProfileString copies the value of key Conpenent in section NodeName from
		/// strPromptFile into strPromptContent, reading at most 1024 characters and giving "" when
		/// the key is absent.
		/// </summary>
		private void SingleInfo(string NodeName,string Conpenent){
			Kernel32.GetPrivateProfileString(NodeName,Conpenent,"",strPromptContent,1024,strPromptFile);
		}

		/// <summary>
		/// Gives "1" when Oris_Switch has no row for the name; otherwise gives the first row's
		/// Switch_enable value as read. The name is passed through getSqlString before it is quoted
		/// into the SQL.
		/// </summary>
		public virtual string getSwitchFromDB(string SwitchName){
			String ret= "1";
			String strSQL = "";
			strSQL = "Select Switch_enable from Oris_Switch where switch_ename ='" + GlobalFunc.getSqlString(SwitchName) + "'";
			stmt.setCommandText(strSQL);
			rtst = stmt.execute();
			if(rtst.getEOF() == false ){
				ret = GlobalFunc.getCorrectValue(rtst.getField(0).getString());
			}
			rtst.close();

			return ret;
		}

	}
}
