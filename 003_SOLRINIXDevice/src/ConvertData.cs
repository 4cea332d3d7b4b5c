/*
 * Static helpers for turning values into the byte forms a device exchanges, and back again. They
 * cover dates in three encodings: six bytes YY MM DD hh mm ss, seven bytes with a day of week at
 * index 3, and packed 16-bit little-endian date and time words. They also cover big-endian
 * integers, BCD digits, nibble splitting, doubling of 0x10 bytes, hex strings, struct marshaling
 * and sub-array copies. Each method works only on its arguments and keeps no state. Several
 * methods reverse the caller's array in place.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SOLRINIX.Device
{
    /// <summary>
    /// 日期转换类
    /// </summary>
    public class ConvertData
    {
        /// <summary>
        /// 将时间转化为日期
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static DateTime ConvertDateTime(byte[] time)
        {
            // Each byte is a plain binary number, not BCD. It is written as at least two digits
            // into "20YY-MM-DD hh:mm:ss" and then parsed. Year byte 5 gives 2005. A year byte of
            // 100 or more yields five year digits, and an out-of-range field such as month 13
            // makes DateTime.Parse throw FormatException.
            string l_strYear = time[0].ToString("00");
            string l_strMonth = time[1].ToString("00");
            string l_strDay = time[2].ToString("00");
            string l_strHour = time[3].ToString("00");
            string l_strMin = time[4].ToString("00");
            string l_strSec = time[5].ToString("00");
            string l_strDate = string.Format("20{0}-{1}-{2} {3}:{4}:{5}", l_strYear, l_strMonth, l_strDay, l_strHour, l_strMin, l_strSec);
            return DateTime.Parse(l_strDate);
        }
        /// <summary>
        /// 将时间转化为日期
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <param name="day"></param>
        /// <param name="hour"></param>
        /// <param name="min"></param>
        /// <param name="sec"></param>
        /// <returns></returns>
        public static DateTime ConvertDateTime(byte year, byte month, byte day, byte hour, byte min, byte sec)
        {
            // Builds the same "20YY-MM-DD hh:mm:ss" text from separate bytes and parses it, with
            // the same limits as the array overload.
            string l_strYear = year.ToString("00");
            string l_strMonth = month.ToString("00");
            string l_strDay = day.ToString("00");
            string l_strHour = hour.ToString("00");
            string l_strMin = min.ToString("00");
            string l_strSec = sec.ToString("00");
            string l_strDate = string.Format("20{0}-{1}-{2} {3}:{4}:{5}", l_strYear, l_strMonth, l_strDay, l_strHour, l_strMin, l_strSec);
            return DateTime.Parse(l_strDate);
        }
        /// <summary>
        /// 将日期转化为长字节序列
        /// </summary>
        /// <param name="datetime"></param>
        /// <returns></returns>
        public static byte[] DateTimeToLongBytes(DateTime datetime)
        {
            // Layout: year minus 2000, month, day, DayOfWeek (Sunday is 0), hour, minute, second.
            // The year offset is cast to a byte, so years outside 2000..2255 wrap.
            byte[] l_bytDate = new byte[7];
            l_bytDate[0] = (byte)(datetime.Year - 2000);
            l_bytDate[1] = (byte)datetime.Month;
            l_bytDate[2] = (byte)datetime.Day;
            l_bytDate[3] = (byte)datetime.DayOfWeek;
            l_bytDate[4] = (byte)datetime.Hour;
            l_bytDate[5] = (byte)datetime.Minute;
            l_bytDate[6] = (byte)datetime.Second;

            return l_bytDate;
        }
        /// <summary>
        /// 将日期转化为短字节序列
        /// </summary>
        /// <param name="datetime"></param>
        /// <returns></returns>
        public static byte[] DateToShortBytes(DateTime datetime)
        {
            byte[] dateTime = new byte[2];
            // The year offset takes bits 9..15 (0..127), the month bits 5..8 and the day bits
            // 0..4, stored low byte first. Example: offset 5, month 6, day 15 gives 2560 + 192 +
            // 15 = 0x0ACF, which is stored as {0xCF, 0x0A}.
            int Result = ((datetime.Year - 2000) << 9) | (datetime.Month << 5) | datetime.Day;
            dateTime[0] = (byte)(Result);
            dateTime[1] = (byte)(Result >> 8);
            return dateTime;
        }
        /// <summary>
        /// 将时间转化为短字节序列
        /// </summary>
        /// <param name="datetime"></param>
        /// <returns></returns>
        public static byte[] TimeToShortBytes(DateTime datetime)
        {
            byte[] dateTime = new byte[2];
            // Packed little-endian word: bits 11..15 hour, bits 5..10 minute, bits 0..4 the
            // second in two-second units, as the decoders read it.
            int Result = (datetime.Hour << 11) | (datetime.Minute << 5) | (datetime.Second / 2);
            // Example: 13:45:30 gives 26624 + 1440 + 15 = 28079 = 0x6DAF, which is stored as
            // {0xAF, 0x6D}. An odd second loses one: 31 is stored as 15 and decodes as 30.
            dateTime[0] = (byte)(Result);
            dateTime[1] = (byte)(Result >> 8);
            return dateTime;
        }

        /// <summary>
        /// 将长字节数据转换成日期
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static DateTime LongBytesToDateTime(byte[] time)
        {
            // Reads the seven-byte layout of DateTimeToLongBytes. Index 3, the day of week, is
            // skipped, and the text is parsed as in ConvertDateTime.
            string l_strYear = time[0].ToString("00");
            string l_strMonth = time[1].ToString("00");
            string l_strDay = time[2].ToString("00");
            string l_strHour = time[4].ToString("00");
            string l_strMin = time[5].ToString("00");
            string l_strSec = time[6].ToString("00");
            string l_strDate = string.Format("20{0}-{1}-{2} {3}:{4}:{5}", l_strYear, l_strMonth, l_strDay, l_strHour, l_strMin, l_strSec);
            return DateTime.Parse(l_strDate);
        }
        /// <summary>
        /// 把短字节数据转换成日期
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static DateTime ShortBytesToDateTime(byte[] time, int start)
        {
            //偏移2000
            return new DateTime(((time[start + 1] >> 1) + 2000),
                               ((time[start + 1] & 0x01) << 3) | (time[start] >> 5),
                               (time[start] & 0x1F),
                               (time[start + 3] >> 3),
                               (((time[start + 3] & 0x07) << 3) | (time[start + 2] >> 5)),
                               ((time[start + 2] & 0x1F)) * 2);
        }
        /// <summary>
        /// 把短字节数据转换成日期
        /// </summary>
        /// <param name="shortDate"></param>
        /// <param name="shortTime"></param>
        /// <returns></returns>
        public static DateTime ShortBytesToDateTime(byte[] shortDate, byte[] shortTime)
        {
            //偏移2000
            return new DateTime(((shortDate[1] >> 1) + 2000),
                                  ((shortDate[1] & 0x01) << 3) | (shortDate[0] >> 5),
                                  (shortDate[0] & 0x1F),
                                  (shortTime[1] >> 3),
                                  (((shortTime[1] & 0x07) << 3) | (shortTime[0] >> 5)),
                                  ((shortTime[0] & 0x1F)) * 2);
        }
        /// <summary>
        /// 将短字节转换成日期
        /// </summary>
        /// <param name="shortDate"></param>
        /// <returns></returns>
        public static DateTime ShortBytesToDate(byte[] shortDate)
        {
            //偏移2000
            return new DateTime(
                                 ((shortDate[1] >> 1) + 2000),
                                 ((shortDate[1] & 0x01) << 3) | (shortDate[0] >> 5),
                                 (shortDate[0] & 0x1F),
                                0,
                                0,
                                0);
        }
        /// <summary>
        /// 将短字节转换成时间
        /// </summary>
        /// <param name="shortTime"></param>
        /// <returns></returns>
        public static DateTime ShortBytesToTime(byte[] shortTime)
        {
            // Decodes only the time word. The date part is fixed at day 1 of month 1 of year 1.
            return new DateTime(
                                1,
                                1, 1,
                                (shortTime[1] >> 3),
                                (((shortTime[1] & 0x07) << 3) | (shortTime[0] >> 5)),
                                ((shortTime[0] & 0x1F)) * 2);
        }
        #region 字节数组与结构体转换
        /// <summary>
        /// 将字节数组转换成结构体
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="body"></param>
        /// <returns></returns>
        public static T BytesToStruct<T>(byte[] body)
        {
            // The size and field layout come from T's marshaling layout. body must hold at least
            // that many bytes, or Marshal.Copy throws. Extra bytes are ignored.
            object structure = null;
            //PackData结构体大小  
            int length = Marshal.SizeOf(typeof(T));
            //获取空间  
            IntPtr ptr = Marshal.AllocHGlobal(length);
            try
            {
                //将字节Copy到空间中  
                Marshal.Copy(body, 0, ptr, length);
                //将空间中的数据转换成PackData  
                structure = Marshal.PtrToStructure(ptr, typeof(T));
            }
            finally
            {
                //释放空间  
                Marshal.FreeHGlobal(ptr);
            }
            // The unmanaged block is freed in finally, so it is released even when the copy or
            // conversion throws.
            return (T)structure;
        }
        /// <summary>
        /// 结构体转字节数组
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="packet"></param>
        /// <returns></returns>
        public static byte[] StructToBytes<T>(T packet)
        {
            //获取结构体大小  
            int offset = Marshal.SizeOf(typeof(T));
            //创建byte数组  
            byte[] body = new byte[offset];
            //分配结构体大小的内存空间  
            IntPtr ptr = Marshal.AllocHGlobal(offset);

            try
            {
                //将结构体拷到分配好的内存空间  
                // The memory is fresh, so there is no old structure in it to free first.
                Marshal.StructureToPtr(packet, ptr, false);
                //从ptr 的offset 处开始读，读body.Length个 到body里  
                Marshal.Copy(ptr, body, 0, offset);
            }
            finally
            {
                //释放内存  
                Marshal.FreeHGlobal(ptr);
            }
            return body;
        }
        #endregion
        #region 字节数组与有符号32位整型转换

        /// <summary>  
        /// 将字节数组转换为整数  
        /// </summary>  
        /// <param name="D"></param>  
        /// <returns></returns>  
        public static int ByteTOint32(byte[] D)
        {
            // Reverses the caller's array in place, then reads the first four bytes in machine
            // order. On a little-endian machine this reads the input as big-endian: {0x00, 0x00,
            // 0x01, 0x02} gives 258. For a longer array, the last four input bytes are the ones
            // used.
            Array.Reverse(D);
            return BitConverter.ToInt32(D, 0);
        }

        /// <summary>  
        /// 将字节数组转换为长整数  
        /// </summary>  
        /// <param name="D"></param>  
        /// <returns></returns>  
        public static long ByteTOint64(byte[] D)
        {
            // Reverses the caller's array in place as above, then reads eight bytes, so at least
            // eight are required.
            Array.Reverse(D);
            return BitConverter.ToInt64(D, 0);
        }

        /// <summary>  
        /// 把int类型转换成不定长的byte[]字节数组  
        /// </summary>  
        /// <param name="i"></param>  
        public static byte[] intTobyte(int i)
        {
            // Always returns four bytes. On a little-endian machine they are big-endian: 258
            // becomes {0x00, 0x00, 0x01, 0x02}.
            byte[] D = BitConverter.GetBytes(i);
            Array.Reverse(D);
            return D;
        }

        /// <summary>  
        /// 把Int64类型转换成8位的byte[]字节数组  
        /// </summary>  
        /// <param name="i"></param>  
        public static byte[] Int64Tobyte(long i)
        {
            // Returns eight bytes, reversed in the same way as intTobyte.
            byte[] D = BitConverter.GetBytes(i);
            Array.Reverse(D);
            return D;
        }
        #endregion
        #region 16进制与字符串转换
        /// <summary>
        /// 双0x10转移
        /// </summary>
        /// <param name="lSendBuf"></param>
        /// <returns></returns>
        protected static byte[] InsertOX10CHAR(byte[] lSendBuf)
        {
            // Every 0x10 is written twice, for example {0x10, 0x02} becomes {0x10, 0x10, 0x02}.
            // DeleteOX10CHAR reverses this.
            List<byte> tempdata = new List<byte>();
            for (int i = 0; i < lSendBuf.Length; ++i)
            {
                tempdata.Add(lSendBuf[i]);
                if (lSendBuf[i] == 0x10)
                {
                    tempdata.Add(lSendBuf[i]);
                }
            }

            return tempdata.ToArray();
        }
        /// <summary>
        /// 双0x10 恢复0x10转移
        /// </summary>
        /// <param name="recoures"></param>
        /// <returns></returns>
        protected static byte[] DeleteOX10CHAR(byte[] recoures)
        {
            // Collapses each 0x10 0x10 pair into a single 0x10 and keeps a lone 0x10 as it is. The
            // output keeps the input's length, so each collapsed pair leaves a trailing 0x00:
            // {0x10, 0x10, 0x02} becomes {0x10, 0x02, 0x00}.
            byte[] outdata = new byte[recoures.Length];
            int j = 0;
            for (int i = 0; i < recoures.Length; ++i)
            {
                if (recoures[i] == 0x10 && i + 1 < recoures.Length && recoures[i + 1] == 0x10)
                {
                    outdata[j] = 0x10;
                    i++;
                }
                else
                {
                    outdata[j] = recoures[i];
                }
                j++;
            }
            return outdata;
        }
        /// <summary>
        /// 十进制转换BCD
        /// </summary>
        /// <param name="nint"></param>
        /// <returns></returns>
        public static byte IntToBCD(int sum)
        {
            // Meant for 0..99: 45 becomes 0x45. For 100 and above the tens value no longer fits in
            // a nibble, so 123 becomes 0xC3.
            byte hsum = (byte)((byte)(sum / 10) << 4);
            byte lsum = (byte)(sum % 10);
            return (byte)(hsum + lsum);
        }
        /// <summary>
        /// BCD转换十进制
        /// </summary>
        /// <param name="nint"></param>
        /// <returns></returns>
        public static int BCDToInt(byte sum)
        {
            // 0x45 gives 45. A nibble above 9 still counts at face value, so 0x1A gives 20.
            return (sum >> 4) * 10 + (sum & 0x0F);
        }



        /// <summary>  
        /// 将两个BCD码合成为一个字符串  
        /// </summary>  
        /// <param name="j"></param>  
        public static string BCDtoSTRING(byte[] j)
        {
            string Msge = "";
            // Reverses the caller's array in place, so the last byte's digits come first: {0x34,
            // 0x12} gives "1234".
            Array.Reverse(j);
            foreach (byte m in j)
            {
                Msge += BCDtoSTRING(m);
            }
            return Msge;
        }
        /// <summary>  
        /// 将一个BCD码转换为一个字符串  
        /// </summary>  
        /// <param name="j"></param>  
        public static string BCDtoSTRING(byte m)
        {
            // Writes the high nibble's digits, then the low nibble's; shifting left and then right
            // through a byte keeps only the low nibble. A nibble above 9 gives two characters, so
            // 0xA5 gives "105".
            return (m >> 4).ToString() + ((byte)(m << 4) >> 4).ToString();
        }

        /// <summary>  
        /// 字符转字节要进行双倍容量  
        /// </summary>  
        /// <param name="Des">要进行二进制转换的字符</param>  
        public static byte[] BianyTOHex(byte[] Des)
        {
            // Each byte becomes two bytes, low nibble first and then high nibble: 0xA5 becomes
            // {0x05, 0x0A}.
            byte[] D = new byte[Des.Length * 2];
            for (int i = 0, j = 0; i < Des.Length; i++)
            {
                byte B = (byte)((byte)(Des[i] << 4) >> 4);
                byte B1 = (byte)(Des[i] >> 4);
                D[j++] = B;
                D[j++] = B1;
            }
            return D;
        }

        /// <summary>  
        /// 将字节转换为字符  
        /// </summary>  
        /// <param name="Des">要进行转换为字符的数组,数组的长度必须是偶数</param>  
        public static byte[] HextoBiany(byte[] Des)
        {
            byte[] D = new byte[Des.Length / 2];
            for (int i = 0, j = 0; i < D.Length; i++)
            {
                // Operands are evaluated left to right, so the first element of each pair becomes
                // the high nibble: {0x0A, 0x05} gives 0xA5. An odd trailing element is ignored,
                // and an element above 0x0F spills into the high nibble.
                D[i] = (byte)((Des[j++] << 4) | Des[j++]);
            }
            return D;
        }

        /// <summary>  
        /// 将两个BCD码合成为一个字符串  
        /// </summary>  
        /// <param name="j"></param>  
        public static string BCDtoSTRING_A(byte[] j)
        {
            string Msge = "";
            // Reversing and then prepending gives the digits in the array's original order: {0x12,
            // 0x34} gives "1234". The caller's array is still left reversed.
            Array.Reverse(j);
            foreach (byte m in j)
            {
                Msge = BCDtoSTRING(m) + Msge;
            }
            return Msge;
        }
        #region 十六进制字符串与数组

        /// <summary>
        /// 字节数组转16进制字符串
        /// </summary>
        /// <param name="bytArray"></param>
        /// <returns></returns>
        public static string ByteArrayToHexString(byte[] bytArray)
        {
            // Two uppercase hex digits per byte with no separator: {0x0A, 0xFF} gives "0AFF".
            System.Text.StringBuilder hexstr = new System.Text.StringBuilder(bytArray.Length * 3);
            foreach (byte item in bytArray)
            {
                try { hexstr.Append(Convert.ToString(item, 16).PadLeft(2, '0')); } catch { }
            }
            return hexstr.ToString().ToUpper();
        }

        /// <summary>
        /// 字节数组转16进制字符串
        /// </summary>
        /// <param name="bytArray"></param>
        /// <returns></returns>
        public static string ByteArrayToHexString(char[] bytArray)
        {
            System.Text.StringBuilder hexstr = new System.Text.StringBuilder(bytArray.Length * 3);
            // The foreach casts each char to byte, keeping only its low 8 bits, so 'A' gives "41".
            foreach (byte item in bytArray)
            {
                try { hexstr.Append(Convert.ToString(item, 16).PadLeft(2, '0')); } catch { }
            }
            return hexstr.ToString().ToUpper();
        }

        /// <summary>
        /// 字节数组转16进制字符串
        /// </summary>
        /// <param name="bytArray"></param>
        /// <returns></returns>
        public static string ByteArrayToHexString(byte[] bytArray, int start, int length)
        {
            System.Text.StringBuilder hexstr = new System.Text.StringBuilder(bytArray.Length * 3);
            for (int index = start; index < length + start; ++index)
            {
                // An index outside the array throws inside the per-byte try, so that position is
                // skipped instead of failing the whole call.
                try { hexstr.Append(Convert.ToString(bytArray[index], 16).PadLeft(2, '0')); } catch { }
            }
            return hexstr.ToString().ToUpper();
        }

        /// <summary>
        /// 16进制字符串转字节数组
        /// </summary>
        /// <param name="hexStr"></param>
        /// <returns></returns>
        public static byte[] HexStringToByteArray(string hexStr)
        {
            // Spaces are removed first, so "0A FF" gives {0x0A, 0xFF}. A pair that is not valid
            // hex leaves 0 at its position. An odd trailing digit throws inside the try and is
            // dropped, because the array holds Length/2 bytes.
            hexStr = hexStr.Replace(" ", "");
            int dataLen = hexStr.Length / 2;
            byte[] bResult = new byte[dataLen];
            for (int index = 0; index < hexStr.Length; index = index + 2)
            {
                try { bResult[index / 2] = Convert.ToByte(hexStr.Substring(index, 2), 16); } catch { }

            }
            return bResult;
        }

        /// <summary>
        /// 取出字节数组
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public static byte[] GetData(List<byte> InputBuffer, int start, int length)
        {
            // Copies length items from start. If the range runs past the input, the exception
            // stops the copy and the remaining positions stay 0.
            byte[] outBuffer = new byte[length];
            try
            {
                for (int i = 0; i < outBuffer.Length; ++i)
                {
                    outBuffer[i] = InputBuffer[start + i];
                }
            }
            catch { }
            return outBuffer;
        }

        /// <summary>
        /// 取出字节数组
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public static byte[] GetData(byte[] InputBuffer, int start, int length)
        {
            // Same copy from an array: positions beyond the end of the input stay 0.
            byte[] outBuffer = new byte[length];
            try
            {
                for (int i = 0; i < outBuffer.Length; ++i)
                {
                    outBuffer[i] = InputBuffer[start + i];
                }
            }
            catch { }
            return outBuffer;
        }
        #endregion
        #endregion

    }
}
