/*
 * Byte-valued enums give names to UBX message class and ID codes, and BlockGnss holds the six byte
 * fields of one GNSS configuration block.
 */
namespace _UbloxConf
{
    public enum Clase : byte
    {
        NAV = 0x01,
        RXM = 0x02,
        INF = 0x04,
        ACK = 0x05,
        CFG = 0x06,
    }
    public enum ID : byte
    {
        GNSS = 0x3E,
    }
    public struct BlockGnss
    {
        public byte gnssId;
        public byte resTrkCh;
        public byte maxTrkCh;
        public byte reserved1;
        public byte flagsEnable;
        public byte flagsSigCfgMask;
    }
}
