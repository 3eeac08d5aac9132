using System.IO.Ports;

namespace calraDor.Common
{
    /// <summary>
    /// 一次发送的结果：ShowMsg 非空时弹出错误框；否则 Err 表示无返回或返回被拒绝。
    /// </summary>
    public class RESULT
    {
        public string ShowMsg = "";
        public bool Err;
        public string Msg;
        public string Send;
        public string Result;
        public string ResultValue;
    }

    /// <summary>
    /// 轮询队列的一项：串口项用 Com 等串口参数，网络项用 Ip 和 Port。
    /// </summary>
    public class POLL
    {
        public string MsgStr;
        public string Protocol;
        public byte Id;
        public string Com;
        public int ComBaud;
        public int ComDataBit;
        public Parity ComParity;
        public StopBits ComStopBit;
        public string Ip;
        public int Port;
    }
}
