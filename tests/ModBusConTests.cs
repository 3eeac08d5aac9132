/*
 * Checks the static ModBusCon helpers without any form or peer: the RTU, ASCII and TCP frame
 * builders, the CRC and LRC helpers, the checks on frames typed for sending, the reply parsers and
 * the text conversions. Frames are written as spaced hex and turned into bytes with RemoveSpace
 * and HexStringToBytes. ASCII replies are the exception and are taken as their raw characters.
 */
using System;
using System.Linq;
using calraDor;
using Xunit;

namespace calraDor.Tests
{
    public class ModBusConTests
    {
        /// <summary>
        /// The built frames carry no check value: RTU ones end before the CRC, and ASCII ones
        /// before the LRC and line end. A coil value of 1 gives FF 00 and 0 gives 00 00, and 1234
        /// is 04 D2. The ten coils 1,0,1,1,0,0,0,0,1,1 pack lowest coil first, so byte one is 1+4+8
        /// = 0D and byte two, coils 8 and 9, is 03. The TCP length field counts the unit onward: 6
        /// for a read, 9 for function 15 and 0B for function 16 with two registers.
        /// </summary>
        [Theory]
        [InlineData("rtu", 3, 0, 10, null, "01 03 00 00 00 0A")]
        [InlineData("ascii", 3, 0, 10, null, ":01030000000A")]
        [InlineData("tcp", 3, 0, 10, null, "00 00 00 00 00 06 01 03 00 00 00 0A")]
        [InlineData("rtu", 5, 2, 1, "1", "01 05 00 02 FF 00")]
        [InlineData("rtu", 5, 2, 1, "0", "01 05 00 02 00 00")]
        [InlineData("rtu", 6, 1, 1, "1234", "01 06 00 01 04 D2")]
        [InlineData("rtu", 15, 0, 10, "1,0,1,1,0,0,0,0,1,1", "01 0F 00 00 00 0A 02 0D 03")]
        [InlineData("rtu", 16, 3, 2, "7,8", "01 10 00 03 00 02 04 00 07 00 08")]
        [InlineData("ascii", 5, 2, 1, "1", ":01050002FF00")]
        [InlineData("ascii", 6, 1, 1, "1234", ":0106000104D2")]
        [InlineData("ascii", 15, 0, 9, "1,0,1,1,0,0,0,0,1", ":010F00000009020D01")]
        [InlineData("ascii", 16, 3, 2, "7,8", ":0110000300020400070008")]
        [InlineData("tcp", 5, 2, 1, "1", "00 00 00 00 00 06 01 05 00 02 FF 00")]
        [InlineData("tcp", 6, 1, 1, "1234", "00 00 00 00 00 06 01 06 00 01 04 D2")]
        [InlineData("tcp", 15, 0, 10, "1,0,1,1,0,0,0,0,1,1", "00 00 00 00 00 09 01 0F 00 00 00 0A 02 0D 03")]
        [InlineData("tcp", 16, 3, 2, "7,8", "00 00 00 00 00 0B 01 10 00 03 00 02 04 00 07 00 08")]
        public void BuildersWriteTheFrame(string kind, byte function, ushort address, ushort quantity, string data, string frame)
        {
            // Reads have no data column, so a null data picks the read builders.
            var values = data?.Split(',').Select(ushort.Parse).ToArray();
            string built;
            if (data == null)
                built = kind == "rtu" ? ModBusCon.CreateModBusRtuRead(1, function, address, quantity)
                    : kind == "ascii" ? ModBusCon.CreateModBusAsciiRead(1, function, address, quantity)
                    : ModBusCon.CreateModBusTcpRead(1, function, address, quantity);
            else
                built = kind == "rtu" ? ModBusCon.CreateModBusRtuWrite(1, function, address, quantity, values)
                    : kind == "ascii" ? ModBusCon.CreateModBusAsciiWrite(1, function, address, quantity, values)
                    : ModBusCon.CreateModBusTcpWrite(1, function, address, quantity, values);
            Assert.Equal(frame, built);
        }

        [Fact]
        public void CrcGoesLowByteFirstAndLrcIsTheTwosComplementOfTheSum()
        {
            // The CRC of 01 03 00 00 00 0A is appended low byte first, as C5 CD. ToHexString with
            // "{0:X2} " leaves a trailing space.
            Assert.Equal("01 03 00 00 00 0A C5 CD ", ModBusCon.CreateCrcRtu("01030000000A".HexStringToBytes()).ToHexString("{0:X2} "));
            // The LRC is the two's complement of the byte sum: 01+03+0A = 0E, and 100 − 0E = F2.
            Assert.Equal(0xF2, ModBusCon.CreateCrcAscii("01030000000A".HexStringToBytes()).Last());
            // 80+80 wraps to 00 in a byte, and the complement of 00 is 00 again, so the sum is
            // taken modulo 256.
            Assert.Equal(0x00, ModBusCon.CreateCrcAscii("8080".HexStringToBytes()).Last());
        }

        /// <summary>
        /// An empty message means the frame passes. 07D1 = 2001 coils is over the 2000 limit, while
        /// 07D0 = 2000 passes, and 007E = 126 registers is over 125. Function 10 at address FFFF
        /// with 00C8 registers passes. For TCP the protocol identifier in bytes 3 and 4 must be
        /// 0000, while a transaction identifier of 1234 is accepted.
        /// </summary>
        [Theory]
        [InlineData(false, "01 07 00 00 00 01", "错误的操作码!")]
        [InlineData(false, "01 01 00 00 07 D1", "操作个数不能大于2000!")]
        [InlineData(false, "01 02 00 00 07 D0", "")]
        [InlineData(false, "01 04 00 00 00 7E", "操作个数不能大于125!")]
        [InlineData(false, "01 10 FF FF 00 C8", "")]
        [InlineData(true, "00 00 00 01 00 06 01 03 00 00 00 01", "TCP报文标识符必须为ModBus协议标识!请检查后重试!")]
        [InlineData(true, "00 00 00 00 00 06 01 11 00 00 00 01", "错误的操作码!")]
        [InlineData(true, "00 00 00 00 00 06 01 02 00 00 07 D1", "操作个数不能大于2000!")]
        [InlineData(true, "00 00 00 00 00 06 01 03 00 00 00 7E", "操作个数不能大于125!")]
        [InlineData(true, "12 34 00 00 00 06 01 0F 00 00 00 7E", "")]
        public void ChecksGiveEachRulesMessage(bool tcp, string frame, string message)
        {
            var bytes = ModBusCon.RemoveSpace(frame).HexStringToBytes();
            Assert.Equal(message, tcp ? ModBusCon.CheckSendMessageTcpUdp(bytes) : ModBusCon.CheckSendMessageRtuAscii(bytes));
        }

        /// <summary>
        /// Each result is the status text, then the values joined by commas; a successful write
        /// gives a single space. A reply with no CRC, an exception reply (83), another slave (02)
        /// or another function fails before the CRC is checked. The last CRC byte A2 where A1
        /// belongs gives the CRC message. Coils read lowest bit first, so 0D 03 is
        /// 1,0,1,1,0,0,0,0,1,1, and registers 000A and 0100 read 10 and 256.
        /// </summary>
        [Theory]
        [InlineData("rtu", 3, 1, "01 03 02 00 0A", "读取数据 返回的数据错误0", "")]
        [InlineData("rtu", 3, 1, "01 83 02 00 00 00", "读取数据 返回的数据错误2", "")]
        [InlineData("rtu", 3, 1, "02 03 02 00 01 3D 84", "读取数据 返回的数据错误2", "")]
        [InlineData("rtu", 4, 1, "01 03 02 00 01 78 F0", "读取数据 返回的数据错误2", "")]
        [InlineData("rtu", 3, 2, "01 03 04 00 0A 01 00 DB A2", "读取数据 返回的数据CRC值错误", "")]
        [InlineData("rtu", 1, 10, "01 01 02 0D 03 FD 6D", "读取数据成功", "1,0,1,1,0,0,0,0,1,1")]
        [InlineData("rtu", 3, 2, "01 03 04 00 0A 01 00 DB A1", "读取数据成功", "10,256")]
        [InlineData("rtu", 6, 1, "01 06 00 01 00 03 98 0B", "写入数据成功", " ")]
        [InlineData("ascii", 3, 1, "010302000AF0\r\n", "读取数据 返回的数据头错误", "")]
        [InlineData("ascii", 3, 1, ":010302000AF0", "读取数据返回的数据尾错误", "")]
        [InlineData("ascii", 3, 1, "", "读取数据 返回的数据头错误", "")]
        [InlineData("ascii", 3, 1, ":", "读取数据返回的数据尾错误", "")]
        [InlineData("ascii", 3, 1, ":010302F0\r\n", "读取数据 返回的数据错误0", "")]
        [InlineData("ascii", 3, 1, ":018302007A\r\n", "读取数据 返回的数据错误1", "")]
        [InlineData("ascii", 4, 1, ":010302000AF0\r\n", "读取数据返回的数据错误3", "")]
        [InlineData("ascii", 3, 1, ":010302000AF1\r\n", "读取数据 返回的数据CRC值错误", "")]
        [InlineData("ascii", 1, 3, ":01010105F8\r\n", "读取数据成功", "1,0,1")]
        [InlineData("ascii", 3, 1, ":010302000AF0\r\n", "读取数据成功", "10")]
        [InlineData("ascii", 15, 10, ":010F0000000AE6\r\n", "写入数据成功", " ")]
        [InlineData("tcp", 3, 1, "00 00 00 00 00 01 01", "读取数据 返回的数据错误", "")]
        [InlineData("tcp", 3, 1, "00 00 00 00 00 06 01 03 02 00 0A", "读取数据 返回的数据长度错误0", "")]
        [InlineData("tcp", 3, 1, "00 00 00 00 00 03 01 83 02", "读取数据 返回的数据错误1", "")]
        [InlineData("tcp", 3, 1, "00 00 00 00 00 05 02 03 02 00 0A", "读取数据 返回的数据错误2", "")]
        [InlineData("tcp", 1, 10, "00 07 00 00 00 05 01 01 02 0D 03", "读取数据成功", "1,0,1,1,0,0,0,0,1,1")]
        [InlineData("tcp", 3, 1, "00 00 00 00 00 05 01 03 02 00 0A", "读取数据成功", "10")]
        [InlineData("tcp", 16, 2, "00 00 00 00 00 06 01 10 00 00 00 02", "写入数据成功", " ")]
        public void ParsersRejectBadRepliesAndDecodeGoodOnes(string kind, byte function, ushort quantity, string reply, string status, string values)
        {
            // ASCII replies must start with ':' and end with CR LF, checked in that order, so an
            // empty reply fails on the head and a lone ':' on the tail. The LRC covers the decoded
            // bytes: 01+03+02+00+0A = 10 gives F0, so F1 is a check error. An exception reply
            // gives error1 and another function error3.
            var bytes = kind == "ascii" ? reply.GetBytes("ASCII") : ModBusCon.RemoveSpace(reply).HexStringToBytes();
            // For TCP the length field must match the bytes after it: 0006 with only five
            // following gives the length error. A reply too short to hold a unit and function
            // gives the plain error, and a transaction identifier of 0007 is accepted.
            var result = kind == "rtu" ? ModBusCon.ExplainModBusRtuResult(1, function, quantity, bytes)
                : kind == "ascii" ? ModBusCon.ExplainModBusAsciiResult(1, function, quantity, bytes)
                : ModBusCon.ExplainModBusTcpResult(1, function, quantity, bytes);
            Assert.Equal(new[] { status, values }, result);
        }

        [Fact]
        public void ValueTextConvertsBetweenDecimalAndHexSpacesAreRemovedAndHexIsChecked()
        {
            // To16 pads each value to at least two hex digits, so 10 is 0A while 4096 is 1000. A
            // blank or empty text passes through unchanged either way.
            Assert.Equal("0A,FF,1000", ModBusCon.To16("10,255,4096"));
            Assert.Equal("10,255,4096", ModBusCon.To10("0A,FF,1000"));
            Assert.Equal(" ", ModBusCon.To16(" "));
            Assert.Equal("", ModBusCon.To10(""));
            // RemoveSpace drops spaces, CR and LF but keeps the tab.
            Assert.Equal("010300\t0A", ModBusCon.RemoveSpace("01 03\r\n00\t0A"));
            // CheckHex takes either letter case.
            Assert.True(ModBusCon.CheckHex("0aFF"));
            Assert.False(ModBusCon.CheckHex("0Z"));
        }
    }
}
