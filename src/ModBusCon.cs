/*
 * Helpers for a Modbus master tool: list the PC's serial ports, build request frames as hex text
 * for RTU, ASCII and TCP, check outgoing frames, and decode replies into a status text plus a
 * comma-separated data text. The frame builders never add a check value. CreateCrcRtu and
 * CreateCrcAscii append one to a byte array, and the RTU and ASCII reply parsers call those same
 * two methods to verify what they receive. Every member is static and keeps no state between
 * calls, so calls can come in any order.
 */
using ApeFree.CodePlus.Algorithm.CRC;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Windows.Forms;

namespace calraDor
{
    /// <summary>
    /// Stateless: each member works only on its arguments, and the request builders share one
    /// layout of id, function code, big-endian address, then quantity or data.
    /// </summary>
    class ModBusCon
    {
        /// <summary>
        /// 获取本机串口名称及设备描述
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> GetHardwareCom()
        {
            // Maps the port name, such as "COM3", to the full device name that contains it.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            try
            {
                // WMI lists every Plug and Play device; only those whose Name contains COM
                // followed by digits are kept.
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_PnPEntity"))
                {
                    var hardInfos = searcher.Get();
                    foreach (var hardInfo in hardInfos)
                    {
                        // Some devices have no Name, and calling ToString on it would throw, so
                        // they are skipped.
                        if (hardInfo.Properties["Name"].Value != null)
                        {
                            if (System.Text.RegularExpressions.Regex.IsMatch(hardInfo.Properties["Name"].Value.ToString(), @"COM\d+"))
                            {
                                // The key is the first match in the name, e.g. "USB Serial Port
                                // (COM3)" gives "COM3".
                                var comName = System.Text.RegularExpressions.Regex.Match(hardInfo.Properties["Name"].Value.ToString(), @"COM\d*");
                                // Add throws on a duplicate key, and the catch below then makes
                                // the whole call return null instead of a partial dictionary.
                                dic.Add(comName.Value, hardInfo.Properties["Name"].Value.ToString());
                            }
                        }
                    }
                    searcher.Dispose();
                }
                // Any exception during the query returns null, so callers must handle null as well
                // as an empty dictionary.
                return dic;
            }
            catch { return null; }

        }

        /// <summary>
        /// 去除空格换行符
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string RemoveSpace(string str)
        {
            // Removes only spaces, CR and LF; tabs and other whitespace stay, and the ASCII reply
            // parser relies on this to turn text such as "01 03\r\n" into plain hex digits.
            return System.Text.RegularExpressions.Regex.Replace(str, @"[\ \r\n]", "");
        }


        /// <summary>
        /// 检查文本框的字符串是否以16进制字符开头
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool CheckHex(string str)
        {
            // Every character must be a hex digit; an empty string fails.
            if (System.Text.RegularExpressions.Regex.IsMatch(str, "^[0-9A-Fa-f]+$"))
            {
                 return true;
            }
            return false;
        }

        /// <summary>
        /// 计算CRC值用于发送报文
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static byte[] CreateCrcRtu(byte[] msg)
        {
            // Modbus RTU CRC-16 over the whole message; the two bytes of the result are appended
            // in reverse of their order in the returned array, result[1] then result[0].
            var crc = new Crc(CrcModel.CRC16_MODBUS);
            var result = crc.Calculate(msg);
            var msgcrc = new List<byte>();
            msgcrc.AddRange(msg);
            msgcrc.Add(result[1]);
            msgcrc.Add(result[0]);
            return msgcrc.ToArray() ;
        }

        public static byte[] CreateCrcAscii(byte[] msg)
        {
            // Longitudinal check for Modbus ASCII: the bytes are summed and the two's complement
            // of the low byte is appended.
            var crc = 0;
            for (int i = 0; i < msg.Count(); i++)
            {
                crc += msg[i];
            }
            // Example: 01 03 02 00 0A sums to 0x10, and 0x100 - 0x10 gives 0xF0. If the sum's low
            // byte is 0, the value is 0x100, which the cast turns into 0.
            byte crcL = (byte)(0x100 - crc % 0x100);
            var msgcrc = new List<byte>();
            msgcrc.AddRange(msg);
            msgcrc.Add(crcL);
            return msgcrc.ToArray() ;
        }

        public static string CheckSendMessageRtuAscii(byte[] msg)
        {
            /* 站号验证：0X00↔255
             * 功能码验证：1、2、3、4、5、6、15、16
             * 操作寄存器或线圈起始位验证：不需要
             * 操作寄存器数量或线圈数量验证：1、2……2000H
             */
            // The frame holds the high byte first, so the bytes are swapped before BitConverter
            // reads them little-endian. Example: 00 0A becomes {0A, 00}, which reads as 10.
            byte[] address = new byte[] { msg[3], msg[2] };
            byte[] quantity = new byte[] { msg[5], msg[4] };
            ushort idint = msg[0];
            ushort functionint = msg[1];
            ushort addressint = BitConverter.ToUInt16(address, 0);
            ushort quantityint = BitConverter.ToUInt16(quantity, 0);
            if (idint > 255)
            {
                return "站号不能大于255!";
            }
            // A code passes when its decimal text plus a comma appears in the list, e.g. 3 finds
            // "3,".
            if (!"1,2,3,4,5,6,15,16,".Contains(functionint+","))
            {
                return "错误的操作码!";
            }
            if (addressint > 65535)
            {
                return "地址不能大于65535!";
            }

            // Coil and discrete-input reads (1, 2) allow up to 2000 items; register reads (3, 4)
            // allow up to 125; write codes have no quantity limit here.
            if ((1 == functionint || 2 == functionint) && quantityint > 2000)
            {
                return "操作个数不能大于2000!";
            }
            if ((3 == functionint || 4 == functionint) && quantityint > 125)
            {
                return "操作个数不能大于125!";
            }
            // An empty string means the frame passed; any other result is the message to show.
            return "";
        }

        /// <summary>
        /// Same checks and offsets as CheckSendMessageRtuAscii: id at 0, function at 1, big-endian
        /// address at 2–3 and quantity at 4–5, so msg needs at least six bytes.
        /// </summary>
        public static string CheckSendMessageAscii(byte[] msg)
        {
            /* 站号验证：0X00↔255
             * 功能码验证：1、2、3、4、5、6、15、16
             * 操作寄存器或线圈起始位验证：不需要
             * 操作寄存器数量或线圈数量验证：1、2……2000H
             */
            byte[] address = new byte[] { msg[3], msg[2] };
            byte[] quantity = new byte[] { msg[5], msg[4] };
            ushort idint = msg[0];
            ushort functionint = msg[1];
            ushort addressint = BitConverter.ToUInt16(address, 0);
            ushort quantityint = BitConverter.ToUInt16(quantity, 0);
            if (idint > 255)
            {
                return "站号不能大于255!";
            }
            if (!"1,2,3,4,5,6,15,16,".Contains(functionint + ","))
            {
                return "错误的操作码!";
            }
            if (addressint > 65535)
            {
                return "地址不能大于65535!";
            }

            if ((1 == functionint || 2 == functionint) && quantityint > 2000)
            {
                return "操作个数不能大于2000!";
            }
            if ((3 == functionint || 4 == functionint) && quantityint > 125)
            {
                return "操作个数不能大于125!";
            }
            return "";
        }

        /// <summary>
        /// The same checks shifted past the six-byte TCP header: id at 6, function at 7, address at
        /// 8–9, quantity at 10–11, so msg needs at least twelve bytes.
        /// </summary>
        public static string CheckSendMessageTcpUdp(byte[] msg)
        {
            /* 站号验证：0X00↔255
             * 功能码验证：1、2、3、4、5、6、15、16
             * 操作寄存器或线圈起始位验证：不需要
             * 操作寄存器数量或线圈数量验证：1、2……2000H
             */
            byte[] address = new byte[] { msg[9], msg[8] };
            byte[] quantity = new byte[] { msg[11], msg[10] };
            ushort idint = msg[6];
            ushort functionint = msg[7];
            ushort addressint = BitConverter.ToUInt16(address, 0);
            ushort quantityint = BitConverter.ToUInt16(quantity, 0);
            // Bytes 2 and 3 are the protocol identifier, which must be zero for Modbus.
            if (msg[2] != 0x00 || msg[3] != 0x00)
            {
                return "TCP报文标识符必须为ModBus协议标识!请检查后重试!";
            }

            if (idint > 255)
            {
                return "站号不能大于255!";
            }
            if (!"1,2,3,4,5,6,15,16,".Contains(functionint + ","))
            {
                return "错误的操作码!";
            }
            if (addressint > 65535)
            {
                return "地址不能大于65535!";
            }

            if ((1 == functionint || 2 == functionint) && quantityint > 2000)
            {
                return "操作个数不能大于2000!";
            }
            if ((3 == functionint || 4 == functionint) && quantityint > 125)
            {
                return "操作个数不能大于125!";
            }
            return "";
        }

        /// <summary>
        /// 生成Modbus报文RTU
        /// </summary>
        /// <param name="function"></param>
        /// <param name="address"></param>
        /// <param name="quantity"></param>
        /// <returns></returns>
        public static string CreateModBusRtuRead(byte id,byte function, ushort address, ushort quantity)
        {
            // Builds id, function, start address and quantity, both big-endian, with no CRC.
            byte[] addressbyte = new byte[2];
            byte[] quantitybyte = new byte[2];
            addressbyte[0] = (byte)(address >> 8);
            addressbyte[1] = (byte)(address & 0x00FF);
            quantitybyte[0] = (byte)(quantity >> 8);
            quantitybyte[1] = (byte)(quantity & 0x00FF);
            var msg = new List<byte>();
            msg.Add(id);
            msg.Add(function);
            msg.AddRange(addressbyte);
            msg.AddRange(quantitybyte);
            // The format pattern gives two upper-case hex digits and a space per byte, and Trim
            // drops the last space. Example: id 1, function 3, address 0, quantity 10 gives "01 03
            // 00 00 00 0A".
            return msg.ToHexString("{0:X2} ").Trim();
        }

        /// <summary>
        /// 生成Modbus报文ASCII
        /// </summary>
        /// <param name="function"></param>
        /// <param name="address"></param>
        /// <param name="quantity"></param>
        /// <returns></returns>
        public static string CreateModBusAsciiRead(byte id, byte function, ushort address, ushort quantity)
        {
            byte[] addressbyte = new byte[2];
            byte[] quantitybyte = new byte[2];
            addressbyte[0] = (byte)(address >> 8);
            addressbyte[1] = (byte)(address & 0x00FF);
            quantitybyte[0] = (byte)(quantity >> 8);
            quantitybyte[1] = (byte)(quantity & 0x00FF);
            var msg = new List<byte>();
            msg.Add(id);
            msg.Add(function);
            msg.AddRange(addressbyte);
            msg.AddRange(quantitybyte);
            // ASCII form: a leading ':' and hex digits with no separators, e.g. ":01030000000A".
            // No check value or CR LF is added here.
            return ":" + msg.ToHexString("{0:X2}").Trim();
        }

        /// <summary>
        /// 生成Modbus报文TCP/UDP
        /// </summary>
        /// <param name="function"></param>
        /// <param name="address"></param>
        /// <param name="quantity"></param>
        /// <returns></returns>
        public static string CreateModBusTcpRead(byte id, byte function, ushort address, ushort quantity)
        {
            byte[] addressbyte = new byte[2];
            byte[] quantitybyte = new byte[2];
            addressbyte[0] = (byte)(address >> 8);
            addressbyte[1] = (byte)(address & 0x00FF);
            quantitybyte[0] = (byte)(quantity >> 8);
            quantitybyte[1] = (byte)(quantity & 0x00FF);
            var msg = new List<byte>();
            msg.Add(id);
            msg.Add(function);
            msg.AddRange(addressbyte);
            msg.AddRange(quantitybyte);//站号+功能码+起始位+个数
            // The transaction identifier is always zero, so requests cannot be told apart by it.
            ushort TransactionIdentifier = 0x0000;
            byte[] TIbyte = new byte[2];
            TIbyte[0] = (byte)(TransactionIdentifier >> 8);
            TIbyte[1] = (byte)(TransactionIdentifier & 0x00FF);

            byte[] ProtocolIdentifier = new byte[] { 0x00, 0x00 };


            // The length field counts the id, function and following bytes, not the six header
            // bytes. For a read it is always 6, giving "00 00 00 00 00 06 01 03 00 00 00 0A" for
            // the RTU example above.
            byte[] length = new byte[] { (byte)(msg.Count() >> 8), (byte)(msg.Count() & 0x00FF) };

            var msg1 = new List<byte>();
            msg1.AddRange(TIbyte);
            msg1.AddRange(ProtocolIdentifier);
            msg1.AddRange(length);
            msg1.AddRange(msg);

            return msg1.ToHexString("{0:X2} ").Trim();
        }

        /// <summary>
        /// 生成ModbusRTU写功能报文
        /// </summary>
        /// <param name="id"></param>
        /// <param name="function"></param>
        /// <param name="address"></param>
        /// <param name="quantity"></param>
        /// <param name="shuju"></param>
        /// <returns></returns>
        public static string CreateModBusRtuWrite(byte id, byte function, ushort address, ushort quantity, ushort[] shuju)
        {
            byte[] addressbyte = new byte[2];
            byte[] quantitybyte = new byte[2];
            addressbyte[0] = (byte)(address >> 8);
            addressbyte[1] = (byte)(address & 0x00FF);
            quantitybyte[0] = (byte)(quantity >> 8);
            quantitybyte[1] = (byte)(quantity & 0x00FF);
            var msg = new List<byte>();
            msg.Add(id);
            msg.Add(function);
            msg.AddRange(addressbyte);

            // Only codes 5, 6, 15 and 16 add a body; shuju must hold at least one value for 5 and
            // 6.
            switch (function)
            {
                // Single coil: a value of 1 sends FF 00 (on); any other value sends 00 00 (off).
                case 0x05:
                    if (1 == shuju[0])
                        msg.AddRange(new byte[] { 0xFF, 0x00 });
                    else
                        msg.AddRange(new byte[2]);
                    break;
                case 0x06:
                    // Single register: the value is written high byte first, e.g. 300 becomes 01
                    // 2C.
                    msg.AddRange(new byte[] { (byte)(shuju[0] >> 8), (byte)(shuju[0] & 0x00FF) });
                    break;
                // Multiple coils: quantity, a byte count, then the coil bits packed into bytes.
                case 0x0F:
                    msg.AddRange(quantitybyte);
                    // Each value is joined as decimal text, so shuju is expected to hold only 0
                    // and 1 to give one character per coil.
                    var shuju1 = String.Join("", shuju);
                    // Each piece that Slice(8) returns is reversed and parsed as base-2, so the
                    // first coil lands in the lowest bit. Example: "10110000" reversed is
                    // "00001101", which gives 0x0D.
                    var ListData = shuju1.Slice(8).Select(p => String.Join("", p.ToCharArray().Reverse())).Select(p => Convert.ToByte(p, 2));
                    // The byte count is the number of packed bytes, written before them.
                    msg.Add((byte)ListData.Count());
                    msg.AddRange(ListData);
                    break;
                case 0x10:

                    // Multiple registers: quantity, a byte count equal to twice the number of
                    // values, then each value high byte first.
                    msg.AddRange(quantitybyte);
                    List<byte> shujulist = new List<byte>();
                    foreach (var item in shuju)
                    {
                        shujulist.AddRange(new byte[] { (byte)(item >> 8), (byte)(item & 0x00FF) });
                    }
                    // The cast keeps only the low eight bits, so 128 values (256 bytes) would give
                    // a count of 0.
                    msg.Add((byte)(shujulist.Count()));
                    msg.AddRange(shujulist);
                    break;
                // Any other function code yields just id, function and address.
                default:
                    break;
            }

            return msg.ToHexString("{0:X2} ").Trim();
        }

        /// <summary>
        /// 生成ModbusAscii写功能报文
        /// </summary>
        /// <param name="id"></param>
        /// <param name="function"></param>
        /// <param name="address"></param>
        /// <param name="quantity"></param>
        /// <param name="shuju"></param>
        /// <returns></returns>
        public static string CreateModBusAsciiWrite(byte id, byte function, ushort address, ushort quantity, ushort[] shuju)
        {
            // Same body rules as CreateModBusRtuWrite; only the output text differs.
            byte[] addressbyte = new byte[2];
            byte[] quantitybyte = new byte[2];
            addressbyte[0] = (byte)(address >> 8);
            addressbyte[1] = (byte)(address & 0x00FF);
            quantitybyte[0] = (byte)(quantity >> 8);
            quantitybyte[1] = (byte)(quantity & 0x00FF);
            var msg = new List<byte>();
            msg.Add(id);
            msg.Add(function);
            msg.AddRange(addressbyte);

            switch (function)
            {
                case 0x05:
                    if (1 == shuju[0])
                        msg.AddRange(new byte[] { 0xFF, 0x00 });
                    else
                        msg.AddRange(new byte[2]);
                    break;
                case 0x06:
                    msg.AddRange(new byte[] { (byte)(shuju[0] >> 8), (byte)(shuju[0] & 0x00FF) });
                    break;
                case 0x0F:
                    msg.AddRange(quantitybyte);
                    var shuju1 = String.Join("", shuju);
                    var ListData = shuju1.Slice(8).Select(p => String.Join("", p.ToCharArray().Reverse())).Select(p => Convert.ToByte(p, 2));
                    msg.Add((byte)ListData.Count());
                    msg.AddRange(ListData);
                    break;
                case 0x10:

                    msg.AddRange(quantitybyte);
                    List<byte> shujulist = new List<byte>();
                    foreach (var item in shuju)
                    {
                        shujulist.AddRange(new byte[] { (byte)(item >> 8), (byte)(item & 0x00FF) });
                    }
                    msg.Add((byte)(shujulist.Count()));
                    msg.AddRange(shujulist);
                    break;
                default:
                    break;
            }

            // ':' plus unseparated hex, with no LRC or CR LF appended.
            return ":" + msg.ToHexString("{0:X2}").Trim();
        }


        /// <summary>
        /// 生成ModbusTcp写功能报文
        /// </summary>
        /// <param name="id"></param>
        /// <param name="function"></param>
        /// <param name="address"></param>
        /// <param name="quantity"></param>
        /// <param name="shuju"></param>
        /// <returns></returns>
        public static string CreateModBusTcpWrite(byte id, byte function, ushort address, ushort quantity, ushort[] shuju)
        {
            // Same body rules as CreateModBusRtuWrite, wrapped in the TCP header.
            byte[] addressbyte = new byte[2];
            byte[] quantitybyte = new byte[2];
            addressbyte[0] = (byte)(address >> 8);
            addressbyte[1] = (byte)(address & 0x00FF);
            quantitybyte[0] = (byte)(quantity >> 8);
            quantitybyte[1] = (byte)(quantity & 0x00FF);
            var msg = new List<byte>();
            msg.Add(id);
            msg.Add(function);
            msg.AddRange(addressbyte);

            switch (function)
            {
                case 0x05:
                    if (1 == shuju[0])
                        msg.AddRange(new byte[] { 0xFF, 0x00 });
                    else
                        msg.AddRange(new byte[2]);
                    break;
                case 0x06:
                    msg.AddRange(new byte[] { (byte)(shuju[0] >> 8), (byte)(shuju[0] & 0x00FF) });
                    break;
                case 0x0F:
                    msg.AddRange(quantitybyte);
                    var shuju1 = String.Join("", shuju);
                    var ListData = shuju1.Slice(8).Select(p => String.Join("", p.ToCharArray().Reverse())).Select(p => Convert.ToByte(p, 2));
                    msg.Add((byte)ListData.Count());
                    msg.AddRange(ListData);
                    break;
                case 0x10:

                    msg.AddRange(quantitybyte);
                    List<byte> shujulist = new List<byte>();
                    foreach (var item in shuju)
                    {
                        shujulist.AddRange(new byte[] { (byte)(item >> 8), (byte)(item & 0x00FF) });
                    }
                    msg.Add((byte)(shujulist.Count()));
                    msg.AddRange(shujulist);
                    break;
                default:
                    break;
            }

            // The transaction and protocol identifiers are always zero.
            ushort TransactionIdentifier = 0x0000;
            byte[] TIbyte = new byte[2];
            TIbyte[0] = (byte)(TransactionIdentifier >> 8);
            TIbyte[1] = (byte)(TransactionIdentifier & 0x00FF);


            byte[] ProtocolIdentifier = new byte[2];//协议标识符


            // The length is taken after the body is built, so it covers the id, function, address
            // and whole body, e.g. 6 for a single-register write.
            byte[] length = new byte[] { (byte)(msg.Count() >> 8), (byte)(msg.Count() & 0x00FF) };

            var msg1 = new List<byte>();
            msg1.AddRange(TIbyte);
            msg1.AddRange(ProtocolIdentifier);
            msg1.AddRange(length);
            msg1.AddRange(msg);

            return msg1.ToHexString("{0:X2} ").Trim();
        }


        /// <summary>
        /// 解析返回的Modbus报文RTU
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static string[] ExplainModBusRtuResult(byte id,byte function,ushort quantity, byte[] message)
        {
            // Returns {status, data}. Failure texts leave data empty, and writes return a single
            // space as data.
            String receivetype = "写入数据";
            if (1 == function || 2 == function || 3 == function || 4 == function)
            {
                receivetype = "读取数据";
            }
            // Six bytes is the shortest reply that can hold id, function and a two-byte CRC plus
            // some content.
            ushort len = (ushort)message.Count();
            if (len < 6)
            {
                return new string[] { $"{receivetype} 返回的数据错误0", "" };//返回长度小于6一定出现了错误
            }
            // A function byte whose high nibble is 8 (0x80–0x8F) is treated as an error reply,
            // e.g. 0x83 after a function 3 request.
            if (((message[1] & 0x0F0) >> 4) == 0x8)
            {
                return new string[] { $"{receivetype} 返回的数据错误2", "" };//错误的数据
            }
            // The reply must echo the requested id and function code.
            if (id != message[0] || function != message[1])
            {
                return new string[] { $"{receivetype} 返回的数据错误2", "" };//功能码或站号不正确
            }
            // The CRC is recomputed over everything except the last two bytes. The result has the
            // same length as message, so its last two entries are the expected CRC bytes.
            var message1 = message.Take(len - 2).ToArray();
            var CrcCode = CreateCrcRtu(message1);
            if (message[len - 2] != CrcCode[len - 2] || message[len - 1] != CrcCode[len - 1])
            {
                return new string[] { $"{receivetype} 返回的数据CRC值错误", "" };//CRC校验不通过
            }


            // Codes 1 and 2 are decoded as bits, codes 3 and 4 as 16-bit registers, and every
            // other code as a write reply.
            byte type = 0;
            if (1 == function || 2 == function)
                type = 0x12;
            else if (3 == function || 4 == function)
                type = 0x34;
            else
                type = 0x56;
            switch (type)
            {
                case 0x12://返回0或1的数据
                    // message[2] is the byte count the device reports; the loop trusts it.
                    byte receiveshujulen = message[2]; //返回数据的长度
                    List<char> receiveshuju = new List<char>();
                    for (int i = 0; i < receiveshujulen; i++)
                    {
                        // Each byte becomes eight characters, lowest bit first. Example: 0x0D
                        // gives "00001101", reversed "10110000", so coil 1 is 1, coil 2 is 0,
                        // coils 3 and 4 are 1.
                        char[] receivera = Convert.ToString(message[3 + i], 2).PadLeft(8, '0').ToCharArray();
                        Array.Reverse(receivera);
                        receiveshuju.AddRange(receivera);
                    }
                    // Padding bits beyond the requested quantity are dropped by Take.
                    return new string[] { "读取数据成功", String.Join(",",receiveshuju.Take(quantity))};
                case 0x34://返回16位的数据
                    List<ushort> receiveshujulist = new List<ushort>();
                    byte receiveshuju1len = message[2]; //返回数据的长度
                    // Registers come as big-endian pairs, and the swap lets BitConverter read them
                    // little-endian.
                    for (int i = 0; i < receiveshuju1len; i = i + 2)
                    {
                        // Example: 00 0A reads as 10, and 01 2C reads as 300.
                        byte[] receivera = new byte[] { message[3 + i + 1], message[3 + i] };
                        ushort sjv = BitConverter.ToUInt16(receivera, 0);
                        receiveshujulist.Add(sjv);
                    }
                    return new string[] { "读取数据成功" , String.Join(",",receiveshujulist.Select(p=>p.ToString()))};
                // A write reply is not checked against the request beyond id, function and CRC.
                default://写入数据正常返回为发送的数据 不解析
                    return new string[] { "写入数据成功", " " };
            }
        }


        /// <summary>
        /// 解析返回的Modbus报文Ascii
        /// </summary>
        /// <param name="messageascii"></param>
        /// <returns></returns>
        public static string[] ExplainModBusAsciiResult(byte id, byte function, ushort quantity, byte[] messageascii)
        {
            String receivetype = "写入数据";
            if (1 == function || 2 == function || 3 == function || 4 == function)
            {
                receivetype = "读取数据";
            }

            // The received bytes are read as ASCII text before any framing check.
            var message1 = messageascii.EncodeToString("ASCII");
            // The frame must start with ':'; the empty check keeps message1[0] from throwing.
            if (message1 == "" || message1[0]!=':')
            {
                return new string[] { $"{receivetype} 返回的数据头错误", "" };//报文头没有':'
            }
            // The frame must end with CR LF.
            if (message1.Length < 2 || message1.Substring(message1.Length - 2, 2) != "\r\n")
            {
                return new string[] { $"{receivetype}返回的数据尾错误", "" };//报文尾没有换行符
            }
            // The ':' is removed, then spaces, CR and LF, leaving only hex digits to convert to
            // bytes.
            message1 = message1.Remove(0, 1);
            var message = RemoveSpace(message1).HexStringToBytes();
            int len =  message.Count();
            // Five bytes is the shortest reply that can hold id, function, a byte count, one data
            // byte and the LRC.
            if (len < 5)
            {
                return new string[] { $"{receivetype} 返回的数据错误0", "" };//返回长度小于5一定出现了错误
            }
            if (((message[1] & 0x0F0) >> 4) == 0x8)
            {
                return new string[] { $"{receivetype} 返回的数据错误1", "" };//错误的数据
            }
            if (id != message[0] || function != message[1])
            {
                return new string[] { $"{receivetype}返回的数据错误3", "" };//功能码或站号不正确
            }



            // The LRC is recomputed over all but the last byte, and its last entry must equal the
            // received LRC. Example: ":010302000AF0\r\n" decodes to 01 03 02 00 0A F0, the
            // recomputed value is F0, and the register reads 10.
            var message2 = message.Take(len - 1).ToArray();
            var CrcCode = CreateCrcAscii(message2);
            if (message[len - 1] != CrcCode[len - 1])
            {
                return new string[] { $"{receivetype} 返回的数据CRC值错误", "" };//CRC校验不通过
            }


            byte type = 0;
            if (1 == function || 2 == function)
                type = 0x12;
            else if (3 == function || 4 == function)
                type = 0x34;
            else
                type = 0x56;
            // Decoding is the same as in ExplainModBusRtuResult, on the bytes after the ':' is
            // removed.
            switch (type)
            {
                case 0x12://返回0或1的数据
                    byte receiveshujulen = message[2]; //返回数据的长度
                    List<char> receiveshuju = new List<char>();
                    for (int i = 0; i < receiveshujulen; i++)
                    {
                        char[] receivera = Convert.ToString(message[3 + i], 2).PadLeft(8, '0').ToCharArray();
                        Array.Reverse(receivera);
                        receiveshuju.AddRange(receivera);
                    }
                    return new string[] { "读取数据成功", String.Join(",", receiveshuju.Take(quantity)) };
                case 0x34://返回16位的数据
                    List<ushort> receiveshujulist = new List<ushort>();
                    byte receiveshuju1len = message[2]; //返回数据的长度
                    for (int i = 0; i < receiveshuju1len; i = i + 2)
                    {
                        byte[] receivera = new byte[] { message[3 + i + 1], message[3 + i] };
                        ushort sjv = BitConverter.ToUInt16(receivera, 0);
                        receiveshujulist.Add(sjv);
                    }
                    return new string[] { "读取数据成功", String.Join(",", receiveshujulist.Select(p => p.ToString())) };
                default://写入数据正常返回为发送的数据 不解析
                    return new string[] { "写入数据成功", " " };
            }
        }

        /// <summary>
        /// 解析返回的ModbusTcp报文
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static string[] ExplainModBusTcpResult(byte id, byte function, ushort quantity,byte[] msg)
        {
            String receivetype = "写入数据";
            if (1 == function || 2 == function || 3 == function || 4 == function)
            {
                receivetype = "读取数据";
            }
            // TCP replies carry no CRC; the length field in the header stands in as the
            // consistency check.
            ushort len = (ushort)msg.Count();
            if (len < 8)
            {
                return new string[] { $"{receivetype} 返回的数据错误", "" };//返回的长度小于8则报错
            }
            // The first six bytes are the header, and Data is the id, function and payload that
            // follow.
            byte[] TCPHeader = new byte[6];
            byte[] Data = new byte[len - 6];
            Array.Copy(msg, 0, TCPHeader, 0, 6);
            Array.Copy(msg, 6, Data, 0, len - 6);
            len = (ushort)Data.Count();
            // Header bytes 4–5 hold the length big-endian and must equal the byte count after the
            // header, e.g. 00 05 for 01 03 02 00 0A.
            if (len != BitConverter.ToUInt16(new byte[] { TCPHeader[5], TCPHeader[4] }, 0))
            {
                return new string[] { $"{receivetype} 返回的数据长度错误0", "" };
            }
            // The same error-reply, id and function checks as the RTU parser, applied to Data.
            if (((Data[1] & 0x0F0) >> 4) == 0x8)
            {
                return new string[] { $"{receivetype} 返回的数据错误1", "" };//错误的数据
            }
            if (id != Data[0] || function != Data[1])
            {
                return new string[] { $"{receivetype} 返回的数据错误2", "" };//功能码或站号不正确
            }

            byte type = 0;
            if (1 == function || 2 == function)
                type = 0x12;
            else if (3 == function || 4 == function)
                type = 0x34;
            else
                type = 0x56;
            // Decoding matches ExplainModBusRtuResult but indexes Data, so offsets start after the
            // header.
            switch (type)
            {
                case 0x12://返回0或1的数据
                    byte receiveshujulen = Data[2]; //返回数据的长度
                    List<char> receiveshuju = new List<char>();
                    for (int i = 0; i < receiveshujulen; i++)
                    {
                        char[] receivera = Convert.ToString(Data[3 + i], 2).PadLeft(8, '0').ToCharArray();
                        Array.Reverse(receivera);
                        receiveshuju.AddRange(receivera);
                    }
                    return new string[] { "读取数据成功", String.Join(",", receiveshuju.Take(quantity)) };
                case 0x34://返回16位的数据
                    List<ushort> receiveshujulist = new List<ushort>();
                    byte receiveshuju1len = Data[2]; //返回数据的长度
                    for (int i = 0; i < receiveshuju1len; i = i + 2)
                    {
                        byte[] receivera = new byte[] { Data[3 + i + 1], Data[3 + i] };
                        ushort sjv = BitConverter.ToUInt16(receivera, 0);
                        receiveshujulist.Add(sjv);
                    }
                    return new string[] { "读取数据成功", String.Join(",", receiveshujulist.Select(p => p.ToString())) };
                default://写入数据正常返回为发送的数据 不解析
                    return new string[] { "写入数据成功", " " };
            }
        }

        /// <summary>
        /// 将字符串转换为10进制并以,分割显示 返回字符串
        /// </summary>
        public static string To10(string tstr)
        {
            // Blank text, an empty box or the " " of a write reply, has nothing to convert.
            if (tstr.Trim() == "") return tstr;
            var str1 = tstr.Split(',');
            // Each entry is parsed as hex and must fit in 16 bits, e.g. "0A,FF" gives "10,255".
            var str2 = String.Join(",", str1.Select(p => UInt16.Parse(p,System.Globalization.NumberStyles.HexNumber)));
            return str2.Trim();
        }

        /// <summary>
        /// 将字符串转换为16进制并以,分割显示 返回字符串
        /// </summary>
        public static string To16(string tstr)
        {
            // Blank input is returned as given.
            if (tstr.Trim() == "") return tstr;
            var str1 = tstr.Split(',');
            // Each entry is parsed as decimal and written as hex with at least two upper-case
            // digits, e.g. "10,255" gives "0A,FF" and 4096 gives "1000"; an entry above 65535 or
            // not a number throws.
            var str2 = String.Join(",", str1.Select(p => UInt16.Parse(p).ToString("X2")));
            return str2.Trim();
        }
    }
}
