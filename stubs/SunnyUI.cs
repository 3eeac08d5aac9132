// Stand-in for the Sunny.UI control library (not served by any registry here). Each control is its
// Windows Forms counterpart; the look-only properties that the designer files set are plain
// properties. UIMessageTip shows a small tip window that closes itself.
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public enum UIStyle { Blue, Green, Orange, Red }

    public enum UICornerRadiusSides { None = 0, LeftTop = 1, RightTop = 2, RightBottom = 4, LeftBottom = 8 }

    public enum UIDropDownStyle { DropDown, DropDownList }

    public class UIForm : Form
    {
        public Color ControlBoxFillHoverColor { get; set; }
        public Color RectColor { get; set; }
        public bool ShowRadius { get; set; }
        public bool ShowShadow { get; set; }
        public UIStyle Style { get; set; }
        public Color TitleColor { get; set; }
        public Rectangle ZoomScaleRect { get; set; }

        private bool closing;

        /// <summary>
        /// Mono's Application.Exit raises FormClosing again on a form that calls it from its own
        /// FormClosing; Windows Forms on .NET does not, and neither does this.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (closing) return;
            closing = true;
            try { base.OnFormClosing(e); }
            finally { closing = false; }
        }
    }

    public class UIButton : Button
    {
        public Color FillColor { get; set; }
        public Color FillColor2 { get; set; }
        public Color FillHoverColor { get; set; }
        public Color FillPressColor { get; set; }
        public Color FillSelectedColor { get; set; }
        public UICornerRadiusSides RadiusSides { get; set; }
        public Color RectColor { get; set; }
        public Color RectHoverColor { get; set; }
        public Color RectPressColor { get; set; }
        public Color RectSelectedColor { get; set; }
        public ToolStripStatusLabelBorderSides RectSides { get; set; }
        public UIStyle Style { get; set; }
        public Font TipsFont { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UILabel : Label
    {
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UITextBox : TextBox
    {
        public enum UIEditType { String, Integer, Double }

        /// <summary>
        /// DoubleValue and IntValue are plain stored values here, apart from Text. In Sunny.UI they
        /// read and write the box's text as a number, and Type limits what may be typed, which this
        /// stub does not do either.
        /// </summary>
        public double DoubleValue { get; set; }
        public int IntValue { get; set; }
        public double Maximum { get; set; }
        public double Minimum { get; set; }
        public bool ShowText { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public UIEditType Type { get; set; }
        public string Watermark { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UIRichTextBox : RichTextBox
    {
        public Color FillColor { get; set; }
        public bool ShowText { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UIComboBox : ComboBox
    {
        /// <summary>DropDown keeps the box editable; DropDownList only picks from the items.</summary>
        public new UIDropDownStyle DropDownStyle
        {
            get { return base.DropDownStyle == ComboBoxStyle.DropDownList ? UIDropDownStyle.DropDownList : UIDropDownStyle.DropDown; }
            set { base.DropDownStyle = value == UIDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }
        public Color FillColor { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public string Watermark { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UIRadioButton : RadioButton { }

    public class UIPanel : Panel { }

    public class UITabControl : TabControl { }

    public class UIGroupBox : GroupBox { }

    public class UIDataGridView : DataGridView { }

    public class UITableLayoutPanel : TableLayoutPanel
    {
        public UIStyle Style { get; set; }
        public string TagString { get; set; }
    }

    public static class UIMessageTip
    {
        public static void ShowError(string text, int delay, bool floating, Point point)
        {
            Show(text, delay, point, Color.FromArgb(230, 80, 80));
        }

        public static void ShowOk(string text, int delay, bool floating, Point point)
        {
            Show(text, delay, point, Color.FromArgb(110, 190, 40));
        }

        /// <summary>
        /// A borderless window holding the text at that screen point, closed after delay ms.
        /// </summary>
        private static void Show(string text, int delay, Point point, Color color)
        {
            var tip = new Form
            {
                Text = text,
                FormBorderStyle = FormBorderStyle.None,
                StartPosition = FormStartPosition.Manual,
                Location = point,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                BackColor = color,
                ShowInTaskbar = false,
                TopMost = true
            };
            tip.Controls.Add(new Label { Text = text, AutoSize = true, ForeColor = Color.White, Padding = new Padding(8) });
            var timer = new Timer { Interval = delay };
            timer.Tick += (s, e) => { timer.Dispose(); tip.Close(); };
            tip.Show();
            timer.Start();
        }
    }
}
