namespace calraDor
{
    partial class Form1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ToolStripMenuItem_up = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_buy = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_about = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_link = new System.Windows.Forms.ToolStripMenuItem();
            this.uiLbl_ver = new Sunny.UI.UILabel();
            this.uiPanel_right = new Sunny.UI.UIPanel();
            this.uiBtn_serialZoom = new Sunny.UI.UIButton();
            this.uiGbx_Poll = new Sunny.UI.UIGroupBox();
            this.uiDgvw_Poll = new Sunny.UI.UIDataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uiBtn_serialPollStart = new Sunny.UI.UIButton();
            this.uiBtn_serialPollStop = new Sunny.UI.UIButton();
            this.uiBtn_serialPollClear = new Sunny.UI.UIButton();
            this.uiTabControl1 = new Sunny.UI.UITabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.uiGbx_serialSet = new Sunny.UI.UIGroupBox();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.uiCbx_serialPort = new Sunny.UI.UIComboBox();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.uiCbx_serialBaud = new Sunny.UI.UIComboBox();
            this.uiLabel3 = new Sunny.UI.UILabel();
            this.uiCbx_serialDatabit = new Sunny.UI.UIComboBox();
            this.uiLabel4 = new Sunny.UI.UILabel();
            this.uiCbx_serialParity = new Sunny.UI.UIComboBox();
            this.uiLabel5 = new Sunny.UI.UILabel();
            this.uiCbx_serialStopbit = new Sunny.UI.UIComboBox();
            this.uiRbn_serialRtu = new Sunny.UI.UIRadioButton();
            this.uiRbn_serialAscii = new Sunny.UI.UIRadioButton();
            this.uiGbx_serialCreate = new Sunny.UI.UIGroupBox();
            this.uiRtbx_serialSend = new Sunny.UI.UIRichTextBox();
            this.uiBtn_serialMsg = new Sunny.UI.UIButton();
            this.uiBtn_serialSend = new Sunny.UI.UIButton();
            this.uiBtn_serialAdd = new Sunny.UI.UIButton();
            this.uiGbx_serialResult = new Sunny.UI.UIGroupBox();
            this.uiLabel6 = new Sunny.UI.UILabel();
            this.uiRtbx_serialSending = new Sunny.UI.UIRichTextBox();
            this.uiLabel7 = new Sunny.UI.UILabel();
            this.uiRtbx_serialResult = new Sunny.UI.UIRichTextBox();
            this.uiLabel8 = new Sunny.UI.UILabel();
            this.uiRtbx_serialResultValue = new Sunny.UI.UIRichTextBox();
            this.uiRb_serialReceiveValue10 = new Sunny.UI.UIRadioButton();
            this.uiRb_serialReceiveValue16 = new Sunny.UI.UIRadioButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.uiGbx_tcpSet = new Sunny.UI.UIGroupBox();
            this.uiLabel9 = new Sunny.UI.UILabel();
            this.uiTbx_tcpIp = new Sunny.UI.UITextBox();
            this.uiLabel10 = new Sunny.UI.UILabel();
            this.uiTbx_tcpPort = new Sunny.UI.UITextBox();
            this.uiRbn_tcpRtu = new Sunny.UI.UIRadioButton();
            this.uiRbn_tcpAscii = new Sunny.UI.UIRadioButton();
            this.uiRbn_tcp = new Sunny.UI.UIRadioButton();
            this.uiGbx_tcpCreate = new Sunny.UI.UIGroupBox();
            this.uiRtbx_tcpSend = new Sunny.UI.UIRichTextBox();
            this.uiLbl_tcpCrc = new Sunny.UI.UILabel();
            this.uiBtn_tcpMsg = new Sunny.UI.UIButton();
            this.uiBtn_tcpSend = new Sunny.UI.UIButton();
            this.uiBtn_tcpAdd = new Sunny.UI.UIButton();
            this.uiGbx_tcpResult = new Sunny.UI.UIGroupBox();
            this.uiLabel11 = new Sunny.UI.UILabel();
            this.uiRtbx_tcpSending = new Sunny.UI.UIRichTextBox();
            this.uiLabel12 = new Sunny.UI.UILabel();
            this.uiRtbx_tcpResult = new Sunny.UI.UIRichTextBox();
            this.uiLabel13 = new Sunny.UI.UILabel();
            this.uiRtbx_tcpResultValue = new Sunny.UI.UIRichTextBox();
            this.uiRb_tcpReceiveValue10 = new Sunny.UI.UIRadioButton();
            this.uiRb_tcpReceiveValue16 = new Sunny.UI.UIRadioButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.uiGbx_udpSet = new Sunny.UI.UIGroupBox();
            this.uiLabel14 = new Sunny.UI.UILabel();
            this.uiTbx_udpIp = new Sunny.UI.UITextBox();
            this.uiLabel15 = new Sunny.UI.UILabel();
            this.uiTbx_udpPort = new Sunny.UI.UITextBox();
            this.uiRbn_udpRtu = new Sunny.UI.UIRadioButton();
            this.uiRbn_udpAscii = new Sunny.UI.UIRadioButton();
            this.uiRbn_udp = new Sunny.UI.UIRadioButton();
            this.uiGbx_udpCreate = new Sunny.UI.UIGroupBox();
            this.uiRtbx_udpSend = new Sunny.UI.UIRichTextBox();
            this.uiLbl_udpCrc = new Sunny.UI.UILabel();
            this.uiBtn_udpMsg = new Sunny.UI.UIButton();
            this.uiBtn_udpSend = new Sunny.UI.UIButton();
            this.uiBtn_udpAdd = new Sunny.UI.UIButton();
            this.uiGbx_udpResult = new Sunny.UI.UIGroupBox();
            this.uiLabel16 = new Sunny.UI.UILabel();
            this.uiRtbx_udpSending = new Sunny.UI.UIRichTextBox();
            this.uiLabel17 = new Sunny.UI.UILabel();
            this.uiRtbx_udpResult = new Sunny.UI.UIRichTextBox();
            this.uiLabel18 = new Sunny.UI.UILabel();
            this.uiRtbx_udpResultValue = new Sunny.UI.UIRichTextBox();
            this.uiRb_udpReceiveValue10 = new Sunny.UI.UIRadioButton();
            this.uiRb_udpReceiveValue16 = new Sunny.UI.UIRadioButton();
            this.uiPanel_right.SuspendLayout();
            this.uiGbx_Poll.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.uiGbx_serialSet.SuspendLayout();
            this.uiGbx_serialCreate.SuspendLayout();
            this.uiGbx_serialResult.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.uiGbx_tcpSet.SuspendLayout();
            this.uiGbx_tcpCreate.SuspendLayout();
            this.uiGbx_tcpResult.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.uiGbx_udpSet.SuspendLayout();
            this.uiGbx_udpCreate.SuspendLayout();
            this.uiGbx_udpResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_up,
            this.ToolStripMenuItem_buy,
            this.ToolStripMenuItem_about,
            this.ToolStripMenuItem_link});
            this.menuStrip1.Location = new System.Drawing.Point(1, 35);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(682, 28);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ToolStripMenuItem_up
            // 
            this.ToolStripMenuItem_up.Name = "ToolStripMenuItem_up";
            this.ToolStripMenuItem_up.Size = new System.Drawing.Size(80, 24);
            this.ToolStripMenuItem_up.Text = "检查更新";
            this.ToolStripMenuItem_up.Click += new System.EventHandler(this.ToolStripMenuItem_up_Click);
            // 
            // ToolStripMenuItem_buy
            // 
            this.ToolStripMenuItem_buy.Name = "ToolStripMenuItem_buy";
            this.ToolStripMenuItem_buy.Size = new System.Drawing.Size(80, 24);
            this.ToolStripMenuItem_buy.Text = "支持作者";
            this.ToolStripMenuItem_buy.Click += new System.EventHandler(this.ToolStripMenuItem_buy_Click);
            // 
            // ToolStripMenuItem_about
            // 
            this.ToolStripMenuItem_about.Name = "ToolStripMenuItem_about";
            this.ToolStripMenuItem_about.Size = new System.Drawing.Size(80, 24);
            this.ToolStripMenuItem_about.Text = "关于";
            this.ToolStripMenuItem_about.Click += new System.EventHandler(this.ToolStripMenuItem_about_Click);
            // 
            // ToolStripMenuItem_link
            // 
            this.ToolStripMenuItem_link.Name = "ToolStripMenuItem_link";
            this.ToolStripMenuItem_link.Size = new System.Drawing.Size(80, 24);
            this.ToolStripMenuItem_link.Text = "下载页面";
            this.ToolStripMenuItem_link.Click += new System.EventHandler(this.ToolStripMenuItem_link_Click);
            // 
            // uiLbl_ver
            // 
            this.uiLbl_ver.AutoSize = true;
            this.uiLbl_ver.Location = new System.Drawing.Point(500, 13);
            this.uiLbl_ver.Name = "uiLbl_ver";
            this.uiLbl_ver.Size = new System.Drawing.Size(120, 20);
            this.uiLbl_ver.TabIndex = 1;
            this.uiLbl_ver.Text = "程序版本:2.0.20221020b";
            this.uiLbl_ver.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uiLbl_ver_MouseDown);
            this.uiLbl_ver.MouseMove += new System.Windows.Forms.MouseEventHandler(this.uiLbl_ver_MouseMove);
            this.uiLbl_ver.MouseUp += new System.Windows.Forms.MouseEventHandler(this.uiLbl_ver_MouseUp);
            // 
            // uiPanel_right
            // 
            this.uiPanel_right.Controls.Add(this.uiBtn_serialZoom);
            this.uiPanel_right.Controls.Add(this.uiGbx_Poll);
            this.uiPanel_right.Location = new System.Drawing.Point(561, 63);
            this.uiPanel_right.Name = "uiPanel_right";
            this.uiPanel_right.Size = new System.Drawing.Size(898, 497);
            this.uiPanel_right.TabIndex = 2;
            // 
            // uiBtn_serialZoom
            // 
            this.uiBtn_serialZoom.Location = new System.Drawing.Point(4, 4);
            this.uiBtn_serialZoom.Name = "uiBtn_serialZoom";
            this.uiBtn_serialZoom.Size = new System.Drawing.Size(35, 489);
            this.uiBtn_serialZoom.TabIndex = 3;
            this.uiBtn_serialZoom.Text = "轮\r\n询\r\n队\r\n列";
            this.uiBtn_serialZoom.Click += new System.EventHandler(this.uiBtn_serialZoom_Click);
            // 
            // uiGbx_Poll
            // 
            this.uiGbx_Poll.Controls.Add(this.uiDgvw_Poll);
            this.uiGbx_Poll.Controls.Add(this.uiBtn_serialPollStart);
            this.uiGbx_Poll.Controls.Add(this.uiBtn_serialPollStop);
            this.uiGbx_Poll.Controls.Add(this.uiBtn_serialPollClear);
            this.uiGbx_Poll.Location = new System.Drawing.Point(43, 0);
            this.uiGbx_Poll.Name = "uiGbx_Poll";
            this.uiGbx_Poll.Size = new System.Drawing.Size(850, 493);
            this.uiGbx_Poll.TabIndex = 4;
            this.uiGbx_Poll.Text = "轮询队列";
            // 
            // uiDgvw_Poll
            // 
            this.uiDgvw_Poll.AllowUserToAddRows = false;
            this.uiDgvw_Poll.AllowUserToDeleteRows = false;
            this.uiDgvw_Poll.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uiDgvw_Poll.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6});
            this.uiDgvw_Poll.Location = new System.Drawing.Point(4, 24);
            this.uiDgvw_Poll.Name = "uiDgvw_Poll";
            this.uiDgvw_Poll.ReadOnly = true;
            this.uiDgvw_Poll.RowHeadersVisible = false;
            this.uiDgvw_Poll.Size = new System.Drawing.Size(842, 416);
            this.uiDgvw_Poll.TabIndex = 5;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 20;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "序号";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 50;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "协议";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 120;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "地址";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 150;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "发送报文";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 250;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "返回数据";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 230;
            // 
            // uiBtn_serialPollStart
            // 
            this.uiBtn_serialPollStart.Location = new System.Drawing.Point(225, 450);
            this.uiBtn_serialPollStart.Name = "uiBtn_serialPollStart";
            this.uiBtn_serialPollStart.Size = new System.Drawing.Size(100, 35);
            this.uiBtn_serialPollStart.TabIndex = 6;
            this.uiBtn_serialPollStart.Text = "开始轮询";
            this.uiBtn_serialPollStart.Click += new System.EventHandler(this.uiBtn_serialPollStart_Click);
            // 
            // uiBtn_serialPollStop
            // 
            this.uiBtn_serialPollStop.Location = new System.Drawing.Point(375, 450);
            this.uiBtn_serialPollStop.Name = "uiBtn_serialPollStop";
            this.uiBtn_serialPollStop.Size = new System.Drawing.Size(100, 35);
            this.uiBtn_serialPollStop.TabIndex = 7;
            this.uiBtn_serialPollStop.Text = "停止轮询";
            this.uiBtn_serialPollStop.Click += new System.EventHandler(this.uiBtn_serialPollStop_Click);
            // 
            // uiBtn_serialPollClear
            // 
            this.uiBtn_serialPollClear.Location = new System.Drawing.Point(525, 450);
            this.uiBtn_serialPollClear.Name = "uiBtn_serialPollClear";
            this.uiBtn_serialPollClear.Size = new System.Drawing.Size(100, 35);
            this.uiBtn_serialPollClear.TabIndex = 8;
            this.uiBtn_serialPollClear.Text = "清空队列";
            this.uiBtn_serialPollClear.Click += new System.EventHandler(this.uiBtn_serialPollClear_Click);
            // 
            // uiTabControl1
            // 
            this.uiTabControl1.Controls.Add(this.tabPage1);
            this.uiTabControl1.Controls.Add(this.tabPage2);
            this.uiTabControl1.Controls.Add(this.tabPage3);
            this.uiTabControl1.Location = new System.Drawing.Point(1, 63);
            this.uiTabControl1.Name = "uiTabControl1";
            this.uiTabControl1.SelectedIndex = 0;
            this.uiTabControl1.Size = new System.Drawing.Size(560, 497);
            this.uiTabControl1.TabIndex = 9;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.uiGbx_serialSet);
            this.tabPage1.Controls.Add(this.uiGbx_serialCreate);
            this.tabPage1.Controls.Add(this.uiGbx_serialResult);
            this.tabPage1.Location = new System.Drawing.Point(4, 29);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(552, 464);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "串口";
            // 
            // uiGbx_serialSet
            // 
            this.uiGbx_serialSet.Controls.Add(this.uiLabel1);
            this.uiGbx_serialSet.Controls.Add(this.uiCbx_serialPort);
            this.uiGbx_serialSet.Controls.Add(this.uiLabel2);
            this.uiGbx_serialSet.Controls.Add(this.uiCbx_serialBaud);
            this.uiGbx_serialSet.Controls.Add(this.uiLabel3);
            this.uiGbx_serialSet.Controls.Add(this.uiCbx_serialDatabit);
            this.uiGbx_serialSet.Controls.Add(this.uiLabel4);
            this.uiGbx_serialSet.Controls.Add(this.uiCbx_serialParity);
            this.uiGbx_serialSet.Controls.Add(this.uiLabel5);
            this.uiGbx_serialSet.Controls.Add(this.uiCbx_serialStopbit);
            this.uiGbx_serialSet.Controls.Add(this.uiRbn_serialRtu);
            this.uiGbx_serialSet.Controls.Add(this.uiRbn_serialAscii);
            this.uiGbx_serialSet.Location = new System.Drawing.Point(4, 4);
            this.uiGbx_serialSet.Name = "uiGbx_serialSet";
            this.uiGbx_serialSet.Size = new System.Drawing.Size(544, 100);
            this.uiGbx_serialSet.TabIndex = 10;
            this.uiGbx_serialSet.Text = "串口设置";
            // 
            // uiLabel1
            // 
            this.uiLabel1.AutoSize = true;
            this.uiLabel1.Location = new System.Drawing.Point(8, 28);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(40, 20);
            this.uiLabel1.TabIndex = 11;
            this.uiLabel1.Text = "端口:";
            // 
            // uiCbx_serialPort
            // 
            this.uiCbx_serialPort.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDown;
            this.uiCbx_serialPort.Location = new System.Drawing.Point(58, 24);
            this.uiCbx_serialPort.Name = "uiCbx_serialPort";
            this.uiCbx_serialPort.Size = new System.Drawing.Size(120, 27);
            this.uiCbx_serialPort.TabIndex = 12;
            // 
            // uiLabel2
            // 
            this.uiLabel2.AutoSize = true;
            this.uiLabel2.Location = new System.Drawing.Point(190, 28);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(55, 20);
            this.uiLabel2.TabIndex = 13;
            this.uiLabel2.Text = "波特率:";
            // 
            // uiCbx_serialBaud
            // 
            this.uiCbx_serialBaud.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiCbx_serialBaud.Location = new System.Drawing.Point(250, 24);
            this.uiCbx_serialBaud.Name = "uiCbx_serialBaud";
            this.uiCbx_serialBaud.Size = new System.Drawing.Size(100, 27);
            this.uiCbx_serialBaud.TabIndex = 14;
            // 
            // uiLabel3
            // 
            this.uiLabel3.AutoSize = true;
            this.uiLabel3.Location = new System.Drawing.Point(362, 28);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(55, 20);
            this.uiLabel3.TabIndex = 15;
            this.uiLabel3.Text = "数据位:";
            // 
            // uiCbx_serialDatabit
            // 
            this.uiCbx_serialDatabit.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiCbx_serialDatabit.Location = new System.Drawing.Point(422, 24);
            this.uiCbx_serialDatabit.Name = "uiCbx_serialDatabit";
            this.uiCbx_serialDatabit.Size = new System.Drawing.Size(110, 27);
            this.uiCbx_serialDatabit.TabIndex = 16;
            // 
            // uiLabel4
            // 
            this.uiLabel4.AutoSize = true;
            this.uiLabel4.Location = new System.Drawing.Point(8, 64);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(40, 20);
            this.uiLabel4.TabIndex = 17;
            this.uiLabel4.Text = "校验:";
            // 
            // uiCbx_serialParity
            // 
            this.uiCbx_serialParity.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiCbx_serialParity.Location = new System.Drawing.Point(58, 60);
            this.uiCbx_serialParity.Name = "uiCbx_serialParity";
            this.uiCbx_serialParity.Size = new System.Drawing.Size(120, 27);
            this.uiCbx_serialParity.TabIndex = 18;
            // 
            // uiLabel5
            // 
            this.uiLabel5.AutoSize = true;
            this.uiLabel5.Location = new System.Drawing.Point(190, 64);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(55, 20);
            this.uiLabel5.TabIndex = 19;
            this.uiLabel5.Text = "停止位:";
            // 
            // uiCbx_serialStopbit
            // 
            this.uiCbx_serialStopbit.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiCbx_serialStopbit.Location = new System.Drawing.Point(250, 60);
            this.uiCbx_serialStopbit.Name = "uiCbx_serialStopbit";
            this.uiCbx_serialStopbit.Size = new System.Drawing.Size(100, 27);
            this.uiCbx_serialStopbit.TabIndex = 20;
            // 
            // uiRbn_serialRtu
            // 
            this.uiRbn_serialRtu.AutoSize = true;
            this.uiRbn_serialRtu.Checked = true;
            this.uiRbn_serialRtu.Location = new System.Drawing.Point(372, 62);
            this.uiRbn_serialRtu.Name = "uiRbn_serialRtu";
            this.uiRbn_serialRtu.Size = new System.Drawing.Size(60, 24);
            this.uiRbn_serialRtu.TabIndex = 21;
            this.uiRbn_serialRtu.TabStop = true;
            this.uiRbn_serialRtu.Text = "RTU";
            // 
            // uiRbn_serialAscii
            // 
            this.uiRbn_serialAscii.AutoSize = true;
            this.uiRbn_serialAscii.Location = new System.Drawing.Point(446, 62);
            this.uiRbn_serialAscii.Name = "uiRbn_serialAscii";
            this.uiRbn_serialAscii.Size = new System.Drawing.Size(70, 24);
            this.uiRbn_serialAscii.TabIndex = 22;
            this.uiRbn_serialAscii.Text = "ASCII";
            // 
            // uiGbx_serialCreate
            // 
            this.uiGbx_serialCreate.Controls.Add(this.uiRtbx_serialSend);
            this.uiGbx_serialCreate.Controls.Add(this.uiBtn_serialMsg);
            this.uiGbx_serialCreate.Controls.Add(this.uiBtn_serialSend);
            this.uiGbx_serialCreate.Controls.Add(this.uiBtn_serialAdd);
            this.uiGbx_serialCreate.Location = new System.Drawing.Point(4, 108);
            this.uiGbx_serialCreate.Name = "uiGbx_serialCreate";
            this.uiGbx_serialCreate.Size = new System.Drawing.Size(544, 150);
            this.uiGbx_serialCreate.TabIndex = 23;
            this.uiGbx_serialCreate.Text = "发送报文";
            // 
            // uiRtbx_serialSend
            // 
            this.uiRtbx_serialSend.Location = new System.Drawing.Point(8, 26);
            this.uiRtbx_serialSend.Name = "uiRtbx_serialSend";
            this.uiRtbx_serialSend.Size = new System.Drawing.Size(420, 116);
            this.uiRtbx_serialSend.TabIndex = 24;
            this.uiRtbx_serialSend.Text = "";
            // 
            // uiBtn_serialMsg
            // 
            this.uiBtn_serialMsg.Location = new System.Drawing.Point(436, 26);
            this.uiBtn_serialMsg.Name = "uiBtn_serialMsg";
            this.uiBtn_serialMsg.Size = new System.Drawing.Size(100, 34);
            this.uiBtn_serialMsg.TabIndex = 25;
            this.uiBtn_serialMsg.Text = "报文助手";
            this.uiBtn_serialMsg.Click += new System.EventHandler(this.uiBtn_serialMsg_Click);
            // 
            // uiBtn_serialSend
            // 
            this.uiBtn_serialSend.Location = new System.Drawing.Point(436, 66);
            this.uiBtn_serialSend.Name = "uiBtn_serialSend";
            this.uiBtn_serialSend.Size = new System.Drawing.Size(100, 34);
            this.uiBtn_serialSend.TabIndex = 26;
            this.uiBtn_serialSend.Text = "发送";
            this.uiBtn_serialSend.Click += new System.EventHandler(this.uiBtn_serialSend_Click);
            // 
            // uiBtn_serialAdd
            // 
            this.uiBtn_serialAdd.Location = new System.Drawing.Point(436, 106);
            this.uiBtn_serialAdd.Name = "uiBtn_serialAdd";
            this.uiBtn_serialAdd.Size = new System.Drawing.Size(100, 34);
            this.uiBtn_serialAdd.TabIndex = 27;
            this.uiBtn_serialAdd.Text = "加入轮询";
            this.uiBtn_serialAdd.Click += new System.EventHandler(this.uiBtn_serialAdd_Click);
            // 
            // uiGbx_serialResult
            // 
            this.uiGbx_serialResult.Controls.Add(this.uiLabel6);
            this.uiGbx_serialResult.Controls.Add(this.uiRtbx_serialSending);
            this.uiGbx_serialResult.Controls.Add(this.uiLabel7);
            this.uiGbx_serialResult.Controls.Add(this.uiRtbx_serialResult);
            this.uiGbx_serialResult.Controls.Add(this.uiLabel8);
            this.uiGbx_serialResult.Controls.Add(this.uiRtbx_serialResultValue);
            this.uiGbx_serialResult.Controls.Add(this.uiRb_serialReceiveValue10);
            this.uiGbx_serialResult.Controls.Add(this.uiRb_serialReceiveValue16);
            this.uiGbx_serialResult.Location = new System.Drawing.Point(4, 262);
            this.uiGbx_serialResult.Name = "uiGbx_serialResult";
            this.uiGbx_serialResult.Size = new System.Drawing.Size(544, 200);
            this.uiGbx_serialResult.TabIndex = 28;
            this.uiGbx_serialResult.Text = "返回结果";
            // 
            // uiLabel6
            // 
            this.uiLabel6.AutoSize = true;
            this.uiLabel6.Location = new System.Drawing.Point(8, 30);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(40, 20);
            this.uiLabel6.TabIndex = 29;
            this.uiLabel6.Text = "发送:";
            // 
            // uiRtbx_serialSending
            // 
            this.uiRtbx_serialSending.Location = new System.Drawing.Point(58, 24);
            this.uiRtbx_serialSending.Name = "uiRtbx_serialSending";
            this.uiRtbx_serialSending.Size = new System.Drawing.Size(478, 44);
            this.uiRtbx_serialSending.TabIndex = 30;
            this.uiRtbx_serialSending.Text = "";
            // 
            // uiLabel7
            // 
            this.uiLabel7.AutoSize = true;
            this.uiLabel7.Location = new System.Drawing.Point(8, 80);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new System.Drawing.Size(40, 20);
            this.uiLabel7.TabIndex = 31;
            this.uiLabel7.Text = "返回:";
            // 
            // uiRtbx_serialResult
            // 
            this.uiRtbx_serialResult.Location = new System.Drawing.Point(58, 74);
            this.uiRtbx_serialResult.Name = "uiRtbx_serialResult";
            this.uiRtbx_serialResult.Size = new System.Drawing.Size(478, 44);
            this.uiRtbx_serialResult.TabIndex = 32;
            this.uiRtbx_serialResult.Text = "";
            // 
            // uiLabel8
            // 
            this.uiLabel8.AutoSize = true;
            this.uiLabel8.Location = new System.Drawing.Point(8, 130);
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Size = new System.Drawing.Size(40, 20);
            this.uiLabel8.TabIndex = 33;
            this.uiLabel8.Text = "数值:";
            // 
            // uiRtbx_serialResultValue
            // 
            this.uiRtbx_serialResultValue.Location = new System.Drawing.Point(58, 124);
            this.uiRtbx_serialResultValue.Name = "uiRtbx_serialResultValue";
            this.uiRtbx_serialResultValue.Size = new System.Drawing.Size(478, 44);
            this.uiRtbx_serialResultValue.TabIndex = 34;
            this.uiRtbx_serialResultValue.Text = "";
            // 
            // uiRb_serialReceiveValue10
            // 
            this.uiRb_serialReceiveValue10.AutoSize = true;
            this.uiRb_serialReceiveValue10.Checked = true;
            this.uiRb_serialReceiveValue10.Location = new System.Drawing.Point(58, 172);
            this.uiRb_serialReceiveValue10.Name = "uiRb_serialReceiveValue10";
            this.uiRb_serialReceiveValue10.Size = new System.Drawing.Size(80, 24);
            this.uiRb_serialReceiveValue10.TabIndex = 35;
            this.uiRb_serialReceiveValue10.TabStop = true;
            this.uiRb_serialReceiveValue10.Text = "10进制";
            this.uiRb_serialReceiveValue10.CheckedChanged += new System.EventHandler(this.uiRb_serialReceiveValue10_CheckedChanged);
            // 
            // uiRb_serialReceiveValue16
            // 
            this.uiRb_serialReceiveValue16.AutoSize = true;
            this.uiRb_serialReceiveValue16.Location = new System.Drawing.Point(140, 172);
            this.uiRb_serialReceiveValue16.Name = "uiRb_serialReceiveValue16";
            this.uiRb_serialReceiveValue16.Size = new System.Drawing.Size(80, 24);
            this.uiRb_serialReceiveValue16.TabIndex = 36;
            this.uiRb_serialReceiveValue16.Text = "16进制";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.uiGbx_tcpSet);
            this.tabPage2.Controls.Add(this.uiGbx_tcpCreate);
            this.tabPage2.Controls.Add(this.uiGbx_tcpResult);
            this.tabPage2.Location = new System.Drawing.Point(4, 29);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(552, 464);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "TCP";
            // 
            // uiGbx_tcpSet
            // 
            this.uiGbx_tcpSet.Controls.Add(this.uiLabel9);
            this.uiGbx_tcpSet.Controls.Add(this.uiTbx_tcpIp);
            this.uiGbx_tcpSet.Controls.Add(this.uiLabel10);
            this.uiGbx_tcpSet.Controls.Add(this.uiTbx_tcpPort);
            this.uiGbx_tcpSet.Controls.Add(this.uiRbn_tcpRtu);
            this.uiGbx_tcpSet.Controls.Add(this.uiRbn_tcpAscii);
            this.uiGbx_tcpSet.Controls.Add(this.uiRbn_tcp);
            this.uiGbx_tcpSet.Location = new System.Drawing.Point(4, 4);
            this.uiGbx_tcpSet.Name = "uiGbx_tcpSet";
            this.uiGbx_tcpSet.Size = new System.Drawing.Size(544, 100);
            this.uiGbx_tcpSet.TabIndex = 37;
            this.uiGbx_tcpSet.Text = "网络设置";
            // 
            // uiLabel9
            // 
            this.uiLabel9.AutoSize = true;
            this.uiLabel9.Location = new System.Drawing.Point(8, 28);
            this.uiLabel9.Name = "uiLabel9";
            this.uiLabel9.Size = new System.Drawing.Size(30, 20);
            this.uiLabel9.TabIndex = 38;
            this.uiLabel9.Text = "IP:";
            // 
            // uiTbx_tcpIp
            // 
            this.uiTbx_tcpIp.Location = new System.Drawing.Point(58, 24);
            this.uiTbx_tcpIp.Name = "uiTbx_tcpIp";
            this.uiTbx_tcpIp.Size = new System.Drawing.Size(150, 27);
            this.uiTbx_tcpIp.TabIndex = 39;
            this.uiTbx_tcpIp.Text = "127.0.0.1";
            // 
            // uiLabel10
            // 
            this.uiLabel10.AutoSize = true;
            this.uiLabel10.Location = new System.Drawing.Point(220, 28);
            this.uiLabel10.Name = "uiLabel10";
            this.uiLabel10.Size = new System.Drawing.Size(40, 20);
            this.uiLabel10.TabIndex = 40;
            this.uiLabel10.Text = "端口:";
            // 
            // uiTbx_tcpPort
            // 
            this.uiTbx_tcpPort.Location = new System.Drawing.Point(270, 24);
            this.uiTbx_tcpPort.Name = "uiTbx_tcpPort";
            this.uiTbx_tcpPort.Size = new System.Drawing.Size(80, 27);
            this.uiTbx_tcpPort.TabIndex = 41;
            this.uiTbx_tcpPort.Text = "502";
            // 
            // uiRbn_tcpRtu
            // 
            this.uiRbn_tcpRtu.AutoSize = true;
            this.uiRbn_tcpRtu.Checked = true;
            this.uiRbn_tcpRtu.Location = new System.Drawing.Point(58, 62);
            this.uiRbn_tcpRtu.Name = "uiRbn_tcpRtu";
            this.uiRbn_tcpRtu.Size = new System.Drawing.Size(60, 24);
            this.uiRbn_tcpRtu.TabIndex = 42;
            this.uiRbn_tcpRtu.TabStop = true;
            this.uiRbn_tcpRtu.Text = "RTU";
            // 
            // uiRbn_tcpAscii
            // 
            this.uiRbn_tcpAscii.AutoSize = true;
            this.uiRbn_tcpAscii.Location = new System.Drawing.Point(140, 62);
            this.uiRbn_tcpAscii.Name = "uiRbn_tcpAscii";
            this.uiRbn_tcpAscii.Size = new System.Drawing.Size(70, 24);
            this.uiRbn_tcpAscii.TabIndex = 43;
            this.uiRbn_tcpAscii.Text = "ASCII";
            // 
            // uiRbn_tcp
            // 
            this.uiRbn_tcp.AutoSize = true;
            this.uiRbn_tcp.Location = new System.Drawing.Point(222, 62);
            this.uiRbn_tcp.Name = "uiRbn_tcp";
            this.uiRbn_tcp.Size = new System.Drawing.Size(110, 24);
            this.uiRbn_tcp.TabIndex = 44;
            this.uiRbn_tcp.Text = "ModBusTCP";
            this.uiRbn_tcp.CheckedChanged += new System.EventHandler(this.uiRbn_tcp_CheckedChanged);
            // 
            // uiGbx_tcpCreate
            // 
            this.uiGbx_tcpCreate.Controls.Add(this.uiRtbx_tcpSend);
            this.uiGbx_tcpCreate.Controls.Add(this.uiLbl_tcpCrc);
            this.uiGbx_tcpCreate.Controls.Add(this.uiBtn_tcpMsg);
            this.uiGbx_tcpCreate.Controls.Add(this.uiBtn_tcpSend);
            this.uiGbx_tcpCreate.Controls.Add(this.uiBtn_tcpAdd);
            this.uiGbx_tcpCreate.Location = new System.Drawing.Point(4, 108);
            this.uiGbx_tcpCreate.Name = "uiGbx_tcpCreate";
            this.uiGbx_tcpCreate.Size = new System.Drawing.Size(544, 150);
            this.uiGbx_tcpCreate.TabIndex = 45;
            this.uiGbx_tcpCreate.Text = "发送报文";
            // 
            // uiRtbx_tcpSend
            // 
            this.uiRtbx_tcpSend.Location = new System.Drawing.Point(8, 26);
            this.uiRtbx_tcpSend.Name = "uiRtbx_tcpSend";
            this.uiRtbx_tcpSend.Size = new System.Drawing.Size(420, 92);
            this.uiRtbx_tcpSend.TabIndex = 46;
            this.uiRtbx_tcpSend.Text = "";
            // 
            // uiLbl_tcpCrc
            // 
            this.uiLbl_tcpCrc.AutoSize = true;
            this.uiLbl_tcpCrc.Location = new System.Drawing.Point(8, 122);
            this.uiLbl_tcpCrc.Name = "uiLbl_tcpCrc";
            this.uiLbl_tcpCrc.Size = new System.Drawing.Size(160, 20);
            this.uiLbl_tcpCrc.TabIndex = 47;
            this.uiLbl_tcpCrc.Text = "发送时自动添加校验码";
            // 
            // uiBtn_tcpMsg
            // 
            this.uiBtn_tcpMsg.Location = new System.Drawing.Point(436, 26);
            this.uiBtn_tcpMsg.Name = "uiBtn_tcpMsg";
            this.uiBtn_tcpMsg.Size = new System.Drawing.Size(100, 34);
            this.uiBtn_tcpMsg.TabIndex = 48;
            this.uiBtn_tcpMsg.Text = "报文助手";
            this.uiBtn_tcpMsg.Click += new System.EventHandler(this.uiBtn_tcpMsg_Click);
            // 
            // uiBtn_tcpSend
            // 
            this.uiBtn_tcpSend.Location = new System.Drawing.Point(436, 66);
            this.uiBtn_tcpSend.Name = "uiBtn_tcpSend";
            this.uiBtn_tcpSend.Size = new System.Drawing.Size(100, 34);
            this.uiBtn_tcpSend.TabIndex = 49;
            this.uiBtn_tcpSend.Text = "发送";
            this.uiBtn_tcpSend.Click += new System.EventHandler(this.uiBtn_tcpSend_Click);
            // 
            // uiBtn_tcpAdd
            // 
            this.uiBtn_tcpAdd.Location = new System.Drawing.Point(436, 106);
            this.uiBtn_tcpAdd.Name = "uiBtn_tcpAdd";
            this.uiBtn_tcpAdd.Size = new System.Drawing.Size(100, 34);
            this.uiBtn_tcpAdd.TabIndex = 50;
            this.uiBtn_tcpAdd.Text = "加入轮询";
            this.uiBtn_tcpAdd.Click += new System.EventHandler(this.uiBtn_tcpAdd_Click);
            // 
            // uiGbx_tcpResult
            // 
            this.uiGbx_tcpResult.Controls.Add(this.uiLabel11);
            this.uiGbx_tcpResult.Controls.Add(this.uiRtbx_tcpSending);
            this.uiGbx_tcpResult.Controls.Add(this.uiLabel12);
            this.uiGbx_tcpResult.Controls.Add(this.uiRtbx_tcpResult);
            this.uiGbx_tcpResult.Controls.Add(this.uiLabel13);
            this.uiGbx_tcpResult.Controls.Add(this.uiRtbx_tcpResultValue);
            this.uiGbx_tcpResult.Controls.Add(this.uiRb_tcpReceiveValue10);
            this.uiGbx_tcpResult.Controls.Add(this.uiRb_tcpReceiveValue16);
            this.uiGbx_tcpResult.Location = new System.Drawing.Point(4, 262);
            this.uiGbx_tcpResult.Name = "uiGbx_tcpResult";
            this.uiGbx_tcpResult.Size = new System.Drawing.Size(544, 200);
            this.uiGbx_tcpResult.TabIndex = 51;
            this.uiGbx_tcpResult.Text = "返回结果";
            // 
            // uiLabel11
            // 
            this.uiLabel11.AutoSize = true;
            this.uiLabel11.Location = new System.Drawing.Point(8, 30);
            this.uiLabel11.Name = "uiLabel11";
            this.uiLabel11.Size = new System.Drawing.Size(40, 20);
            this.uiLabel11.TabIndex = 52;
            this.uiLabel11.Text = "发送:";
            // 
            // uiRtbx_tcpSending
            // 
            this.uiRtbx_tcpSending.Location = new System.Drawing.Point(58, 24);
            this.uiRtbx_tcpSending.Name = "uiRtbx_tcpSending";
            this.uiRtbx_tcpSending.Size = new System.Drawing.Size(478, 44);
            this.uiRtbx_tcpSending.TabIndex = 53;
            this.uiRtbx_tcpSending.Text = "";
            // 
            // uiLabel12
            // 
            this.uiLabel12.AutoSize = true;
            this.uiLabel12.Location = new System.Drawing.Point(8, 80);
            this.uiLabel12.Name = "uiLabel12";
            this.uiLabel12.Size = new System.Drawing.Size(40, 20);
            this.uiLabel12.TabIndex = 54;
            this.uiLabel12.Text = "返回:";
            // 
            // uiRtbx_tcpResult
            // 
            this.uiRtbx_tcpResult.Location = new System.Drawing.Point(58, 74);
            this.uiRtbx_tcpResult.Name = "uiRtbx_tcpResult";
            this.uiRtbx_tcpResult.Size = new System.Drawing.Size(478, 44);
            this.uiRtbx_tcpResult.TabIndex = 55;
            this.uiRtbx_tcpResult.Text = "";
            // 
            // uiLabel13
            // 
            this.uiLabel13.AutoSize = true;
            this.uiLabel13.Location = new System.Drawing.Point(8, 130);
            this.uiLabel13.Name = "uiLabel13";
            this.uiLabel13.Size = new System.Drawing.Size(40, 20);
            this.uiLabel13.TabIndex = 56;
            this.uiLabel13.Text = "数值:";
            // 
            // uiRtbx_tcpResultValue
            // 
            this.uiRtbx_tcpResultValue.Location = new System.Drawing.Point(58, 124);
            this.uiRtbx_tcpResultValue.Name = "uiRtbx_tcpResultValue";
            this.uiRtbx_tcpResultValue.Size = new System.Drawing.Size(478, 44);
            this.uiRtbx_tcpResultValue.TabIndex = 57;
            this.uiRtbx_tcpResultValue.Text = "";
            // 
            // uiRb_tcpReceiveValue10
            // 
            this.uiRb_tcpReceiveValue10.AutoSize = true;
            this.uiRb_tcpReceiveValue10.Checked = true;
            this.uiRb_tcpReceiveValue10.Location = new System.Drawing.Point(58, 172);
            this.uiRb_tcpReceiveValue10.Name = "uiRb_tcpReceiveValue10";
            this.uiRb_tcpReceiveValue10.Size = new System.Drawing.Size(80, 24);
            this.uiRb_tcpReceiveValue10.TabIndex = 58;
            this.uiRb_tcpReceiveValue10.TabStop = true;
            this.uiRb_tcpReceiveValue10.Text = "10进制";
            this.uiRb_tcpReceiveValue10.CheckedChanged += new System.EventHandler(this.uiRb_tcpReceiveValue10_CheckedChanged);
            // 
            // uiRb_tcpReceiveValue16
            // 
            this.uiRb_tcpReceiveValue16.AutoSize = true;
            this.uiRb_tcpReceiveValue16.Location = new System.Drawing.Point(140, 172);
            this.uiRb_tcpReceiveValue16.Name = "uiRb_tcpReceiveValue16";
            this.uiRb_tcpReceiveValue16.Size = new System.Drawing.Size(80, 24);
            this.uiRb_tcpReceiveValue16.TabIndex = 59;
            this.uiRb_tcpReceiveValue16.Text = "16进制";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.uiGbx_udpSet);
            this.tabPage3.Controls.Add(this.uiGbx_udpCreate);
            this.tabPage3.Controls.Add(this.uiGbx_udpResult);
            this.tabPage3.Location = new System.Drawing.Point(4, 29);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(552, 464);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "UDP";
            // 
            // uiGbx_udpSet
            // 
            this.uiGbx_udpSet.Controls.Add(this.uiLabel14);
            this.uiGbx_udpSet.Controls.Add(this.uiTbx_udpIp);
            this.uiGbx_udpSet.Controls.Add(this.uiLabel15);
            this.uiGbx_udpSet.Controls.Add(this.uiTbx_udpPort);
            this.uiGbx_udpSet.Controls.Add(this.uiRbn_udpRtu);
            this.uiGbx_udpSet.Controls.Add(this.uiRbn_udpAscii);
            this.uiGbx_udpSet.Controls.Add(this.uiRbn_udp);
            this.uiGbx_udpSet.Location = new System.Drawing.Point(4, 4);
            this.uiGbx_udpSet.Name = "uiGbx_udpSet";
            this.uiGbx_udpSet.Size = new System.Drawing.Size(544, 100);
            this.uiGbx_udpSet.TabIndex = 60;
            this.uiGbx_udpSet.Text = "网络设置";
            // 
            // uiLabel14
            // 
            this.uiLabel14.AutoSize = true;
            this.uiLabel14.Location = new System.Drawing.Point(8, 28);
            this.uiLabel14.Name = "uiLabel14";
            this.uiLabel14.Size = new System.Drawing.Size(30, 20);
            this.uiLabel14.TabIndex = 61;
            this.uiLabel14.Text = "IP:";
            // 
            // uiTbx_udpIp
            // 
            this.uiTbx_udpIp.Location = new System.Drawing.Point(58, 24);
            this.uiTbx_udpIp.Name = "uiTbx_udpIp";
            this.uiTbx_udpIp.Size = new System.Drawing.Size(150, 27);
            this.uiTbx_udpIp.TabIndex = 62;
            this.uiTbx_udpIp.Text = "127.0.0.1";
            // 
            // uiLabel15
            // 
            this.uiLabel15.AutoSize = true;
            this.uiLabel15.Location = new System.Drawing.Point(220, 28);
            this.uiLabel15.Name = "uiLabel15";
            this.uiLabel15.Size = new System.Drawing.Size(40, 20);
            this.uiLabel15.TabIndex = 63;
            this.uiLabel15.Text = "端口:";
            // 
            // uiTbx_udpPort
            // 
            this.uiTbx_udpPort.Location = new System.Drawing.Point(270, 24);
            this.uiTbx_udpPort.Name = "uiTbx_udpPort";
            this.uiTbx_udpPort.Size = new System.Drawing.Size(80, 27);
            this.uiTbx_udpPort.TabIndex = 64;
            this.uiTbx_udpPort.Text = "502";
            // 
            // uiRbn_udpRtu
            // 
            this.uiRbn_udpRtu.AutoSize = true;
            this.uiRbn_udpRtu.Checked = true;
            this.uiRbn_udpRtu.Location = new System.Drawing.Point(58, 62);
            this.uiRbn_udpRtu.Name = "uiRbn_udpRtu";
            this.uiRbn_udpRtu.Size = new System.Drawing.Size(60, 24);
            this.uiRbn_udpRtu.TabIndex = 65;
            this.uiRbn_udpRtu.TabStop = true;
            this.uiRbn_udpRtu.Text = "RTU";
            // 
            // uiRbn_udpAscii
            // 
            this.uiRbn_udpAscii.AutoSize = true;
            this.uiRbn_udpAscii.Location = new System.Drawing.Point(140, 62);
            this.uiRbn_udpAscii.Name = "uiRbn_udpAscii";
            this.uiRbn_udpAscii.Size = new System.Drawing.Size(70, 24);
            this.uiRbn_udpAscii.TabIndex = 66;
            this.uiRbn_udpAscii.Text = "ASCII";
            // 
            // uiRbn_udp
            // 
            this.uiRbn_udp.AutoSize = true;
            this.uiRbn_udp.Location = new System.Drawing.Point(222, 62);
            this.uiRbn_udp.Name = "uiRbn_udp";
            this.uiRbn_udp.Size = new System.Drawing.Size(110, 24);
            this.uiRbn_udp.TabIndex = 67;
            this.uiRbn_udp.Text = "ModBusUDP";
            this.uiRbn_udp.CheckedChanged += new System.EventHandler(this.uiRbn_udp_CheckedChanged);
            // 
            // uiGbx_udpCreate
            // 
            this.uiGbx_udpCreate.Controls.Add(this.uiRtbx_udpSend);
            this.uiGbx_udpCreate.Controls.Add(this.uiLbl_udpCrc);
            this.uiGbx_udpCreate.Controls.Add(this.uiBtn_udpMsg);
            this.uiGbx_udpCreate.Controls.Add(this.uiBtn_udpSend);
            this.uiGbx_udpCreate.Controls.Add(this.uiBtn_udpAdd);
            this.uiGbx_udpCreate.Location = new System.Drawing.Point(4, 108);
            this.uiGbx_udpCreate.Name = "uiGbx_udpCreate";
            this.uiGbx_udpCreate.Size = new System.Drawing.Size(544, 150);
            this.uiGbx_udpCreate.TabIndex = 68;
            this.uiGbx_udpCreate.Text = "发送报文";
            // 
            // uiRtbx_udpSend
            // 
            this.uiRtbx_udpSend.Location = new System.Drawing.Point(8, 26);
            this.uiRtbx_udpSend.Name = "uiRtbx_udpSend";
            this.uiRtbx_udpSend.Size = new System.Drawing.Size(420, 92);
            this.uiRtbx_udpSend.TabIndex = 69;
            this.uiRtbx_udpSend.Text = "";
            // 
            // uiLbl_udpCrc
            // 
            this.uiLbl_udpCrc.AutoSize = true;
            this.uiLbl_udpCrc.Location = new System.Drawing.Point(8, 122);
            this.uiLbl_udpCrc.Name = "uiLbl_udpCrc";
            this.uiLbl_udpCrc.Size = new System.Drawing.Size(160, 20);
            this.uiLbl_udpCrc.TabIndex = 70;
            this.uiLbl_udpCrc.Text = "发送时自动添加校验码";
            // 
            // uiBtn_udpMsg
            // 
            this.uiBtn_udpMsg.Location = new System.Drawing.Point(436, 26);
            this.uiBtn_udpMsg.Name = "uiBtn_udpMsg";
            this.uiBtn_udpMsg.Size = new System.Drawing.Size(100, 34);
            this.uiBtn_udpMsg.TabIndex = 71;
            this.uiBtn_udpMsg.Text = "报文助手";
            this.uiBtn_udpMsg.Click += new System.EventHandler(this.uiBtn_udpMsg_Click);
            // 
            // uiBtn_udpSend
            // 
            this.uiBtn_udpSend.Location = new System.Drawing.Point(436, 66);
            this.uiBtn_udpSend.Name = "uiBtn_udpSend";
            this.uiBtn_udpSend.Size = new System.Drawing.Size(100, 34);
            this.uiBtn_udpSend.TabIndex = 72;
            this.uiBtn_udpSend.Text = "发送";
            this.uiBtn_udpSend.Click += new System.EventHandler(this.uiBtn_udpSend_Click);
            // 
            // uiBtn_udpAdd
            // 
            this.uiBtn_udpAdd.Location = new System.Drawing.Point(436, 106);
            this.uiBtn_udpAdd.Name = "uiBtn_udpAdd";
            this.uiBtn_udpAdd.Size = new System.Drawing.Size(100, 34);
            this.uiBtn_udpAdd.TabIndex = 73;
            this.uiBtn_udpAdd.Text = "加入轮询";
            this.uiBtn_udpAdd.Click += new System.EventHandler(this.uiBtn_udpAdd_Click);
            // 
            // uiGbx_udpResult
            // 
            this.uiGbx_udpResult.Controls.Add(this.uiLabel16);
            this.uiGbx_udpResult.Controls.Add(this.uiRtbx_udpSending);
            this.uiGbx_udpResult.Controls.Add(this.uiLabel17);
            this.uiGbx_udpResult.Controls.Add(this.uiRtbx_udpResult);
            this.uiGbx_udpResult.Controls.Add(this.uiLabel18);
            this.uiGbx_udpResult.Controls.Add(this.uiRtbx_udpResultValue);
            this.uiGbx_udpResult.Controls.Add(this.uiRb_udpReceiveValue10);
            this.uiGbx_udpResult.Controls.Add(this.uiRb_udpReceiveValue16);
            this.uiGbx_udpResult.Location = new System.Drawing.Point(4, 262);
            this.uiGbx_udpResult.Name = "uiGbx_udpResult";
            this.uiGbx_udpResult.Size = new System.Drawing.Size(544, 200);
            this.uiGbx_udpResult.TabIndex = 74;
            this.uiGbx_udpResult.Text = "返回结果";
            // 
            // uiLabel16
            // 
            this.uiLabel16.AutoSize = true;
            this.uiLabel16.Location = new System.Drawing.Point(8, 30);
            this.uiLabel16.Name = "uiLabel16";
            this.uiLabel16.Size = new System.Drawing.Size(40, 20);
            this.uiLabel16.TabIndex = 75;
            this.uiLabel16.Text = "发送:";
            // 
            // uiRtbx_udpSending
            // 
            this.uiRtbx_udpSending.Location = new System.Drawing.Point(58, 24);
            this.uiRtbx_udpSending.Name = "uiRtbx_udpSending";
            this.uiRtbx_udpSending.Size = new System.Drawing.Size(478, 44);
            this.uiRtbx_udpSending.TabIndex = 76;
            this.uiRtbx_udpSending.Text = "";
            // 
            // uiLabel17
            // 
            this.uiLabel17.AutoSize = true;
            this.uiLabel17.Location = new System.Drawing.Point(8, 80);
            this.uiLabel17.Name = "uiLabel17";
            this.uiLabel17.Size = new System.Drawing.Size(40, 20);
            this.uiLabel17.TabIndex = 77;
            this.uiLabel17.Text = "返回:";
            // 
            // uiRtbx_udpResult
            // 
            this.uiRtbx_udpResult.Location = new System.Drawing.Point(58, 74);
            this.uiRtbx_udpResult.Name = "uiRtbx_udpResult";
            this.uiRtbx_udpResult.Size = new System.Drawing.Size(478, 44);
            this.uiRtbx_udpResult.TabIndex = 78;
            this.uiRtbx_udpResult.Text = "";
            // 
            // uiLabel18
            // 
            this.uiLabel18.AutoSize = true;
            this.uiLabel18.Location = new System.Drawing.Point(8, 130);
            this.uiLabel18.Name = "uiLabel18";
            this.uiLabel18.Size = new System.Drawing.Size(40, 20);
            this.uiLabel18.TabIndex = 79;
            this.uiLabel18.Text = "数值:";
            // 
            // uiRtbx_udpResultValue
            // 
            this.uiRtbx_udpResultValue.Location = new System.Drawing.Point(58, 124);
            this.uiRtbx_udpResultValue.Name = "uiRtbx_udpResultValue";
            this.uiRtbx_udpResultValue.Size = new System.Drawing.Size(478, 44);
            this.uiRtbx_udpResultValue.TabIndex = 80;
            this.uiRtbx_udpResultValue.Text = "";
            // 
            // uiRb_udpReceiveValue10
            // 
            this.uiRb_udpReceiveValue10.AutoSize = true;
            this.uiRb_udpReceiveValue10.Checked = true;
            this.uiRb_udpReceiveValue10.Location = new System.Drawing.Point(58, 172);
            this.uiRb_udpReceiveValue10.Name = "uiRb_udpReceiveValue10";
            this.uiRb_udpReceiveValue10.Size = new System.Drawing.Size(80, 24);
            this.uiRb_udpReceiveValue10.TabIndex = 81;
            this.uiRb_udpReceiveValue10.TabStop = true;
            this.uiRb_udpReceiveValue10.Text = "10进制";
            this.uiRb_udpReceiveValue10.CheckedChanged += new System.EventHandler(this.uiRb_udpReceiveValue10_CheckedChanged);
            // 
            // uiRb_udpReceiveValue16
            // 
            this.uiRb_udpReceiveValue16.AutoSize = true;
            this.uiRb_udpReceiveValue16.Location = new System.Drawing.Point(140, 172);
            this.uiRb_udpReceiveValue16.Name = "uiRb_udpReceiveValue16";
            this.uiRb_udpReceiveValue16.Size = new System.Drawing.Size(80, 24);
            this.uiRb_udpReceiveValue16.TabIndex = 82;
            this.uiRb_udpReceiveValue16.Text = "16进制";
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(684, 561);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.uiLbl_ver);
            this.Controls.Add(this.uiPanel_right);
            this.Controls.Add(this.uiTabControl1);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Padding = new System.Windows.Forms.Padding(1, 35, 1, 1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ModBus 调试助手";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.uiGbx_udpResult.ResumeLayout(false);
            this.uiGbx_udpResult.PerformLayout();
            this.uiGbx_udpCreate.ResumeLayout(false);
            this.uiGbx_udpCreate.PerformLayout();
            this.uiGbx_udpSet.ResumeLayout(false);
            this.uiGbx_udpSet.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.uiGbx_tcpResult.ResumeLayout(false);
            this.uiGbx_tcpResult.PerformLayout();
            this.uiGbx_tcpCreate.ResumeLayout(false);
            this.uiGbx_tcpCreate.PerformLayout();
            this.uiGbx_tcpSet.ResumeLayout(false);
            this.uiGbx_tcpSet.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.uiGbx_serialResult.ResumeLayout(false);
            this.uiGbx_serialResult.PerformLayout();
            this.uiGbx_serialCreate.ResumeLayout(false);
            this.uiGbx_serialCreate.PerformLayout();
            this.uiGbx_serialSet.ResumeLayout(false);
            this.uiGbx_serialSet.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.uiGbx_Poll.ResumeLayout(false);
            this.uiGbx_Poll.PerformLayout();
            this.uiPanel_right.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_up;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_buy;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_about;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_link;
        private Sunny.UI.UILabel uiLbl_ver;
        private Sunny.UI.UIPanel uiPanel_right;
        private Sunny.UI.UIButton uiBtn_serialZoom;
        private Sunny.UI.UIGroupBox uiGbx_Poll;
        private Sunny.UI.UIDataGridView uiDgvw_Poll;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private Sunny.UI.UIButton uiBtn_serialPollStart;
        private Sunny.UI.UIButton uiBtn_serialPollStop;
        private Sunny.UI.UIButton uiBtn_serialPollClear;
        private Sunny.UI.UITabControl uiTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private Sunny.UI.UIGroupBox uiGbx_serialSet;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UIComboBox uiCbx_serialPort;
        private Sunny.UI.UILabel uiLabel2;
        private Sunny.UI.UIComboBox uiCbx_serialBaud;
        private Sunny.UI.UILabel uiLabel3;
        private Sunny.UI.UIComboBox uiCbx_serialDatabit;
        private Sunny.UI.UILabel uiLabel4;
        private Sunny.UI.UIComboBox uiCbx_serialParity;
        private Sunny.UI.UILabel uiLabel5;
        private Sunny.UI.UIComboBox uiCbx_serialStopbit;
        private Sunny.UI.UIRadioButton uiRbn_serialRtu;
        private Sunny.UI.UIRadioButton uiRbn_serialAscii;
        private Sunny.UI.UIGroupBox uiGbx_serialCreate;
        private Sunny.UI.UIRichTextBox uiRtbx_serialSend;
        private Sunny.UI.UIButton uiBtn_serialMsg;
        private Sunny.UI.UIButton uiBtn_serialSend;
        private Sunny.UI.UIButton uiBtn_serialAdd;
        private Sunny.UI.UIGroupBox uiGbx_serialResult;
        private Sunny.UI.UILabel uiLabel6;
        private Sunny.UI.UIRichTextBox uiRtbx_serialSending;
        private Sunny.UI.UILabel uiLabel7;
        private Sunny.UI.UIRichTextBox uiRtbx_serialResult;
        private Sunny.UI.UILabel uiLabel8;
        private Sunny.UI.UIRichTextBox uiRtbx_serialResultValue;
        private Sunny.UI.UIRadioButton uiRb_serialReceiveValue10;
        private Sunny.UI.UIRadioButton uiRb_serialReceiveValue16;
        private System.Windows.Forms.TabPage tabPage2;
        private Sunny.UI.UIGroupBox uiGbx_tcpSet;
        private Sunny.UI.UILabel uiLabel9;
        private Sunny.UI.UITextBox uiTbx_tcpIp;
        private Sunny.UI.UILabel uiLabel10;
        private Sunny.UI.UITextBox uiTbx_tcpPort;
        private Sunny.UI.UIRadioButton uiRbn_tcpRtu;
        private Sunny.UI.UIRadioButton uiRbn_tcpAscii;
        private Sunny.UI.UIRadioButton uiRbn_tcp;
        private Sunny.UI.UIGroupBox uiGbx_tcpCreate;
        private Sunny.UI.UIRichTextBox uiRtbx_tcpSend;
        private Sunny.UI.UILabel uiLbl_tcpCrc;
        private Sunny.UI.UIButton uiBtn_tcpMsg;
        private Sunny.UI.UIButton uiBtn_tcpSend;
        private Sunny.UI.UIButton uiBtn_tcpAdd;
        private Sunny.UI.UIGroupBox uiGbx_tcpResult;
        private Sunny.UI.UILabel uiLabel11;
        private Sunny.UI.UIRichTextBox uiRtbx_tcpSending;
        private Sunny.UI.UILabel uiLabel12;
        private Sunny.UI.UIRichTextBox uiRtbx_tcpResult;
        private Sunny.UI.UILabel uiLabel13;
        private Sunny.UI.UIRichTextBox uiRtbx_tcpResultValue;
        private Sunny.UI.UIRadioButton uiRb_tcpReceiveValue10;
        private Sunny.UI.UIRadioButton uiRb_tcpReceiveValue16;
        private System.Windows.Forms.TabPage tabPage3;
        private Sunny.UI.UIGroupBox uiGbx_udpSet;
        private Sunny.UI.UILabel uiLabel14;
        private Sunny.UI.UITextBox uiTbx_udpIp;
        private Sunny.UI.UILabel uiLabel15;
        private Sunny.UI.UITextBox uiTbx_udpPort;
        private Sunny.UI.UIRadioButton uiRbn_udpRtu;
        private Sunny.UI.UIRadioButton uiRbn_udpAscii;
        private Sunny.UI.UIRadioButton uiRbn_udp;
        private Sunny.UI.UIGroupBox uiGbx_udpCreate;
        private Sunny.UI.UIRichTextBox uiRtbx_udpSend;
        private Sunny.UI.UILabel uiLbl_udpCrc;
        private Sunny.UI.UIButton uiBtn_udpMsg;
        private Sunny.UI.UIButton uiBtn_udpSend;
        private Sunny.UI.UIButton uiBtn_udpAdd;
        private Sunny.UI.UIGroupBox uiGbx_udpResult;
        private Sunny.UI.UILabel uiLabel16;
        private Sunny.UI.UIRichTextBox uiRtbx_udpSending;
        private Sunny.UI.UILabel uiLabel17;
        private Sunny.UI.UIRichTextBox uiRtbx_udpResult;
        private Sunny.UI.UILabel uiLabel18;
        private Sunny.UI.UIRichTextBox uiRtbx_udpResultValue;
        private Sunny.UI.UIRadioButton uiRb_udpReceiveValue10;
        private Sunny.UI.UIRadioButton uiRb_udpReceiveValue16;
    }
}
