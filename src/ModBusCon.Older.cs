/*
 * Builds Modbus request frames as hex text for the RTU, ASCII and TCP framings, parses the raw
 * replies back into readable values, and lists serial ports through WMI. The request builders put
 * together station, function code and big-endian address, quantity or data fields. RTU and ASCII
 * requests come back without their check value; CreateCrcRtu and CreateCrcAscii compute those.
 * CheckSendMessageRtu and CheckSendMessageAscii validate a binary request beforehand and return an
 * empty string when it passes. The Explain methods check a reply in a fixed order (length,
 * exception flag, station and function, check value) and then decode it into a two-element array:
 * a status text and a comma-separated data text that is empty on errors and writes.
 */
using ApeFree.CodePlus.Algorithm.CRC;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Text.RegularExpressions;

namespace calraDor
{
    /// <summary>
    /// Holds no state; every member is a static helper that can be called on its own.
    /// </summary>
    internal class ModBusCon
    {
        /// <summary>
        /// 获取端口
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> GetHardwareCom()
        {
            //利用Win32_PnPEntity类获取所有的即插即用设备
            var dit = new Dictionary<string, string>();
            // Any exception in the WMI query or the loop, including a duplicate key in dit.Add,
            // makes the method return null rather than a partial dictionary.
            try
            {
                // Win32_PnPEntity lists every Plug and Play device, not only serial ports, so the
                // loop below filters on the device name.
                using (var searcher = new ManagementObjectSearcher("select * from Win32_PnPEntity"))
                {
                    var compot = searcher.Get();
                    foreach (var device in compot)
                    {
                        //当遍历的设备如果有名称属性时
                        if (device.Properties["Name"].Value != null)
                        {
                            //如果与COM数字相匹配
                            if (Regex.IsMatch(device.Properties["Name"].Value.ToString(), @"COM\d+"))
                            {
                                //获取COM口并添加到字典中
                                var comport = Regex.Match(device.Properties["Name"].Value.ToString(), @"COM\d*");
                                // The key is the matched port text such as "COM3" and the value is
                                // the full device name; a second device yielding the same key
                                // throws here and ends in the catch.
                                dit.Add(comport.Value, device.Properties["Name"].Value.ToString());
                            }
                        }
                    }
                    searcher.Dispose();
                }
                return dit;
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// 去除字符串中的空格换行
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string RemoveSpace(string str)
        {
            // Only spaces, carriage returns and line feeds are removed, so tabs stay; for example
            // "01 03\r\n" becomes "0103".
            return Regex.Replace(str, "[\\ \\r\\n]", "");
        }

        /// <summary>
        /// 检查字符是否为Hex
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool CheckHex(string str)
        {
            // The + requires at least one digit, so an empty string returns false; odd lengths
            // such as "ABC" still pass.
            if (Regex.IsMatch(str, "^[0-9A-Fa-f]+$"))
            {
                return true;

            }
            else
                return false;

        }


        /// <summary>
        /// 返回CRC校验值
        /// </summary>
        public static byte[] CreateCrcRtu(byte[] msg)
        {
            // The library result is reversed before it is returned, and the RTU parsers compare
            // the last two frame bytes against this array in that order, so both sides depend on
            // this byte order.
            var crc16 = new Crc(CrcModel.CRC16_MODBUS);
            var rs = crc16.Calculate(msg).Reverse().ToArray();
            return rs;
        }

        /// <summary>
        /// Returns the two's complement of the byte sum, which makes the sum of the data plus this
        /// byte zero modulo 256.
        /// </summary>
        public static byte CreateCrcAscii(byte[] msg)
        {
            int s = 0;
            for (int i = 0; i < msg.Count(); i++)
            {
                s += msg[i];
            }
            byte s1;
            // Example: bytes 01 03 00 00 00 0A sum to 14, and 0x100 - 14 = 0xF2; when the sum is a
            // multiple of 256 the result is 0x100, which the byte cast turns into 0.
            s1 = (byte)(0x100 - s % 0x100);
            return s1;
        }



        /// <summary>
        /// 检查发送的数据格式--RTU
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static string CheckSendMessageRtu(byte[] msg)
        {
            // Reads the first six bytes (station, function, address, quantity), so a shorter array
            // throws IndexOutOfRangeException.
            var id = new byte[] { msg[0] };
            var function = new byte[] { msg[1] };
            // The two big-endian wire bytes are swapped so BitConverter, on a little-endian host,
            // reads them back as the wire value.
            var address = new byte[] { msg[3], msg[2] };//小端编码
            var quantity = new byte[] { msg[5], msg[4] };//小端编码
            UInt16 idu = id[0];
            UInt16 functionu = function[0];
            UInt16 addressu = BitConverter.ToUInt16(address, 0);
            UInt16 quantityu = BitConverter.ToUInt16(quantity, 0);
            if (idu > 255)
            {
                return "站号不能大于255!";

            }
            // Appending a comma to the probe and to every entry limits matches to exactly 1, 2, 3,
            // 4, 5, 6, 15 and 16; any other code returns the error text.
            if (!"1,2,3,4,5,6,15,16,".Contains(functionu + ","))
            {
                return "错误的操作码!";

            }

            if (addressu > 65535)
            {
                return "地址不能大于65535!";

            }
            // Bit reads (functions 1 and 2) are limited to 2000 items and register reads (3 and 4)
            // to 125, the Modbus per-request limits; write quantities are not checked here.
            if ((1 == functionu || 2 == functionu) && quantityu > 2000)
            {
                return "操作个数不能大于2000!";

            }
            if ((3 == functionu || 4 == functionu) && quantityu > 125)
            {
                return "操作个数不能大于125!";

            }

            // An empty string means every check passed.
            return "";
        }

        /// <summary>
        /// 检查发送的数据格式--ASCII
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static string CheckSendMessageAscii(byte[] msg)
        {
            // Applies the same checks as CheckSendMessageRtu to the same binary layout, not to
            // ASCII text.
            var id = new byte[] { msg[0] };
            var function = new byte[] { msg[1] };
            var address = new byte[] { msg[3], msg[2] };//小端编码
            var quantity = new byte[] { msg[5], msg[4] };//小端编码
            UInt16 idu = id[0];
            UInt16 functionu = function[0];
            UInt16 addressu = BitConverter.ToUInt16(address, 0);
            UInt16 quantityu = BitConverter.ToUInt16(quantity, 0);
            if (idu > 255)
            {
                return "站号不能大于255!";

            }
            if (!"1,2,3,4,5,6,15,16,".Contains(functionu + ","))
            {
                return "错误的操作码!";

            }

            if (addressu > 65535)
            {
                return "地址不能大于65535!";

            }
            if ((1 == functionu || 2 == functionu) && quantityu > 2000)
            {
                return "操作个数不能大于2000!";

            }
            if ((3 == functionu || 4 == functionu) && quantityu > 125)
            {
                return "操作个数不能大于125!";

            }

            return "";
        }


        /// <summary>
        /// 创建读取寄存器请求报文--RTU
        /// </summary>
        /// <param name="id"></param>
        /// <param name="function"></param>
        /// <param name="address"></param>
        /// <param name="quantity"></param>
        /// <returns></returns>
        public static string CreateModBusRtuRead(byte id, byte function, UInt16 address, UInt16 quantity)
        {
            // Produces six bytes in order: station, function, address high and low, quantity high
            // and low; e.g. station 1, function 3, address 0x006B, quantity 3 gives 01 03 00 6B 00
            // 03, with no CRC appended.
            string str = "";//返回的str是发送的十六进制格式
            byte msgid = id;
            byte functioncode = function;
            //此处使用大端编码
            byte[] addressbytes = new byte[] { (byte)(address >> 8), (byte)(address & 0xFF) };
            byte[] quantitybytes = new byte[] { (byte)(quantity >> 8), (byte)(quantity & 0xFF) };

            var mybytes = new List<byte>();
            mybytes.Add(msgid);
            mybytes.Add(functioncode);
            mybytes.AddRange(addressbytes);
            mybytes.AddRange(quantitybytes);

            str = mybytes.ToHexString("{0:X2} ").Trim();

            return str;
        }

        /// <summary>
        /// 创建读取寄存器请求报文--ASCII
        /// </summary>
        /// <param name="address"></param>
        /// <param name="quantity"></param>
        /// <returns></returns>
        public static string CreateModBusAsciiRead(byte id, byte function, UInt16 address, UInt16 quantity)
        {
            // Holds the same six bytes as the RTU read, but written without separators after a
            // leading ':'.
            string str = "";//返回的str是发送的十六进制格式
            byte msgid = id;
            byte functioncode = function;
            //此处使用大端编码
            byte[] addressbytes = new byte[] { (byte)(address >> 8), (byte)(address & 0xFF) };
            byte[] quantitybytes = new byte[] { (byte)(quantity >> 8), (byte)(quantity & 0xFF) };

            var mybytes = new List<byte>();
            mybytes.Add(msgid);
            mybytes.Add(functioncode);
            mybytes.AddRange(addressbytes);
            mybytes.AddRange(quantitybytes);

            // Neither the LRC from CreateCrcAscii nor a closing CR LF is added here.
            str = ':' + mybytes.ToHexString("{0:X2}").Trim();//此处返回str时不添加校验值

            return str;

        }

        /// <summary>
        /// 创建读取寄存器请求报文--TCP
        /// </summary>
        /// <param name="address"></param>
        /// <param name="quantity"></param>
        /// <returns></returns>
        public static string CreateModBusTcpRead(byte id, byte function, UInt16 address, UInt16 quantity)
        {
            // Holds the same six-byte PDU as the RTU read, then the MBAP header is put in front.
            string str = "";//返回的str是发送的十六进制格式
            byte msgid = id;
            byte functioncode = function;
            //此处使用大端编码
            byte[] addressbytes = new byte[] { (byte)(address >> 8), (byte)(address & 0xFF) };
            byte[] quantitybytes = new byte[] { (byte)(quantity >> 8), (byte)(quantity & 0xFF) };

            var mybytes = new List<byte>();
            mybytes.Add(msgid);
            mybytes.Add(functioncode);
            mybytes.AddRange(addressbytes);
            mybytes.AddRange(quantitybytes);

            // The MBAP header (transaction 0, protocol 0, the length of what follows) goes before
            // the station byte, and the frame is spaced hex with no check bytes.
            mybytes.InsertRange(0, new byte[] { 0x00, 0x00, 0x00, 0x00, (byte)(mybytes.Count >> 8), (byte)(mybytes.Count & 0xFF) });
            // For a read the length field is 00 06, so the full frame is 00 00 00 00 00 06
            // followed by the six PDU bytes.
            str = mybytes.ToHexString("{0:X2} ").Trim();

            return str;
        }

        /// <summary>
        /// 创建写入寄存器请求报文--RTU
        /// </summary>
        /// <param name="id"></param>
        /// <param name="function"></param>
        /// <param name="address"></param>
        /// <param name="quantity"></param>
        /// <param name="shuju"></param>
        /// <returns></returns>
        public static string CreateModBusRtuWrite(byte id, byte function, UInt16 address, UInt16 quantity, UInt16[] shuju)
        {
            // Unknown function codes fall through to default and leave the byte list empty; shuju
            // must hold at least one value for functions 5 and 6.
            string str = "";
            byte msgid = id;
            byte functioncode = function;
            byte[] addressbytes = new byte[] { (byte)(address >> 8), (byte)(address & 0xFF) };
            byte[] quantitybytes = new byte[] { (byte)(quantity >> 8), (byte)(quantity & 0xFF) };
            var mybytes = new List<byte>();
            switch (functioncode)
            {
                // Only a value of exactly 1 switches the coil on with FF 00; any other value sends
                // 00 00.
                case 5:
                    mybytes.Add(msgid);
                    mybytes.Add(functioncode);
                    mybytes.AddRange(addressbytes);
                    if (1 == shuju[0])
                        mybytes.AddRange(new byte[] { 0xff, 0x00 });
                    else
                        mybytes.AddRange(new byte[] { 0x00, 0x00 });
                    break;
                // A single register write: quantity is ignored and shuju[0] goes out high byte
                // first.
                case 6:
                    mybytes.Add(msgid);
                    mybytes.Add(functioncode);
                    mybytes.AddRange(addressbytes);
                    mybytes.AddRange(new byte[] { (byte)(shuju[0] >> 8), (byte)(shuju[0] & 0xFF) });
                    break;
                // shuju is expected to hold only 0 and 1; any other digit makes Convert.ToByte
                // throw FormatException on base 2.
                case 15:
                    mybytes.Add(msgid);
                    mybytes.Add(functioncode);
                    mybytes.AddRange(addressbytes);
                    mybytes.AddRange(quantitybytes);
                    //将各位的0、1拼接为字符串，每8位分割为一组，反转后转换为字节
                    var join = string.Join("", shuju);
                    var slice = join.Slice(8);
                    // Reversing each group puts the first coil into bit 0; e.g. values 1,0,1,1
                    // join to "1011", reverse to "1101" and convert to 0x0D.
                    var newslice = slice.Select(p => String.Join("", p.ToCharArray().Reverse()));
                    var newarr = newslice.Select(p => Convert.ToByte(p, 2));
                    // The byte count is the number of groups, so 10 coils give 2 bytes.
                    mybytes.Add((byte)newarr.Count());
                    mybytes.AddRange(newarr);
                    break;
                case 16:
                    mybytes.Add(msgid);
                    mybytes.Add(functioncode);
                    mybytes.AddRange(addressbytes);
                    mybytes.AddRange(quantitybytes);
                    // The byte count comes from quantity, not from shuju, so shuju must hold
                    // quantity values; e.g. quantity 2 gives 4, and any quantity above 127 wraps
                    // in the byte cast.
                    mybytes.Add((byte)(quantity * 2));
                    foreach (ushort a in shuju)
                    {
                        mybytes.AddRange(new byte[] { (byte)(a >> 8), (byte)(a & 0xFF) });
                    }
                    break;
                default:

                    break;
            }

            // For an unknown function code the list is empty and the result is an empty string.
            str = mybytes.ToHexString("{0:X2} ").Trim();
            return str;
        }

        /// <summary>
        /// 创建写入寄存器请求报文--ASCII
        /// </summary>
        /// <param name="id"></param>
        /// <param name="function"></param>
        /// <param name="address"></param>
        /// <param name="quantity"></param>
        /// <param name="shuju"></param>
        /// <returns></returns>
        public static string CreateModBusAsciiWrite(byte id, byte function, UInt16 address, UInt16 quantity, UInt16[] shuju)
        {
            // Builds the same bytes as CreateModBusRtuWrite for functions 5, 6, 15 and 16; only
            // the final text differs.
            string str = "";
            byte msgid = id;
            byte functioncode = function;
            byte[] addressbytes = new byte[] { (byte)(address >> 8), (byte)(address & 0xFF) };
            byte[] quantitybytes = new byte[] { (byte)(quantity >> 8), (byte)(quantity & 0xFF) };
            var mybytes = new List<byte>();
            switch (functioncode)
            {
                case 5:
                    mybytes.Add(msgid);
                    mybytes.Add(functioncode);
                    mybytes.AddRange(addressbytes);
                    if (1 == shuju[0])
                        mybytes.AddRange(new byte[] { 0xff, 0x00 });
                    else
                        mybytes.AddRange(new byte[] { 0x00, 0x00 });
                    break;
                case 6:
                    mybytes.Add(msgid);
                    mybytes.Add(functioncode);
                    mybytes.AddRange(addressbytes);
                    mybytes.AddRange(new byte[] { (byte)(shuju[0] >> 8), (byte)(shuju[0] & 0xFF) });
                    break;
                case 15:
                    mybytes.Add(msgid);
                    mybytes.Add(functioncode);
                    mybytes.AddRange(addressbytes);
                    mybytes.AddRange(quantitybytes);
                    //将各位的0、1拼接为字符串，每8位分割为一组，反转后转换为字节
                    var join = string.Join("", shuju);
                    var slice = join.Slice(8);
                    var newslice = slice.Select(p => String.Join("", p.ToCharArray().Reverse()));
                    var newarr = newslice.Select(p => Convert.ToByte(p, 2));
                    mybytes.Add((byte)newarr.Count());
                    mybytes.AddRange(newarr);
                    break;
                case 16:
                    mybytes.Add(msgid);
                    mybytes.Add(functioncode);
                    mybytes.AddRange(addressbytes);
                    mybytes.AddRange(quantitybytes);
                    mybytes.Add((byte)(quantity * 2));
                    foreach (ushort a in shuju)
                    {
                        mybytes.AddRange(new byte[] { (byte)(a >> 8), (byte)(a & 0xFF) });
                    }
                    break;
                default:

                    break;
            }

            // Produces ':' plus unseparated hex; the LRC and CR LF are not part of this string.
            str = ':' + mybytes.ToHexString("{0:X2}").Trim();//此处返回str时不添加校验值

            return str;
        }

        /// <summary>
        /// 创建写入寄存器请求报文--TCP
        /// </summary>
        /// <param name="id"></param>
        /// <param name="function"></param>
        /// <param name="address"></param>
        /// <param name="quantity"></param>
        /// <param name="shuju"></param>
        /// <returns></returns>
        public static string CreateModBusTcpWrite(byte id, byte function, UInt16 address, UInt16 quantity, UInt16[] shuju)
        {
            // Builds the same bytes as the RTU write, then puts the MBAP header in front.
            string str = "";
            byte msgid = id;
            byte functioncode = function;
            byte[] addressbytes = new byte[] { (byte)(address >> 8), (byte)(address & 0xFF) };
            byte[] quantitybytes = new byte[] { (byte)(quantity >> 8), (byte)(quantity & 0xFF) };

            var mybytes = new List<byte>();
            switch (functioncode)
            {
                case 5:
                    mybytes.Add(msgid);
                    mybytes.Add(functioncode);
                    mybytes.AddRange(addressbytes);
                    if (1 == shuju[0])
                        mybytes.AddRange(new byte[] { 0xff, 0x00 });
                    else
                        mybytes.AddRange(new byte[] { 0x00, 0x00 });
                    break;
                case 6:
                    mybytes.Add(msgid);
                    mybytes.Add(functioncode);
                    mybytes.AddRange(addressbytes);
                    mybytes.AddRange(new byte[] { (byte)(shuju[0] >> 8), (byte)(shuju[0] & 0xFF) });
                    break;
                case 15:
                    mybytes.Add(msgid);
                    mybytes.Add(functioncode);
                    mybytes.AddRange(addressbytes);
                    mybytes.AddRange(quantitybytes);
                    //将各位的0、1拼接为字符串，每8位分割为一组，反转后转换为字节
                    var join = string.Join("", shuju);
                    var slice = join.Slice(8);
                    var newslice = slice.Select(p => String.Join("", p.ToCharArray().Reverse()));
                    var newarr = newslice.Select(p => Convert.ToByte(p, 2));
                    mybytes.Add((byte)newarr.Count());
                    mybytes.AddRange(newarr);
                    break;
                case 16:
                    mybytes.Add(msgid);
                    mybytes.Add(functioncode);
                    mybytes.AddRange(addressbytes);
                    mybytes.AddRange(quantitybytes);
                    mybytes.Add((byte)(quantity * 2));
                    foreach (ushort a in shuju)
                    {
                        mybytes.AddRange(new byte[] { (byte)(a >> 8), (byte)(a & 0xFF) });
                    }
                    break;
                default:

                    break;
            }

            // The MBAP header goes before the station byte, as for the TCP read.
            mybytes.InsertRange(0, new byte[] { 0x00, 0x00, 0x00, 0x00, (byte)(mybytes.Count >> 8), (byte)(mybytes.Count & 0xFF) });
            // The length counts station plus PDU; e.g. function 16 with two registers gives 7 + 4
            // = 11, written 00 0B, and an unknown function code leaves a header with length 00 00.
            str = mybytes.ToHexString("{0:X2} ").Trim();

            return str;
        }

        /// <summary>
        /// 解析返回的数据--RTU
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static String[] ExplainModBusRtuResult(byte id, byte function, UInt16 quantity, byte[] message)
        {
            // op only prefixes the error texts, choosing between the read and write wording from
            // the requested function code.
            string op = "写入数据";
            if (1 == function || 2 == function || 3 == function || 4 == function)
            {
                op = "读取数据";
            }
            UInt16 len = (UInt16)message.Count();//获取字节数组长度
            // Four bytes is the smallest frame the checks below can index: station, function and
            // two CRC bytes.
            if (len < 4)//modbus的报文最少4个字节
            {
                return new string[] { op + " 返回的数据长度错误!", "" };
            }
            // An exception reply sets the high bit of the function code (e.g. 0x83 for function
            // 3), so it is caught before the function comparison, which would otherwise report a
            // generic mismatch.
            if (((message[1] & 0xf0) >> 4) == 8)//如果第二个字节高4位为8，则从站返回了错误代码
            {
                return new string[] { op + " 返回的数据错误0!", "" }; ;
            }
            if (id != message[0] || function != message[1])//检测ID和功能码
            {
                return new string[] { op + " 返回的数据错误!", "" };
            }

            // Everything except the last two bytes is covered by the CRC and is recomputed here.
            byte[] temp = message.Take(len - 2).ToArray();//获取除校验数据的其他字节数组
            byte[] crcs = new byte[] { message[len - 2], message[len - 1] };//提取报文中的CRC校验值
            byte[] mycrcs = CreateCrcRtu(temp);//根据获取到的数据计算CRC校验值
            if (crcs[0] != mycrcs[0] || crcs[1] != mycrcs[1])//简易检验CRC校验值是否正确
            {
                return new string[] { op + " 返回的数据CRC值错误!", "" };
            }
            // The flag groups bit reads (12), register reads (34) and everything else (56), which
            // is treated as a successful write.
            int flag;
            if (1 == function || 2 == function)
                flag = 12;
            else if (3 == function || 4 == function)
                flag = 34;
            else
                flag = 56;
            switch (flag)
            {
                case 12:
                    // Byte 2 is the data byte count and the data starts at byte 3; a count larger
                    // than the frame throws IndexOutOfRangeException.
                    byte count = message[2];//获取的字节数
                    List<char> mycharlist = new List<char>();
                    for (int i = 0; i < count; i++)
                    {
                        // Each byte is expanded least significant bit first; e.g. 0x05 becomes
                        // 00000101, reversed to 1,0,1,0,0,0,0,0.
                        char[] charArray = Convert.ToString(message[3 + i], 2).PadLeft(8, '0').ToCharArray();//转换为2进制拆分字符
                        Array.Reverse(charArray);//反转
                        mycharlist.AddRange(charArray);//加入此次转换后的数据
                    }

                    // Take drops the padding bits of the last byte; with quantity 3 the example
                    // above yields "1,0,1".
                    var myresult = mycharlist.Take(quantity);//以每位都取的方式取出quantity个bit

                    return new string[] { "读取数据成功!", string.Join(",", myresult) };
                case 34:
                    //解析返回的报文
                    List<ushort> result = new List<ushort>();
                    byte count1 = message[2];
                    for (int i = 0; i < count1; i += 2)
                    {
                        // Registers arrive high byte first and are swapped for BitConverter; e.g.
                        // 00 2A gives 42.
                        byte[] resultarray = new byte[] { message[3 + i + 1], message[3 + i] };
                        var v = BitConverter.ToUInt16(resultarray, 0);
                        result.Add(v);
                    }
                    return new string[] { "读取数据成功", string.Join(",", result.Select(p => p.ToString())) };
                default:
                    // A write reply is reported as success once station, function and CRC match;
                    // the echoed address and value are not compared.
                    return new string[] { "写入数据成功!", "" };
            }

        }

        /// <summary>
        /// Takes the raw received bytes, turns them into text and checks the framing before any
        /// byte-level checks.
        /// </summary>
        public static String[] ExplainModBusAsciiResult(byte id, byte function, UInt16 quantity, byte[] messageascii)
        {
            string op = "写入数据";
            if (1 == function || 2 == function || 3 == function || 4 == function)
            {
                op = "读取数据";
            }
            var mesasciihexstr = messageascii.EncodeToString("ASCII");//转换为ASCII字符串类型
            // The text must begin with ':' and, in the next check, end with CR LF; the
            // empty-string test keeps the index from failing on an empty reply.
            if (mesasciihexstr == "" || mesasciihexstr[0] != ':')
            {
                return new string[] { op + " 返回的数据头错误!()", "" };
            }
            if (mesasciihexstr.Length < 2 || mesasciihexstr.Substring(mesasciihexstr.Length - 2, 2) != "\r\n")
            {
                return new string[] { op + "返回的数据尾错误!", "" };
            }
            // After the ':' is removed, RemoveSpace strips the spaces and the trailing CR LF so
            // only hex digits remain to be turned into bytes.
            mesasciihexstr = mesasciihexstr.Remove(0, 1);//去除首部的:
            var messageascii1 = RemoveSpace(mesasciihexstr).HexStringToBytes();//去除空格和回车换行后转换为字节数组

            UInt16 len = (UInt16)messageascii1.Count();//获取字节数组长度
            if (len < 4)//modbus的报文最少4个字节
            {
                return new string[] { op + " 返回的数据长度错误!", "" };
            }
            if (((messageascii1[1] & 0xf0) >> 4) == 8)//如果第二个字节高4位为8，则从站返回了错误代码
            {
                return new string[] { op + " 返回的数据错误0!", "" }; ;
            }
            if (id != messageascii1[0] || function != messageascii1[1])//检测ID和功能码
            {
                return new string[] { op + "返回的数据错误!", "" };
            }

            // The LRC is a single final byte covering all earlier bytes; e.g. 01 03 02 00 2A sums
            // to 0x30, so the expected LRC is 0xD0.
            byte[] temp = messageascii1.Take(len - 1).ToArray();//获取除校验数据的其他字节数组，因为ASCII校验值只有一个字节
            byte crcs = messageascii1[len - 1];//提取报文中的校验值
            byte mycrcs = CreateCrcAscii(temp);//根据获取到的数据计算校验值
            if (crcs != mycrcs)//简易检验校验值是否正确
            {
                return new string[] { op + " 返回的数据CRC值错误!", "" };
            }
            int flag;
            if (1 == function || 2 == function)
                flag = 12;
            else if (3 == function || 4 == function)
                flag = 34;
            else
                flag = 56;
            // Decodes the data exactly as the RTU parser does once the LRC matches.
            switch (flag)
            {
                case 12:
                    byte count = messageascii1[2];//获取的字节数
                    List<char> mycharlist = new List<char>();
                    for (int i = 0; i < count; i++)
                    {
                        char[] charArray = Convert.ToString(messageascii1[3 + i], 2).PadLeft(8, '0').ToCharArray();//转换为2进制拆分字符
                        Array.Reverse(charArray);//反转
                        mycharlist.AddRange(charArray);//加入此次转换后的数据
                    }

                    var myresult = mycharlist.Take(quantity);//以每位都取的方式取出quantity个bit

                    return new string[] { "读取数据成功!", string.Join(",", myresult) };
                case 34:
                    //解析返回的报文
                    List<ushort> result = new List<ushort>();
                    byte count1 = messageascii1[2];
                    for (int i = 0; i < count1; i += 2)
                    {
                        byte[] resultarray = new byte[] { messageascii1[3 + i + 1], messageascii1[3 + i] };
                        var v = BitConverter.ToUInt16(resultarray, 0);
                        result.Add(v);
                    }
                    return new string[] { "读取数据成功", string.Join(",", result.Select(p => p.ToString())) };
                default:
                    return new string[] { "写入数据成功!", "" };
            }

        }

        /// <summary>
        /// 解析返回的数据--TCP
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static String[] ExplainModBusTcpResult(byte id, byte function, UInt16 quantity, byte[] message)
        {
            string op = "写入数据";
            if (1 == function || 2 == function || 3 == function || 4 == function)
            {
                op = "读取数据";
            }
            // Runs the same sequence as the RTU parser: station read from byte 0 and a two-byte
            // CRC checked at the end.
            UInt16 len = (UInt16)message.Count();//获取字节数组长度
            if (len < 4)//modbus的报文最少4个字节
            {
                return new string[] { op + " 返回的数据长度错误!", "" };
            }
            if (((message[1] & 0xf0) >> 4) == 8)//如果第二个字节高4位为8，则从站返回了错误代码
            {
                return new string[] { op + " 返回的数据错误0!", "" }; ;
            }
            if (id != message[0] || function != message[1])//检测ID和功能码
            {
                return new string[] { op + " 返回的数据错误!", "" };
            }

            byte[] temp = message.Take(len - 2).ToArray();//获取除校验数据的其他字节数组
            byte[] crcs = new byte[] { message[len - 2], message[len - 1] };//提取报文中的CRC校验值
            byte[] mycrcs = CreateCrcRtu(temp);//根据获取到的数据计算CRC校验值
            if (crcs[0] != mycrcs[0] || crcs[1] != mycrcs[1])//简易检验CRC校验值是否正确
            {
                return new string[] { op + " 返回的数据CRC值错误!", "" };
            }
            int flag;
            if (1 == function || 2 == function)
                flag = 12;
            else if (3 == function || 4 == function)
                flag = 34;
            else
                flag = 56;
            // Decodes bit reads, register reads and write replies the same way as
            // ExplainModBusRtuResult.
            switch (flag)
            {
                case 12:
                    byte count = message[2];//获取的字节数
                    List<char> mycharlist = new List<char>();
                    for (int i = 0; i < count; i++)
                    {
                        char[] charArray = Convert.ToString(message[3 + i], 2).PadLeft(8, '0').ToCharArray();//转换为2进制拆分字符
                        Array.Reverse(charArray);//反转
                        mycharlist.AddRange(charArray);//加入此次转换后的数据
                    }

                    var myresult = mycharlist.Take(quantity);//以每位都取的方式取出quantity个bit

                    return new string[] { "读取数据成功!", string.Join(",", myresult) };
                case 34:
                    //解析返回的报文
                    List<ushort> result = new List<ushort>();
                    byte count1 = message[2];
                    for (int i = 0; i < count1; i += 2)
                    {
                        byte[] resultarray = new byte[] { message[3 + i + 1], message[3 + i] };
                        var v = BitConverter.ToUInt16(resultarray, 0);
                        result.Add(v);
                    }
                    return new string[] { "读取数据成功", string.Join(",", result.Select(p => p.ToString())) };
                default:
                    return new string[] { "写入数据成功!", "" };
            }

        }

        /// <summary>
        /// 字符转换为10进制
        /// </summary>
        /// <param name="tstr"></param>
        /// <returns></returns>
        public static string To10(string tstr)
        {
            // Each comma-separated item is read as hex into a UInt16, e.g. "0A,FF" becomes
            // "10,255"; an empty item, a non-hex item or a value above FFFF throws.
            var shuju = tstr.Split(',').Select(p => UInt16.Parse(p, System.Globalization.NumberStyles.HexNumber));
            var str = string.Join(",", shuju);
            return str;

        }
        /// <summary>
        /// 字符转换为16进制
        /// </summary>
        /// <param name="tstr"></param>
        /// <returns></returns>
        public static string To16(string tstr)
        {
            // Each item is read as decimal and written as uppercase hex with at least two digits,
            // e.g. "10,300" becomes "0A,12C"; a non-number or a value above 65535 throws.
            var shuju = tstr.Split(',').Select(p => UInt16.Parse(p).ToString("X2"));
            var str = string.Join(",", shuju);
            return str;
        }
    }
}
