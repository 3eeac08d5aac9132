/*
 * Two modal message dialogs built on Sunny.UI forms: a red error box with one confirm button, and
 * an orange query box with confirm and cancel buttons. Callers set the public text fields after
 * construction and before the form loads. The Load handler copies them into the controls and
 * centres the message label. Each button click sets DialogResult, which tells a modal caller which
 * button was chosen.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Sunny.UI;


namespace calraDor
{
    public class DialogError : UIForm
    {
        /// <summary>
        /// Read only in the Load handler, so changing it after the dialog is shown has no effect.
        /// </summary>
        public string title = "错误";
        public string message;

        private IContainer components = null;
        private UILabel uiLabel_message;
        private UIButton uiButton_ok;

        public DialogError()
        {
            InitializeComponent();
        }

        private void DialogError_Load(object sender, EventArgs e)
        {
            this.Text = title;

            uiLabel_message.Text = message;
            // The label auto-sizes to its text, so a long message widens the form to the label
            // width plus 40; a 400-wide label gives a 440-wide form.
            if (uiLabel_message.Width > this.Width)
            {
                this.Width = uiLabel_message.Width + 40;
            }
            // The label's top sits at 35% of the form height; for a height of 250 that is 87.
            uiLabel_message.Top = (int)(this.Height * 0.35);
            uiLabel_message.Left = (this.Width - uiLabel_message.Width) / 2;

            uiButton_ok.Left = (this.Width - uiButton_ok.Width) / 2;
        }

        private void uiButton_ok_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            uiLabel_message = new UILabel();
            uiButton_ok = new UIButton();
            SuspendLayout();
            // 
            // uiLabel_message
            // 
            uiLabel_message.AutoSize = true;
            uiLabel_message.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiLabel_message.Location = new System.Drawing.Point(34, 67);
            uiLabel_message.Name = "uiLabel_message";
            uiLabel_message.Size = new System.Drawing.Size(137, 21);
            uiLabel_message.Style = UIStyle.Red;
            uiLabel_message.TabIndex = 3;
            uiLabel_message.Text = "uiLabel_message";
            uiLabel_message.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            uiLabel_message.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiButton_ok
            // 
            uiButton_ok.Cursor = Cursors.Hand;
            uiButton_ok.Dock = DockStyle.Bottom;
            uiButton_ok.FillColor = System.Drawing.Color.FromArgb(230, 80, 80);
            uiButton_ok.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            uiButton_ok.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            uiButton_ok.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            uiButton_ok.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            uiButton_ok.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiButton_ok.Location = new System.Drawing.Point(0, 210);
            uiButton_ok.Margin = new Padding(0);
            uiButton_ok.MinimumSize = new System.Drawing.Size(1, 1);
            uiButton_ok.Name = "uiButton_ok";
            uiButton_ok.RadiusSides = UICornerRadiusSides.None;
            uiButton_ok.RectColor = System.Drawing.Color.FromArgb(230, 80, 80);
            uiButton_ok.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            uiButton_ok.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            uiButton_ok.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            uiButton_ok.RectSides = ToolStripStatusLabelBorderSides.None;
            uiButton_ok.Size = new System.Drawing.Size(300, 40);
            uiButton_ok.Style = UIStyle.Red;
            uiButton_ok.TabIndex = 2;
            uiButton_ok.Text = "确定";
            uiButton_ok.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiButton_ok.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            uiButton_ok.Click += uiButton_ok_Click;
            // 
            // DialogError
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(300, 250);
            ControlBoxFillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            Controls.Add(uiLabel_message);
            Controls.Add(uiButton_ok);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DialogError";
            RectColor = System.Drawing.Color.FromArgb(230, 80, 80);
            ShowInTaskbar = false;
            ShowRadius = false;
            ShowShadow = true;
            StartPosition = FormStartPosition.CenterParent;
            Style = UIStyle.Red;
            Text = "FormError";
            TitleColor = System.Drawing.Color.FromArgb(230, 80, 80);
            ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            Load += DialogError_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }

    public class DialogQuery : UIForm
    {
        public string title = "提示";
        public string message;

        public string ok = "确定";
        public string cancel = "取消";

        private IContainer components = null;
        private UIButton uiButton_ok;
        private UILabel uiLabel_message;
        private UIButton uiButton_cancel;
        private UITableLayoutPanel uiTableLayoutPanel1;

        public DialogQuery()
        {
            InitializeComponent();
        }

        private void DialogQuery_Load(object sender, EventArgs e)
        {
            this.Text = title;

            // Button captions can be changed per call before the dialog loads.
            uiButton_ok.Text = ok;
            uiButton_cancel.Text = cancel;

            uiLabel_message.Text = message;
            if (uiLabel_message.Width > this.Width)
            {
                this.Width = uiLabel_message.Width + 40;
            }
            uiLabel_message.Top = (int)(this.Height * 0.35);
            uiLabel_message.Left = (this.Width - uiLabel_message.Width) / 2;

            uiButton_ok.Left = (this.Width - uiButton_ok.Width) / 2;
        }

        private void uiButton_ok_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void uiButton_cancel_Click(object sender, EventArgs e)
        {
            // Cancel lets the caller tell this button apart from OK.
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            uiButton_ok = new UIButton();
            uiLabel_message = new UILabel();
            uiButton_cancel = new UIButton();
            uiTableLayoutPanel1 = new UITableLayoutPanel();
            uiTableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // uiButton_ok
            // 
            uiButton_ok.Cursor = Cursors.Hand;
            uiButton_ok.Dock = DockStyle.Fill;
            uiButton_ok.FillColor = System.Drawing.Color.FromArgb(220, 155, 40);
            uiButton_ok.FillColor2 = System.Drawing.Color.FromArgb(220, 155, 40);
            uiButton_ok.FillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            uiButton_ok.FillPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            uiButton_ok.FillSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            uiButton_ok.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiButton_ok.Location = new System.Drawing.Point(0, 0);
            uiButton_ok.Margin = new Padding(0);
            uiButton_ok.MinimumSize = new System.Drawing.Size(1, 1);
            uiButton_ok.Name = "uiButton_ok";
            uiButton_ok.RadiusSides = UICornerRadiusSides.RightTop;
            uiButton_ok.RectColor = System.Drawing.Color.FromArgb(220, 155, 40);
            uiButton_ok.RectHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            uiButton_ok.RectPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            uiButton_ok.RectSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            uiButton_ok.RectSides = ToolStripStatusLabelBorderSides.None;
            uiButton_ok.Size = new System.Drawing.Size(150, 40);
            uiButton_ok.Style = UIStyle.Orange;
            uiButton_ok.TabIndex = 0;
            uiButton_ok.Text = "确定";
            uiButton_ok.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiButton_ok.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            uiButton_ok.Click += uiButton_ok_Click;
            // 
            // uiLabel_message
            // 
            uiLabel_message.AutoSize = true;
            uiLabel_message.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiLabel_message.Location = new System.Drawing.Point(67, 58);
            uiLabel_message.Name = "uiLabel_message";
            uiLabel_message.Size = new System.Drawing.Size(137, 21);
            uiLabel_message.Style = UIStyle.Orange;
            uiLabel_message.TabIndex = 1;
            uiLabel_message.Text = "uiLabel_message";
            uiLabel_message.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            uiLabel_message.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiButton_cancel
            // 
            uiButton_cancel.Cursor = Cursors.Hand;
            uiButton_cancel.Dock = DockStyle.Fill;
            uiButton_cancel.FillColor = System.Drawing.Color.FromArgb(220, 155, 40);
            uiButton_cancel.FillColor2 = System.Drawing.Color.FromArgb(220, 155, 40);
            uiButton_cancel.FillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            uiButton_cancel.FillPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            uiButton_cancel.FillSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            uiButton_cancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiButton_cancel.Location = new System.Drawing.Point(150, 0);
            uiButton_cancel.Margin = new Padding(0);
            uiButton_cancel.MinimumSize = new System.Drawing.Size(1, 1);
            uiButton_cancel.Name = "uiButton_cancel";
            uiButton_cancel.RadiusSides = UICornerRadiusSides.LeftTop;
            uiButton_cancel.RectColor = System.Drawing.Color.FromArgb(220, 155, 40);
            uiButton_cancel.RectHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            uiButton_cancel.RectPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            uiButton_cancel.RectSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            uiButton_cancel.RectSides = ToolStripStatusLabelBorderSides.None;
            uiButton_cancel.Size = new System.Drawing.Size(150, 40);
            uiButton_cancel.Style = UIStyle.Orange;
            uiButton_cancel.TabIndex = 2;
            uiButton_cancel.Text = "取消";
            uiButton_cancel.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiButton_cancel.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            uiButton_cancel.Click += uiButton_cancel_Click;
            // 
            // uiTableLayoutPanel1
            // 
            uiTableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(220, 155, 40);
            uiTableLayoutPanel1.CausesValidation = false;
            uiTableLayoutPanel1.ColumnCount = 2;
            uiTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            uiTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            uiTableLayoutPanel1.Controls.Add(uiButton_ok, 0, 0);
            uiTableLayoutPanel1.Controls.Add(uiButton_cancel, 1, 0);
            uiTableLayoutPanel1.Dock = DockStyle.Bottom;
            uiTableLayoutPanel1.Location = new System.Drawing.Point(0, 210);
            uiTableLayoutPanel1.Margin = new Padding(0);
            uiTableLayoutPanel1.Name = "uiTableLayoutPanel1";
            uiTableLayoutPanel1.RowCount = 1;
            uiTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            uiTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            uiTableLayoutPanel1.Size = new System.Drawing.Size(300, 40);
            uiTableLayoutPanel1.Style = UIStyle.Orange;
            uiTableLayoutPanel1.TabIndex = 3;
            uiTableLayoutPanel1.TagString = null;
            // 
            // DialogQuery
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(300, 250);
            ControlBoxFillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            Controls.Add(uiTableLayoutPanel1);
            Controls.Add(uiLabel_message);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DialogQuery";
            RectColor = System.Drawing.Color.FromArgb(220, 155, 40);
            ShowInTaskbar = false;
            ShowRadius = false;
            ShowShadow = true;
            StartPosition = FormStartPosition.CenterParent;
            Style = UIStyle.Orange;
            Text = "FormSuccess";
            TitleColor = System.Drawing.Color.FromArgb(220, 155, 40);
            ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            Load += DialogQuery_Load;
            uiTableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
