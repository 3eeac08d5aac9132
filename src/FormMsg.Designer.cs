namespace calraDor
{
    partial class FormMsg
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.uiRtbx_Data = new Sunny.UI.UIRichTextBox();
            this.uiCbx_Option = new Sunny.UI.UIComboBox();
            this.uiBtn_Create = new Sunny.UI.UIButton();
            this.uiLabel11 = new Sunny.UI.UILabel();
            this.uiTbx_Quantity = new Sunny.UI.UITextBox();
            this.uiTbx_StartAddress = new Sunny.UI.UITextBox();
            this.uiLabel13 = new Sunny.UI.UILabel();
            this.uiTbx_Station = new Sunny.UI.UITextBox();
            this.uiLabel14 = new Sunny.UI.UILabel();
            this.uiLabel15 = new Sunny.UI.UILabel();
            this.uiLabel16 = new Sunny.UI.UILabel();
            this.SuspendLayout();
            // 
            // uiRtbx_Data
            // 
            this.uiRtbx_Data.FillColor = System.Drawing.Color.White;
            this.uiRtbx_Data.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiRtbx_Data.Location = new System.Drawing.Point(14, 161);
            this.uiRtbx_Data.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiRtbx_Data.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiRtbx_Data.Name = "uiRtbx_Data";
            this.uiRtbx_Data.Padding = new System.Windows.Forms.Padding(2);
            this.uiRtbx_Data.ShowText = false;
            this.uiRtbx_Data.Size = new System.Drawing.Size(381, 121);
            this.uiRtbx_Data.TabIndex = 53;
            this.uiRtbx_Data.TabStop = false;
            this.uiRtbx_Data.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiRtbx_Data.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiCbx_Option
            // 
            this.uiCbx_Option.DataSource = null;
            this.uiCbx_Option.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiCbx_Option.FillColor = System.Drawing.Color.White;
            this.uiCbx_Option.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiCbx_Option.Location = new System.Drawing.Point(182, 50);
            this.uiCbx_Option.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiCbx_Option.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiCbx_Option.Name = "uiCbx_Option";
            this.uiCbx_Option.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiCbx_Option.Size = new System.Drawing.Size(213, 29);
            this.uiCbx_Option.TabIndex = 52;
            this.uiCbx_Option.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiCbx_Option.Watermark = "";
            this.uiCbx_Option.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.uiCbx_Option.SelectedIndexChanged += new System.EventHandler(this.uiCbx_Option_SelectedIndexChanged);
            // 
            // uiBtn_Create
            // 
            this.uiBtn_Create.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiBtn_Create.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiBtn_Create.Location = new System.Drawing.Point(268, 121);
            this.uiBtn_Create.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiBtn_Create.Name = "uiBtn_Create";
            this.uiBtn_Create.Size = new System.Drawing.Size(123, 35);
            this.uiBtn_Create.TabIndex = 51;
            this.uiBtn_Create.Text = "生成报文";
            this.uiBtn_Create.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiBtn_Create.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.uiBtn_Create.Click += new System.EventHandler(this.uiBtn_Create_Click);
            // 
            // uiLabel11
            // 
            this.uiLabel11.AutoSize = true;
            this.uiLabel11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel11.Location = new System.Drawing.Point(117, 54);
            this.uiLabel11.Name = "uiLabel11";
            this.uiLabel11.Size = new System.Drawing.Size(74, 21);
            this.uiLabel11.TabIndex = 43;
            this.uiLabel11.Text = "功能码：";
            this.uiLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiLabel11.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiTbx_Quantity
            // 
            this.uiTbx_Quantity.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTbx_Quantity.DoubleValue = 1D;
            this.uiTbx_Quantity.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTbx_Quantity.IntValue = 1;
            this.uiTbx_Quantity.Location = new System.Drawing.Point(313, 85);
            this.uiTbx_Quantity.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTbx_Quantity.Maximum = 2000D;
            this.uiTbx_Quantity.MaxLength = 4;
            this.uiTbx_Quantity.Minimum = 1D;
            this.uiTbx_Quantity.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTbx_Quantity.Name = "uiTbx_Quantity";
            this.uiTbx_Quantity.ShowText = false;
            this.uiTbx_Quantity.Size = new System.Drawing.Size(48, 29);
            this.uiTbx_Quantity.TabIndex = 48;
            this.uiTbx_Quantity.Text = "1";
            this.uiTbx_Quantity.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTbx_Quantity.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTbx_Quantity.Watermark = "";
            this.uiTbx_Quantity.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiTbx_StartAddress
            // 
            this.uiTbx_StartAddress.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTbx_StartAddress.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTbx_StartAddress.Location = new System.Drawing.Point(149, 85);
            this.uiTbx_StartAddress.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTbx_StartAddress.Maximum = 65535D;
            this.uiTbx_StartAddress.MaxLength = 5;
            this.uiTbx_StartAddress.Minimum = 0D;
            this.uiTbx_StartAddress.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTbx_StartAddress.Name = "uiTbx_StartAddress";
            this.uiTbx_StartAddress.ShowText = false;
            this.uiTbx_StartAddress.Size = new System.Drawing.Size(57, 29);
            this.uiTbx_StartAddress.TabIndex = 49;
            this.uiTbx_StartAddress.Text = "0";
            this.uiTbx_StartAddress.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTbx_StartAddress.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTbx_StartAddress.Watermark = "";
            this.uiTbx_StartAddress.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiLabel13
            // 
            this.uiLabel13.AutoSize = true;
            this.uiLabel13.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel13.Location = new System.Drawing.Point(232, 89);
            this.uiLabel13.Name = "uiLabel13";
            this.uiLabel13.Size = new System.Drawing.Size(90, 21);
            this.uiLabel13.TabIndex = 44;
            this.uiLabel13.Text = "操作个数：";
            this.uiLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiLabel13.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiTbx_Station
            // 
            this.uiTbx_Station.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTbx_Station.DoubleValue = 1D;
            this.uiTbx_Station.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTbx_Station.IntValue = 1;
            this.uiTbx_Station.Location = new System.Drawing.Point(69, 50);
            this.uiTbx_Station.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTbx_Station.Maximum = 255D;
            this.uiTbx_Station.MaxLength = 3;
            this.uiTbx_Station.Minimum = 1D;
            this.uiTbx_Station.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTbx_Station.Name = "uiTbx_Station";
            this.uiTbx_Station.ShowText = false;
            this.uiTbx_Station.Size = new System.Drawing.Size(39, 29);
            this.uiTbx_Station.TabIndex = 50;
            this.uiTbx_Station.Text = "1";
            this.uiTbx_Station.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiTbx_Station.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.uiTbx_Station.Watermark = "";
            this.uiTbx_Station.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiLabel14
            // 
            this.uiLabel14.AutoSize = true;
            this.uiLabel14.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel14.Location = new System.Drawing.Point(29, 136);
            this.uiLabel14.Name = "uiLabel14";
            this.uiLabel14.Size = new System.Drawing.Size(216, 20);
            this.uiLabel14.TabIndex = 45;
            this.uiLabel14.Text = "写入数据（多个数据用 , 隔开）";
            this.uiLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiLabel14.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiLabel15
            // 
            this.uiLabel15.AutoSize = true;
            this.uiLabel15.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel15.Location = new System.Drawing.Point(20, 89);
            this.uiLabel15.Name = "uiLabel15";
            this.uiLabel15.Size = new System.Drawing.Size(138, 21);
            this.uiLabel15.TabIndex = 46;
            this.uiLabel15.Text = "起始寄存器地址：";
            this.uiLabel15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiLabel15.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiLabel16
            // 
            this.uiLabel16.AutoSize = true;
            this.uiLabel16.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel16.Location = new System.Drawing.Point(20, 51);
            this.uiLabel16.Name = "uiLabel16";
            this.uiLabel16.Size = new System.Drawing.Size(58, 21);
            this.uiLabel16.TabIndex = 47;
            this.uiLabel16.Text = "站号：";
            this.uiLabel16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiLabel16.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // FormMsg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(409, 296);
            this.Controls.Add(this.uiRtbx_Data);
            this.Controls.Add(this.uiCbx_Option);
            this.Controls.Add(this.uiBtn_Create);
            this.Controls.Add(this.uiLabel11);
            this.Controls.Add(this.uiTbx_Quantity);
            this.Controls.Add(this.uiTbx_StartAddress);
            this.Controls.Add(this.uiLabel13);
            this.Controls.Add(this.uiTbx_Station);
            this.Controls.Add(this.uiLabel14);
            this.Controls.Add(this.uiLabel15);
            this.Controls.Add(this.uiLabel16);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMsg";
            this.Padding = new System.Windows.Forms.Padding(1, 35, 1, 1);
            this.ShowInTaskbar = false;
            this.ShowRadius = false;
            this.ShowShadow = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "报文助手";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.Load += new System.EventHandler(this.FormMsg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Sunny.UI.UIRichTextBox uiRtbx_Data;
        private Sunny.UI.UIComboBox uiCbx_Option;
        private Sunny.UI.UIButton uiBtn_Create;
        private Sunny.UI.UILabel uiLabel11;
        private Sunny.UI.UITextBox uiTbx_Quantity;
        private Sunny.UI.UITextBox uiTbx_StartAddress;
        private Sunny.UI.UILabel uiLabel13;
        private Sunny.UI.UITextBox uiTbx_Station;
        private Sunny.UI.UILabel uiLabel14;
        private Sunny.UI.UILabel uiLabel15;
        private Sunny.UI.UILabel uiLabel16;
    }
}
