namespace calraDor
{
    partial class DialogSuccess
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.uiButton_ok = new Sunny.UI.UIButton();
            this.uiLabel_message = new Sunny.UI.UILabel();
            this.SuspendLayout();
            // 
            // uiButton_ok
            // 
            this.uiButton_ok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton_ok.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiButton_ok.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(190)))), ((int)(((byte)(40)))));
            this.uiButton_ok.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(190)))), ((int)(((byte)(40)))));
            this.uiButton_ok.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(203)))), ((int)(((byte)(83)))));
            this.uiButton_ok.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(152)))), ((int)(((byte)(32)))));
            this.uiButton_ok.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(152)))), ((int)(((byte)(32)))));
            this.uiButton_ok.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton_ok.Location = new System.Drawing.Point(0, 210);
            this.uiButton_ok.Margin = new System.Windows.Forms.Padding(0);
            this.uiButton_ok.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiButton_ok.Name = "uiButton_ok";
            this.uiButton_ok.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.uiButton_ok.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(190)))), ((int)(((byte)(40)))));
            this.uiButton_ok.RectHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(203)))), ((int)(((byte)(83)))));
            this.uiButton_ok.RectPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(152)))), ((int)(((byte)(32)))));
            this.uiButton_ok.RectSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(152)))), ((int)(((byte)(32)))));
            this.uiButton_ok.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiButton_ok.Size = new System.Drawing.Size(300, 40);
            this.uiButton_ok.Style = Sunny.UI.UIStyle.Green;
            this.uiButton_ok.TabIndex = 0;
            this.uiButton_ok.Text = "确定";
            this.uiButton_ok.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton_ok.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.uiButton_ok.Click += new System.EventHandler(this.uiButton_ok_Click);
            // 
            // uiLabel_message
            // 
            this.uiLabel_message.AutoSize = true;
            this.uiLabel_message.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel_message.Location = new System.Drawing.Point(67, 58);
            this.uiLabel_message.Name = "uiLabel_message";
            this.uiLabel_message.Size = new System.Drawing.Size(137, 21);
            this.uiLabel_message.Style = Sunny.UI.UIStyle.Green;
            this.uiLabel_message.TabIndex = 1;
            this.uiLabel_message.Text = "uiLabel_message";
            this.uiLabel_message.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiLabel_message.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // DialogSuccess
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(300, 250);
            this.ControlBoxFillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(203)))), ((int)(((byte)(83)))));
            this.Controls.Add(this.uiLabel_message);
            this.Controls.Add(this.uiButton_ok);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogSuccess";
            this.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(190)))), ((int)(((byte)(40)))));
            this.ShowInTaskbar = false;
            this.ShowRadius = false;
            this.ShowShadow = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Style = Sunny.UI.UIStyle.Green;
            this.Text = "FormSuccess";
            this.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(190)))), ((int)(((byte)(40)))));
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.Load += new System.EventHandler(this.DialogSuccess_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Sunny.UI.UIButton uiButton_ok;
        private Sunny.UI.UILabel uiLabel_message;
    }
}
