/*
 * Holds the constants shared by the P20 frame builder and parser: frame start bytes, header sizes,
 * a broadcast address and 16-bit command codes, all sent low byte first. PDataManage uses these
 * names unqualified through inheritance.
 */
namespace SOLRINIX.Device.UHFReader.Comm.P20
{
    /// <summary>
    /// P20 系列读写器的重要关键字
    /// </summary>
    public class PConstClass
    {
        // 地址
        public const int ADDR_PUB = 0xFFFF;

        // 通用数据帧长度
        public const int LEN_SIX = 6;
        public const int LEN_SEVEN = 7;

        // 数据帧头
        public const int SOI_SEND = 0x7c;
        /// <summary>
        /// First byte of every reply; PDataManage discards bytes until it sees this value.
        /// </summary>
        public const int SOI_RECIVE = 0xcc;

        // 命令
        public const int IDEN_6B = 0x0701;
        public const int GET_6B = 0x0702;
        public const int SET_6B = 0x0703;

        public const int IDEN_6C = 0x0801;
        public const int IDEN_6C_Mult = 0x0811;
        public const int GET_6C = 0x0802;
        public const int SET_6C = 0x0803;

        public const int SET_PARA = 0x3081;
        public const int GET_PARA = 0x3082;

        public const int SOI_RCV_INFO = 0x0A;

        // 地址/信息/设置GPO/转换
        public const int ADDR_INFO = 0xBBAA;
        public const int SET_ADDR = 0x708C;
        public const int GET_INFO = 0x2080;
        public const int SET_GPO = 0x2087;
        public const int SET_CONVERT = 0x2110;
        public const int GET_CONVERT = 0x2210;

    }
}
