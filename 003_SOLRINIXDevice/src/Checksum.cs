/*
 * Computes two kinds of frame check over byte arrays or lists, either whole or over a start/size
 * range. The first is an additive checksum: the byte sum modulo 256, returned as its two's
 * complement. The second is a CRC-16 using the reflected polynomial 0xA001, returned with its two
 * bytes swapped. The bool overload of XOR checks a frame whose last byte carries the additive
 * checksum. All methods are static and share no state.
 */
using System;
using System.Collections.Generic;

namespace SOLRINIX.Device
{
    /// <summary>
    /// 校验类
    /// </summary>
    public class Checksum
    {
        #region XOR
        /// <summary>
        /// 获取01校验
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="start"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        public static int XOR(byte[] buffer, int start, int size)
        {
            // Adds the bytes modulo 256 and returns the value that brings that sum back to zero,
            // so the range's sum plus the result is always a multiple of 256. Example: 0x01 and
            // 0x02 sum to 3, so the method returns 253 (0xFD). The pair 0x80, 0x80 wraps to 0 and
            // returns 0. A size of 0 returns 0. The range start to start+size-1 must lie inside
            // the array, otherwise the indexer throws to the caller.
            int l_nTemp = 0;
            for (int i = start; i < start + size; i++)
            {
                l_nTemp = l_nTemp + buffer[i];
                if (l_nTemp >= 256) l_nTemp = l_nTemp - 256;
            }
            // The zero case is split out because 256 - 0 would give 256. With it, the result
            // always fits in 0..255.
            return l_nTemp == 0 ? 0 : (256 - l_nTemp);
        }
        /// <summary>
        /// 01校验
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        public static bool XOR(List<byte> buffer, int size)
        {
            // Treats the first size bytes of the list as a frame whose last byte holds the
            // checksum of the bytes before it. Any exception makes the method return false instead
            // of throwing. That covers a size larger than Count, and a size of 0, where the
            // last-byte read uses index -1.
            try
            {
                byte[] outBuffer = new byte[size];
                for (int i = 0; i < outBuffer.Length; ++i)
                {
                    outBuffer[i] = buffer[i];
                }
                // Example: the list 0x01, 0x02, 0xFD with size 3 gives a checksum of 0xFD over the
                // first two bytes, which matches the last byte, so the result is true.
                if (XOR(outBuffer, 0, outBuffer.Length - 1) == outBuffer[outBuffer.Length - 1]) return true;
            }
            catch { }
            return false;
        }
        /// <summary>
        /// 02校验
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        public static int XOR(List<byte> buffer, int start, int size)
        {
            // Uses the same sum-and-negate rule as the array overload, reading through the list
            // indexer. A range that reaches past Count throws ArgumentOutOfRangeException to the
            // caller.
            int l_nTemp = 0;
            for (int i = start; i < size + start; i++)
            {
                l_nTemp = l_nTemp + buffer[i];
                if (l_nTemp >= 256) l_nTemp = l_nTemp - 256;
            }
            return l_nTemp == 0 ? 0 : (256 - l_nTemp);
        }
        #endregion

        #region CRC
        /// <summary>
        /// 获得CRC16校验
        /// </summary>
        /// <param name="buffer">数据区列表</param>
        /// <returns></returns>
        public static int CRC(byte[] buffer)
        {
            // The register starts at 0xFFFF and uses the reflected polynomial 0xA001, which are
            // the CRC-16/MODBUS parameters. The register is held as two bytes. (crc_hi << 8) | (b
            // ^ crc_lo) rebuilds the 16-bit register with the data byte XORed into its low byte.
            byte crc_hi = 0xFF; //高CRC字节初始化
            byte crc_lo = 0xFF; //低CRC字节初始化
            UInt16 crcTmp = 0;

            for (int i = 0; i < buffer.Length; ++i)
            {
                crcTmp = (UInt16)((crc_hi << 8) | (buffer[i] ^ crc_lo));

                for (int j = 0; j < 8; j++)
                {
                    // Each of the eight rounds shifts out the low bit. When that bit was 1, the
                    // shifted value is XORed with 0xA001, so the byte is processed
                    // least-significant bit first.
                    if ((crcTmp % 2) == 1)
                    {
                        crcTmp = (UInt16)(crcTmp >> 1);
                        crcTmp = (UInt16)(crcTmp ^ 0xA001);
                    }
                    else
                    {
                        crcTmp = (UInt16)(crcTmp >> 1);
                    }
                }
                crc_hi = (byte)(crcTmp >> 8);
                crc_lo = (byte)(crcTmp);
            }
            // The register's two bytes are swapped, so the result's high byte is the register's
            // low byte. Sending the value high byte first therefore puts the low CRC byte first,
            // the Modbus RTU order. For the ASCII digits "123456789" the register ends at 0x4B37,
            // and this returns 0x374B. An empty buffer skips the loop and returns 0, not 0xFFFF.
            return (UInt16)(crcTmp << 8 | crcTmp >> 8);
        }
        /// <summary>
        /// 获得CRC16校验
        /// </summary>
        /// <param name="buffer">数据区列表</param>
        /// <param name="start">开始</param>
        /// <param name="size">长度</param>
        /// <returns></returns>
        public static int CRC(byte[] buffer, int start, int size)
        {
            byte crc_hi = 0xFF; //高CRC字节初始化
            byte crc_lo = 0xFF; //低CRC字节初始化
            UInt16 crcTmp = 0;

            // Same computation over buffer[start] to buffer[start+size-1]. The range must lie
            // inside the array.
            for (int i = start; i < start + size; ++i)
            {
                crcTmp = (UInt16)((crc_hi << 8) | (buffer[i] ^ crc_lo));

                for (int j = 0; j < 8; j++)
                {
                    if ((crcTmp % 2) == 1)
                    {
                        crcTmp = (UInt16)(crcTmp >> 1);
                        crcTmp = (UInt16)(crcTmp ^ 0xA001);
                    }
                    else
                    {
                        crcTmp = (UInt16)(crcTmp >> 1);
                    }
                }
                crc_hi = (byte)(crcTmp >> 8);
                crc_lo = (byte)(crcTmp);
            }
            return (UInt16)(crcTmp << 8 | crcTmp >> 8);
        }
        /// <summary>
        /// 获得CRC16校验
        /// </summary>
        /// <param name="buffer">数据区列表</param>
        /// <returns></returns>
        public static int CRC(List<byte> buffer)
        {
            // Same computation as the array overload, reading every element through the List
            // indexer.
            byte crc_hi = 0xFF; //高CRC字节初始化
            byte crc_lo = 0xFF; //低CRC字节初始化
            UInt16 crcTmp = 0;

            for (int i = 0; i < buffer.Count; ++i)
            {
                crcTmp = (UInt16)((crc_hi << 8) | (buffer[i] ^ crc_lo));

                for (int j = 0; j < 8; j++)
                {
                    if ((crcTmp % 2) == 1)
                    {
                        crcTmp = (UInt16)(crcTmp >> 1);
                        crcTmp = (UInt16)(crcTmp ^ 0xA001);
                    }
                    else
                    {
                        crcTmp = (UInt16)(crcTmp >> 1);
                    }
                }
                crc_hi = (byte)(crcTmp >> 8);
                crc_lo = (byte)(crcTmp);
            }
            return (UInt16)(crcTmp << 8 | crcTmp >> 8);
        }
        /// <summary>
        /// 获得CRC16校验
        /// </summary>
        /// <param name="buffer">数据区列表</param>
        /// <param name="start">开始</param>
        /// <param name="size">长度</param>
        /// <returns></returns>
        public static int CRC(List<byte> buffer, int start, int size)
        {
            // Same range computation as the array overload. Indexes past Count throw
            // ArgumentOutOfRangeException.
            byte crc_hi = 0xFF; //高CRC字节初始化
            byte crc_lo = 0xFF; //低CRC字节初始化
            UInt16 crcTmp = 0;

            for (int i = start; i < start + size; ++i)
            {
                crcTmp = (UInt16)((crc_hi << 8) | (buffer[i] ^ crc_lo));

                for (int j = 0; j < 8; j++)
                {
                    if ((crcTmp % 2) == 1)
                    {
                        crcTmp = (UInt16)(crcTmp >> 1);
                        crcTmp = (UInt16)(crcTmp ^ 0xA001);
                    }
                    else
                    {
                        crcTmp = (UInt16)(crcTmp >> 1);
                    }
                }
                crc_hi = (byte)(crcTmp >> 8);
                crc_lo = (byte)(crcTmp);
            }
            return (UInt16)(crcTmp << 8 | crcTmp >> 8);
        }
        #endregion
    }
}
