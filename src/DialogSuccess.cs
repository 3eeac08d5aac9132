/*
 * Shows a modal success message. The caller sets title and message before showing the form, Load
 * applies and centers them, and the button closes the dialog with OK.
 */
using System;
using System.Windows.Forms;

namespace calraDor
{
    public partial class DialogSuccess : Sunny.UI.UIForm
    {

        public string title = "提示";
        public string message;
        public DialogSuccess()
        {
            InitializeComponent();
        }

        private void DialogSuccess_Load(object sender, EventArgs e)
        {
            this.Text = title;
            uiLabel_message.Text = message;
            // AutoSize has already sized the label to its text, so a label wider than the form
            // widens the form to the label width plus 40.
            if (uiLabel_message.Width > this.Width)
            {
                this.Width = uiLabel_message.Width + 40;
            }
            // With the default 250 height, the label top lands at 87.
            uiLabel_message.Top = (int)(this.Height * 0.35);
            uiLabel_message.Left = (this.Width - uiLabel_message.Width) / 2;
            uiButton_ok.Left = (this.Width - uiButton_ok.Width) / 2;
        }

        private void uiButton_ok_Click(object sender, EventArgs e)
        {

            DialogResult = DialogResult.OK;

        }

    }
}
