/*
 * Builds the byte frames sent to a P20 reader; it only assembles arrays and sends nothing itself.
 * Every frame starts with SOI_SEND, then a 16-bit address and a 16-bit command, each low byte
 * first, then any parameters, then an XOR of all bytes before it. Most arrays are allocated one
 * byte longer than what is written, so they end with a zero byte after the checksum; GetConverter
 * and SetConverter fill theirs exactly. PComm calls the reader methods with its current Address,
 * while the converter frames always use ADDR_PUB.
 */
using System.Collections.Generic;

namespace SOLRINIX.Device.UHFReader.Comm.P20
{
    public class PCommand : PConstClass
    {
        #region XOR校验
        // 检验校验和
        private byte XorCheckSum(byte[] buff, int start, int len)
        {
            // The XOR result is cut to a byte; callers pass start 0 and the count of bytes already
            // written, so the start byte is included.
            return (byte)Checksum.XOR(buff, start, len);
        }
        // 检验校验和
        private byte XorCheckSum(List<byte> buff, int start, int len)
        {
            return (byte)Checksum.XOR(buff, start, len);
        }
        #endregion

        #region 读卡器信息
        public byte[] GetInformation()
        {
            int nOffset = 0;
            // Seven bytes are allocated and six written (start byte, ADDR_INFO low and high,
            // GET_INFO low and high, checksum), so byte 6 stays zero.
            int nLen = PConstClass.LEN_SEVEN;

            byte[] pcBuff = new byte[nLen];
            pcBuff[nOffset++] = PConstClass.SOI_SEND;
            // ADDR_INFO 0xBBAA goes out as 0xAA then 0xBB.
            pcBuff[nOffset++] = (byte)(PConstClass.ADDR_INFO % 256);
            pcBuff[nOffset++] = (byte)(PConstClass.ADDR_INFO / 256);
            pcBuff[nOffset++] = (byte)(PConstClass.GET_INFO % 256);
            pcBuff[nOffset++] = (byte)(PConstClass.GET_INFO / 256);
            pcBuff[nOffset++] = XorCheckSum(pcBuff, 0, nOffset);

            return pcBuff;
        }
        #endregion

        #region 6B
        // 标签识别
        public byte[] Identify6B(int address)
        {
            int nOffset = 0;
            int nLen = PConstClass.LEN_SEVEN;

            byte[] pcBuff = new byte[nLen];
            pcBuff[nOffset++] = PConstClass.SOI_SEND;
            // The address is split low byte first and must lie in 0..65535, since the byte casts
            // drop any higher bits.
            pcBuff[nOffset++] = (byte)(address % 256);                      // 指定设备地址
            pcBuff[nOffset++] = (byte)(address / 256);                      // 指定设备地址
            pcBuff[nOffset++] = (byte)(PConstClass.IDEN_6B % 256);
            pcBuff[nOffset++] = (byte)(PConstClass.IDEN_6B / 256);
            pcBuff[nOffset++] = XorCheckSum(pcBuff, 0, nOffset);

            return pcBuff;
        }
        // 读数据块
        public byte[] Read6B(int address, byte state, byte length)
        {
            int nOffset = 0;
            // Nine bytes allocated for header, state, length and checksum; eight are written.
            int nLen = PConstClass.LEN_SEVEN + 2;

            byte[] pcBuff = new byte[nLen];
            pcBuff[nOffset++] = PConstClass.SOI_SEND;
            pcBuff[nOffset++] = (byte)(address % 256);                      // 指定设备地址
            pcBuff[nOffset++] = (byte)(address / 256);                      // 指定设备地址
            pcBuff[nOffset++] = (byte)(PConstClass.GET_6B % 256);
            pcBuff[nOffset++] = (byte)(PConstClass.GET_6B / 256);

            // state and length are sent unchanged; length is a byte count here.
            pcBuff[nOffset++] = state;
            pcBuff[nOffset++] = length;
            pcBuff[nOffset++] = XorCheckSum(pcBuff, 0, nOffset);

            return pcBuff;
        }
        // 写数据块
        public byte[] Write6B(int address, byte state, byte length, byte[] data)
        {
            int nOffset = 0;
            // Header, state, length, the data bytes and the checksum, plus one spare zero byte.
            int nLen = PConstClass.LEN_SEVEN + 2 + length;

            byte[] pcBuff = new byte[nLen];
            pcBuff[nOffset++] = PConstClass.SOI_SEND;
            pcBuff[nOffset++] = (byte)(address % 256);                      // 指定设备地址
            pcBuff[nOffset++] = (byte)(address / 256);                      // 指定设备地址
            pcBuff[nOffset++] = (byte)(PConstClass.SET_6B % 256);
            pcBuff[nOffset++] = (byte)(PConstClass.SET_6B / 256);

            pcBuff[nOffset++] = state;
            pcBuff[nOffset++] = length;
            // Copies exactly length bytes, so data shorter than length throws
            // IndexOutOfRangeException and anything beyond length is ignored.
            for (int nIndex = 0; nIndex < length; nIndex++)
            {
                pcBuff[nOffset++] = data[nIndex];
            }
            pcBuff[nOffset++] = XorCheckSum(pcBuff, 0, nOffset);

            return pcBuff;
        }
        #endregion

        #region 6C
        // 标签识别
        public byte[] Identify6C(int address)
        {
            int nOffset = 0;
            int nLen = PConstClass.LEN_SEVEN;

            byte[] pcBuff = new byte[nLen];
            pcBuff[nOffset++] = PConstClass.SOI_SEND;
            pcBuff[nOffset++] = (byte)(address % 256);                      // 指定设备地址
            pcBuff[nOffset++] = (byte)(address / 256);                      // 指定设备地址
            pcBuff[nOffset++] = (byte)(PConstClass.IDEN_6C % 256);
            pcBuff[nOffset++] = (byte)(PConstClass.IDEN_6C / 256);
            pcBuff[nOffset++] = XorCheckSum(pcBuff, 0, nOffset);

            return pcBuff;
        }
        // 多标签
        public byte[] Identify6CMult(int address)
        {
            int nOffset = 0;
            int nLen = PConstClass.LEN_SEVEN;

            byte[] pcBuff = new byte[nLen];
            pcBuff[nOffset++] = PConstClass.SOI_SEND;
            pcBuff[nOffset++] = (byte)(address % 256);                      // 指定设备地址
            pcBuff[nOffset++] = (byte)(address / 256);                      // 指定设备地址
            // IDEN_6C_Mult differs from IDEN_6C only in its low byte, 0x11 instead of 0x01.
            pcBuff[nOffset++] = (byte)(PConstClass.IDEN_6C_Mult % 256);
            pcBuff[nOffset++] = (byte)(PConstClass.IDEN_6C_Mult / 256);
            pcBuff[nOffset++] = XorCheckSum(pcBuff, 0, nOffset);

            return pcBuff;
        }
        // 读数据块
        public byte[] Read6C(int address, byte mem, byte state, byte length)
        {
            int nOffset = 0;
            int nLen = PConstClass.LEN_SEVEN + 3;

            byte[] pcBuff = new byte[nLen];
            pcBuff[nOffset++] = PConstClass.SOI_SEND;
            pcBuff[nOffset++] = (byte)(address % 256);                      // 指定设备地址
            pcBuff[nOffset++] = (byte)(address / 256);                      // 指定设备地址
            pcBuff[nOffset++] = (byte)(PConstClass.GET_6C % 256);
            pcBuff[nOffset++] = (byte)(PConstClass.GET_6C / 256);

            pcBuff[nOffset++] = mem;
            pcBuff[nOffset++] = state;
            // Converts a byte count to 16-bit words, rounding up: length 5 gives 3, length 4 gives
            // 2, length 0 gives 0.
            pcBuff[nOffset++] = (byte)((length % 2) > 0 ? length / 2 + 1 : length / 2);
            pcBuff[nOffset++] = XorCheckSum(pcBuff, 0, nOffset);

            return pcBuff;
        }
        // 写数据块
        public byte[] Write6C(int address, byte mem, byte state, byte length, byte[] data)
        {
            // Same word count as Read6C. Length 5 gives wLen 3 and nLen 7+3+6 = 16: header at
            // 0..4, mem 5, state 6, wLen 7, data 8..12, pad 13, checksum 14, and byte 15 left
            // zero.
            int wLen = (length % 2) > 0 ? length / 2 + 1 : length / 2;
            int nOffset = 0;
            int nLen = PConstClass.LEN_SEVEN + 3 + (wLen * 2);

            byte[] pcBuff = new byte[nLen];
            pcBuff[nOffset++] = PConstClass.SOI_SEND;
            pcBuff[nOffset++] = (byte)(address % 256);                      // 指定设备地址
            pcBuff[nOffset++] = (byte)(address / 256);                      // 指定设备地址
            pcBuff[nOffset++] = (byte)(PConstClass.SET_6C % 256);
            pcBuff[nOffset++] = (byte)(PConstClass.SET_6C / 256);

            pcBuff[nOffset++] = mem;
            pcBuff[nOffset++] = state;
            pcBuff[nOffset++] = (byte)wLen;
            for (int nIndex = 0; nIndex < length; nIndex++)
            {
                pcBuff[nOffset++] = data[nIndex];
            }
            // An odd length gets one 0x00 so the data fills the whole words announced in wLen.
            if ((length % 2) > 0)
                pcBuff[nOffset++] = 0x00;

            pcBuff[nOffset++] = XorCheckSum(pcBuff, 0, nOffset);

            return pcBuff;
        }
        #endregion

        #region 配置
        // 获取系统设置
        public byte[] GetConfig(int address)
        {
            int nOffset = 0;
            int nLen = PConstClass.LEN_SEVEN;

            byte[] pcBuff = new byte[nLen];
            pcBuff[nOffset++] = PConstClass.SOI_SEND;
            pcBuff[nOffset++] = (byte)(address % 256);                      // 指定设备地址
            pcBuff[nOffset++] = (byte)(address / 256);                      // 指定设备地址
            pcBuff[nOffset++] = (byte)(PConstClass.GET_PARA % 256);
            pcBuff[nOffset++] = (byte)(PConstClass.GET_PARA / 256);
            pcBuff[nOffset++] = XorCheckSum(pcBuff, 0, nOffset);

            return pcBuff;
        }

        // 设置系统设置
        public byte[] SetConfig(int address, byte[] para)
        {
            int nOffset = 0;
            // para is copied with no length byte in front, unlike SetConverter.
            int nLen = PConstClass.LEN_SEVEN + para.Length;

            byte[] pcBuff = new byte[nLen];
            pcBuff[nOffset++] = PConstClass.SOI_SEND;
            pcBuff[nOffset++] = (byte)(address % 256);                      // 指定设备地址
            pcBuff[nOffset++] = (byte)(address / 256);                      // 指定设备地址
            pcBuff[nOffset++] = (byte)(PConstClass.SET_PARA % 256);
            pcBuff[nOffset++] = (byte)(PConstClass.SET_PARA / 256);

            for (int nIndex = 0; nIndex < para.Length; nIndex++)
            {
                pcBuff[nOffset++] = para[nIndex];
            }
            pcBuff[nOffset++] = XorCheckSum(pcBuff, 0, nOffset);

            return pcBuff;
        }

        // 设置设备设置
        public byte[] SetAddress(int address, int paraAddr)
        {
            int nOffset = 0;
            int nLen = PConstClass.LEN_SEVEN + 2;

            byte[] pcBuff = new byte[nLen];
            pcBuff[nOffset++] = PConstClass.SOI_SEND;
            pcBuff[nOffset++] = (byte)(address % 256);                      // 指定设备地址
            pcBuff[nOffset++] = (byte)(address / 256);                      // 指定设备地址
            pcBuff[nOffset++] = (byte)(PConstClass.SET_ADDR % 256);
            pcBuff[nOffset++] = (byte)(PConstClass.SET_ADDR / 256);

            // The new address goes into the payload low byte first; the header still carries the
            // current one.
            pcBuff[nOffset++] = (byte)(paraAddr % 256);                      // 指定设备地址
            pcBuff[nOffset++] = (byte)(paraAddr / 256);                      // 指定设备地址
            pcBuff[nOffset++] = XorCheckSum(pcBuff, 0, nOffset);

            return pcBuff;
        }

        // GPO设置
        public byte[] SetRemote(int address, int position, int action)
        {
            int nOffset = 0;
            int nLen = PConstClass.LEN_SEVEN + 2;

            byte[] pcBuff = new byte[nLen];
            pcBuff[nOffset++] = PConstClass.SOI_SEND;
            pcBuff[nOffset++] = (byte)(address % 256);                      // 指定设备地址
            pcBuff[nOffset++] = (byte)(address / 256);                      // 指定设备地址
            pcBuff[nOffset++] = (byte)(PConstClass.SET_GPO % 256);
            pcBuff[nOffset++] = (byte)(PConstClass.SET_GPO / 256);

            // position and action are cast to byte, so values above 255 keep only their low eight
            // bits.
            pcBuff[nOffset++] = (byte)(position);                      // gpo序列
            pcBuff[nOffset++] = (byte)(action);                      // gpo状态
            pcBuff[nOffset++] = XorCheckSum(pcBuff, 0, nOffset);

            return pcBuff;
        }
        #endregion

        #region 波特率转换
        // 获取适配器设置
        public byte[] GetConverter()
        {
            int nOffset = 0;
            int nLen = PConstClass.LEN_SEVEN;

            byte[] pcBuff = new byte[nLen];
            pcBuff[nOffset++] = PConstClass.SOI_SEND;
            // The converter is always addressed with ADDR_PUB, whatever the reader's address.
            pcBuff[nOffset++] = (byte)(PConstClass.ADDR_PUB % 256);          // 指定设备地址
            pcBuff[nOffset++] = (byte)(PConstClass.ADDR_PUB / 256);          // 指定设备地址

            pcBuff[nOffset++] = (byte)(PConstClass.GET_CONVERT % 256);
            pcBuff[nOffset++] = (byte)(PConstClass.GET_CONVERT / 256);
            // Fills the place where SetConverter writes its length byte, with value zero.
            pcBuff[nOffset++] = 0;
            pcBuff[nOffset++] = XorCheckSum(pcBuff, 0, nOffset);

            return pcBuff;
        }

        // 设置适配器设置
        public byte[] SetConverter(byte[] para)
        {
            int nOffset = 0;
            // Header, length byte, para and checksum fill all 7 + para.Length bytes.
            int nLen = PConstClass.LEN_SEVEN + para.Length;

            byte[] pcBuff = new byte[nLen];

            pcBuff[nOffset++] = PConstClass.SOI_SEND;
            pcBuff[nOffset++] = (byte)(PConstClass.ADDR_PUB % 256);          // 指定设备地址
            pcBuff[nOffset++] = (byte)(PConstClass.ADDR_PUB / 256);          // 指定设备地址

            pcBuff[nOffset++] = (byte)(PConstClass.SET_CONVERT % 256);
            pcBuff[nOffset++] = (byte)(PConstClass.SET_CONVERT / 256);
            // para.Length is written as one byte, so it must not exceed 255 to fit.
            pcBuff[nOffset++] = (byte)(para.Length);

            for (int nIndex = 0; nIndex < para.Length; nIndex++)
            {
                pcBuff[nOffset++] = para[nIndex];
            }
            pcBuff[nOffset++] = XorCheckSum(pcBuff, 0, nOffset);

            return pcBuff;
        }
        #endregion
    }
}
