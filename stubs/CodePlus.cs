// Stand-in for the ApeFree.CodePlus CRC calculator (not served by any registry here).
namespace ApeFree.CodePlus.Algorithm.CRC
{
    public enum CrcModel { CRC16_MODBUS }

    public class Crc
    {
        public Crc(CrcModel model) { }

        /// <summary>CRC-16/MODBUS (init FFFF, reflected polynomial A001), returned as {high, low}.</summary>
        public byte[] Calculate(byte[] data)
        {
            ushort crc = 0xFFFF;
            foreach (var b in data)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++) crc = (ushort)((crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1);
            }
            return new byte[] { (byte)(crc >> 8), (byte)crc };
        }
    }
}
