/*
 * Builds a Modbus request string from user input in a dialog. The caller sets xieYi and zhanHao,
 * shows the form, and reads msg once it returns DialogResult.OK. The Create button sends read
 * function codes to CreateRead and write codes to CreateWrite. Each validates the station, the
 * start address, and then the quantity or data, showing an error tip beside the bad field and
 * returning early. Valid values go to the ModBusCon builder that matches xieYi. The combo
 * selection also decides whether the quantity box or the data box is editable.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Sunny.UI;

namespace calraDor
{
    public partial class FormMsg : UIForm
    {
        /// <summary>
        /// Each display name selects the byte at the same index of op_code, so both arrays must
        /// keep the same order and length. Indices 0–3 are reads and 4–7 are writes, which the
        /// click and selection handlers rely on.
        /// </summary>
        private String[] op_string = new String[] { "读线圈(01H)", "读离散输入(02H)", "读保持寄存器(03H)", "读输入寄存器(04H)", "写单个线圈(05H)", "写单个保持寄存器(06H)", "写多个线圈(0FH)", "写多个保持寄存器(10H)" };
        private byte[] op_code = new byte[] { 1, 2, 3, 4, 5, 6, 0x0F, 0x10, };

        /// <summary>
        /// Matched against "rtu", "ascii" and "tcp" when building; any other value leaves msg
        /// unchanged while the dialog still returns OK.
        /// </summary>
        public String xieYi;
        /// <summary>
        /// When false, the station box is disabled on load and the station is forced to 1 after its
        /// text has still been validated.
        /// </summary>
        public bool zhanHao;

        public FormMsg()
        {
            InitializeComponent();
            uiCbx_Option.DataSource = op_string;
            uiCbx_Option.SelectedIndex = 0;
        }

        //创建读状态字
        private void CreateRead()
        {

            byte station;
            // Tips use screen coordinates made of form position, a fixed offset and field
            // position. For example, a form at Left 100 puts the station tip at x = 100 + 40 + 69
            // = 209.
            int tipLeft = Left + 40;
            int tipTop = Top + 80;
            try
            {
                // Non-numeric text or values above 255 throw here and are reported by the catch.
                // The text "0" parses but is rejected just below.
                station = byte.Parse(uiTbx_Station.Text);
                if (station < 1)
                {
                    UIMessageTip.ShowError("站号只能介于 1-255 之间!", 1000, false, new Point(uiTbx_Station.Left + tipLeft, uiTbx_Station.Top + tipTop));
                    return;
                }
            }
            catch (Exception)
            {
                UIMessageTip.ShowError("站号只能介于 1-255 之间!", 1000, false, new Point(uiTbx_Station.Left + tipLeft, uiTbx_Station.Top + tipTop));
                return;
            }


            var code = op_code[uiCbx_Option.SelectedIndex];

            ushort start, quantity;
            try
            {
                start = ushort.Parse(uiTbx_StartAddress.Text);
            }
            catch (Exception)
            {
                UIMessageTip.ShowError("起始地址只能介于 0-65535 之间!", 1000, false, new Point(uiTbx_StartAddress.Left + tipLeft, uiTbx_StartAddress.Top + tipTop));
                return;
            }
            try
            {

                quantity = ushort.Parse(uiTbx_Quantity.Text);

                // && binds tighter than ||, so this rejects more than 2000 items only for 01H and
                // 02H, and rejects a quantity below 1 for any read code.
                if ((1 == code || 2 == code) && quantity > 2000 || quantity < 1)
                {
                    UIMessageTip.ShowError("操作个数 介于 1-2000 之间!", 1000, false, new Point(uiTbx_Quantity.Left + tipLeft, uiTbx_Quantity.Top + tipTop));
                    return;
                }
                // Register reads (03H, 04H) allow at most 125 items.
                if ((3 == code || 4 == code) && (quantity > 125 || quantity < 1))
                {
                    UIMessageTip.ShowError("操作个数 介于 1-125 之间!", 1000, false, new Point(uiTbx_Quantity.Left + tipLeft, uiTbx_Quantity.Top + tipTop));
                    return;
                }

            }
            catch (Exception)
            {
                UIMessageTip.ShowError("操作个数 输入错误!", 1000, false, new Point(uiTbx_Quantity.Left + tipLeft, uiTbx_Quantity.Top + tipTop));
                return;
            }
            if (!zhanHao)
            {
                station = 0x01;
            }


            switch (xieYi)
            {
                case "rtu":
                    msg = ModBusCon.CreateModBusRtuRead(station, code, start, quantity);
                    break;
                case "ascii":
                    msg = ModBusCon.CreateModBusAsciiRead(station, code, start, quantity);
                    break;
                case "tcp":
                    msg = ModBusCon.CreateModBusTcpRead(station, code, start, quantity);
                    break;

            }
            // Setting DialogResult closes the modal form and signals that msg is ready.
            this.DialogResult = DialogResult.OK;
        }


        //创建写状态字
        private void CreateWrite()
        {
            byte station, code;
            // Every write code in op_code sets both quantity and datas in the switch below before
            // they are used.
            ushort start, quantity = 0;
            ushort[] datas = null;
            int tipLeft = Left + 40;
            int tipTop = Top + 80;
            try
            {
                station = byte.Parse(uiTbx_Station.Text);
                if (station < 1)
                {
                    UIMessageTip.ShowError("站号只能介于 1-255 之间!", 1000, false, new Point(uiTbx_Station.Left + tipLeft, uiTbx_Station.Top + tipTop));
                    return;
                }
            }
            catch (Exception)
            {
                UIMessageTip.ShowError("站号只能介于 1-255 之间!", 1000, false, new Point(uiTbx_Station.Left + tipLeft, uiTbx_Station.Top + tipTop));
                return;
            }
            code = op_code[uiCbx_Option.SelectedIndex];
            try
            {
                start = ushort.Parse(uiTbx_StartAddress.Text);
            }
            catch (Exception)
            {
                UIMessageTip.ShowError("起始地址只能介于 0-65535 之间!", 1000, false, new Point(uiTbx_StartAddress.Left + tipLeft, uiTbx_StartAddress.Top + tipTop));
                return;
            }
            switch (code)
            {
                case 0x05:
                    // Only the trimmed text "0" or "1" passes, so the Parse below cannot fail and
                    // 05H always carries exactly one value.
                    if (uiRtbx_Data.Text.Trim() != "0"
                    && uiRtbx_Data.Text.Trim() != "1")
                    {
                        UIMessageTip.ShowError("写入数据只能为一个 0或1 !", 1000, false, new Point(uiRtbx_Data.Left + tipLeft + 100, uiRtbx_Data.Top + tipTop));
                        return;
                    }
                    quantity = 1;
                    datas = new ushort[] { ushort.Parse(uiRtbx_Data.Text.Trim()), };
                    break;
                case 0x06:
                    try
                    {
                        // Text that is non-numeric, out of range, or a list such as "1,2" throws
                        // into the catch, so 06H takes one value.
                        var n = ushort.Parse(uiRtbx_Data.Text.Trim());
                        if (n > 65535 || n < 0)
                        {
                            UIMessageTip.ShowError("写入数据只能为一个且介于 0-65535 之间!", 1000, false, new Point(uiRtbx_Data.Left + tipLeft + 100, uiRtbx_Data.Top + tipTop));
                            return;
                        }
                        quantity = 1;
                        datas = new ushort[] { n, };
                    }
                    catch (Exception)
                    {
                        UIMessageTip.ShowError("写入数据只能为一个且介于 0-65535 之间!", 1000, false, new Point(uiRtbx_Data.Left + tipLeft + 100, uiRtbx_Data.Top + tipTop));
                        return;
                    }
                    break;
                case 0x0F:
                    try
                    {
                        // Empty text or an empty item, as in "1,,0", throws into the catch. For
                        // example, "1,0,1" gives three values.
                        datas = uiRtbx_Data.Text.Trim().Split(',').Select(p => ushort.Parse(p)).ToArray();
                        if (datas.Where(p => p != 0 && p != 1).Count() > 0)
                        {
                            UIMessageTip.ShowError("写入数据只能是 0或1 !", 1000, false, new Point(uiRtbx_Data.Left + tipLeft + 100, uiRtbx_Data.Top + tipTop));
                            return;
                        }
                        // The item count becomes the quantity, so "1,0,1" writes 3 coils; at most
                        // 2000 are allowed.
                        quantity = (ushort)datas.Count();
                        if (quantity > 2000 || quantity < 1)
                        {
                            UIMessageTip.ShowError("写入数据个数只能介于 1-2000 之间 !", 1000, false, new Point(uiRtbx_Data.Left + tipLeft + 100, uiRtbx_Data.Top + tipTop));
                            return;
                        }
                    }
                    catch (Exception)
                    {
                        UIMessageTip.ShowError("写入数据只能是 0或1 !", 1000, false, new Point(uiRtbx_Data.Left + tipLeft + 100, uiRtbx_Data.Top + tipTop));
                        return;
                    }
                    break;
                case 0x10:
                    try
                    {
                        datas = uiRtbx_Data.Text.Trim().Split(',').Select(p => ushort.Parse(p)).ToArray();
                        if (datas.Where(p => p < 0).Count() > 0)
                        {
                            UIMessageTip.ShowError("写入数据只能介于 0-65535 之间 !", 1000, false, new Point(uiRtbx_Data.Left + tipLeft + 100, uiRtbx_Data.Top + tipTop));
                            return;
                        }
                        // Register writes take 1–125 values, each already limited to 0–65535 by
                        // the parse.
                        quantity = (ushort)datas.Count();
                        if (quantity > 125 || quantity < 1)
                        {
                            UIMessageTip.ShowError("写入数据个数只能介于 1-125 之间 !", 1000, false, new Point(uiRtbx_Data.Left + tipLeft + 100, uiRtbx_Data.Top + tipTop));
                            return;
                        }
                    }
                    catch (Exception)
                    {
                        UIMessageTip.ShowError("写入数据只能介于 0-65535 之间 !", 1000, false, new Point(uiRtbx_Data.Left + tipLeft + 100, uiRtbx_Data.Top + tipTop));
                        return;
                    }
                    break;
            }
            // Same station override as in CreateRead.
            if (!zhanHao)
            {
                station = 0x01;
            }
            switch (xieYi)
            {
                case "rtu":
                    msg = ModBusCon.CreateModBusRtuWrite(station, code, start, quantity, datas);
                    break;
                case "ascii":
                    msg = ModBusCon.CreateModBusAsciiWrite(station, code, start, quantity, datas);
                    break;
                case "tcp":
                    msg = ModBusCon.CreateModBusTcpWrite(station, code, start, quantity, datas);
                    break;
            }

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Holds the request from the last successful Create, read by the caller after OK.
        /// </summary>
        public String msg;

        private void uiBtn_Create_Click(object sender, EventArgs e)
        {
            if (uiCbx_Option.SelectedIndex < 4)
            {
                CreateRead();
            }
            else
            {
                CreateWrite();
            }
        }

        private void FormMsg_Load(object sender, EventArgs e)
        {
            // Station entry is editable only when zhanHao was set before the form loads.
            uiTbx_Station.Enabled = zhanHao;
        }

        private void uiCbx_Option_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads take a count and no data. Writes derive the count from the entered values, so
            // the quantity box is disabled for them.
            if (uiCbx_Option.SelectedIndex <= 3)
            {
                uiRtbx_Data.Enabled = false;
                uiTbx_Quantity.Enabled = true;
            }
            else
            {
                uiRtbx_Data.Enabled = true;
                uiTbx_Quantity.Enabled = false;
            }
        }
    }
}
