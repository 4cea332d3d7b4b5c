/*
 * Keeps a reader's network settings as raw bytes: IP, mask and gateway of four bytes each, a port,
 * and a six-byte MAC. It converts them to and from a 20-byte array and to and from dotted or
 * dashed text. ToArray and AddRange share one fixed layout, so an array packed by one is read back
 * unchanged by the other. The Set methods parse text into the existing arrays and return false
 * instead of throwing. The constructor allocates arrays at the lengths every method indexes;
 * arrays assigned through the properties need at least those lengths, or the indexing methods
 * throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace SOLRINIX.Device.UHFReader
{
    public class TcpipParameters : ICloneable
    {
        /// <summary>
        /// IP
        /// </summary>
        private byte[] _IP;
        public byte[] IP
        {
            get { return _IP; }
            set { _IP = value; }
        }

        /// <summary>
        /// 子网掩码
        /// </summary>
        private byte[] _Mask;
        public byte[] Mask
        {
            get { return _Mask; }
            set { _Mask = value; }
        }

        /// <summary>
        /// 网关
        /// </summary>
        private byte[] _GateWay;
        public byte[] GateWay
        {
            get { return _GateWay; }
            set { _GateWay = value; }
        }

        /// <summary>
        /// 端口
        /// </summary>
        private int _Port;
        public int Port
        {
            get { return _Port; }
            set { _Port = value; }
        }

        /// <summary>
        /// MAC
        /// </summary>
        private byte[] _Mac;
        public byte[] Mac
        {
            get { return _Mac; }
            set { _Mac = value; }
        }

        /// <summary>
        /// TCP/IP参数转换成序列化
        /// </summary>
        /// <returns></returns>
        public byte[] ToArray()
        {
            // Layout: bytes 0-3 are the IP, 4-7 the mask, 8-11 the gateway, 12-13 the port with
            // the low byte first, and 14-19 the MAC.
            List<byte> data = new List<byte>();
            data.Add(IP[0]);
            data.Add(IP[1]);
            data.Add(IP[2]);
            data.Add(IP[3]);
            data.Add(Mask[0]);
            data.Add(Mask[1]);
            data.Add(Mask[2]);
            data.Add(Mask[3]);
            data.Add(GateWay[0]);
            data.Add(GateWay[1]);
            data.Add(GateWay[2]);
            data.Add(GateWay[3]);
            // The cast keeps the low 8 bits, so port 49152 (0xC000) gives 0x00 and then 0xC0. Bits
            // above 16 are dropped, so a port over 65535 does not survive a round trip.
            data.Add((byte)Port);
            data.Add((byte)(Port>>8));
            data.Add(Mac[0]);
            data.Add(Mac[1]);
            data.Add(Mac[2]);
            data.Add(Mac[3]);
            data.Add(Mac[4]);
            data.Add(Mac[5]);
            return data.ToArray();
        }

        /// <summary>
        /// 转换数据对象TCP/IP参数
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool AddRange(byte[] data)
        {
            // Reads the ToArray layout into the existing arrays. Data shorter than 20 bytes throws
            // at the first missing index, which is caught and returns false. Fields written before
            // that point keep their new values, and bytes after index 19 are ignored.
            int i = 0;
            try
            {
                IP[0] = data[i++];
                IP[1] = data[i++];
                IP[2] = data[i++];
                IP[3] = data[i++];
                Mask[0] = data[i++];
                Mask[1] = data[i++];
                Mask[2] = data[i++];
                Mask[3] = data[i++];
                GateWay[0] = data[i++];
                GateWay[1] = data[i++];
                GateWay[2] = data[i++];
                GateWay[3] = data[i++];
                // Operands are evaluated left to right, so the first byte read is the low byte:
                // 0x00 followed by 0xC0 gives 49152.
                Port = data[i++] + data[i++] * 0x100;
                Mac[0] = data[i++];
                Mac[1] = data[i++];
                Mac[2] = data[i++];
                Mac[3] = data[i++];
                Mac[4] = data[i++];
                Mac[5] = data[i++];
                return true;
            }
            catch (Exception ex)
            {
                // The exception is only written to the console; the caller sees just false.
                Console.WriteLine(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// 将IP转换为可读字串
        /// </summary>
        /// <returns></returns>
        public string IPToString()
        {
            return IP[0].ToString() + "." + IP[1].ToString() + "." + IP[2].ToString() + "." + IP[3].ToString();
        }

        /// <summary>
        /// 将IPV4字串转换为TCP/IP参数
        /// </summary>
        /// <param name="ip">IPV4字串</param>
        /// <returns>是否成功转换</returns>
        public Boolean SetIP(string ip)
        {
            string[] str1;
            try
            {
                // Parts beyond the fourth are ignored. A null string, fewer than four parts, a
                // part that is not a number, or a value outside 0-255 throws inside the try and
                // gives false. Bytes written before the failing part stay changed, so "10.0.x.1"
                // sets IP[0] and IP[1] and then returns false.
                str1 = ip.Split('.');
                IP[0] = Convert.ToByte(Convert.ToInt32(str1[0]));
                IP[1] = Convert.ToByte(Convert.ToInt32(str1[1]));
                IP[2] = Convert.ToByte(Convert.ToInt32(str1[2]));
                IP[3] = Convert.ToByte(Convert.ToInt32(str1[3]));
                return true;
            }
            catch
            {

            }
            return false;
        }

        /// <summary>
        /// 将子网掩码转换为字符串形式
        /// </summary>
        /// <returns></returns>
        public string MaskToString()
        {
            return Mask[0].ToString() + "." + Mask[1].ToString() + "." + Mask[2].ToString() + "." + Mask[3].ToString();
        }

        /// <summary>
        /// 将用户输入的子网掩码字符串转换为参数对象
        /// </summary>
        /// <param name="mask">用户输入的字符</param>
        public Boolean SetMask(string mask)
        {
            string[] str1;
            try
            {
                // Same parsing and failure rules as SetIP, applied to Mask.
                str1 = mask.Split('.');
                Mask[0] = Convert.ToByte(Convert.ToInt32(str1[0]));
                Mask[1] = Convert.ToByte(Convert.ToInt32(str1[1]));
                Mask[2] = Convert.ToByte(Convert.ToInt32(str1[2]));
                Mask[3] = Convert.ToByte(Convert.ToInt32(str1[3]));
                return true;
            }
            catch
            {

            }
            return false;
        }

        /// <summary>
        /// 将网关转换成字符形式
        /// </summary>
        /// <returns></returns>
        public string GateWayToString()
        {
            return GateWay[0].ToString() + "." + GateWay[1].ToString() + "." + GateWay[2].ToString() + "." + GateWay[3].ToString();
        }

        /// <summary>
        /// 转换为网关参数
        /// </summary>
        /// <param name="gateWay"></param>
        /// <returns></returns>
        public Boolean SetGateWay(string gateWay)
        {
            string[] str1;
            try
            {
                // Same parsing and failure rules as SetIP, applied to GateWay.
                str1 = gateWay.Split('.');
                GateWay[0] = Convert.ToByte(Convert.ToInt32(str1[0]));
                GateWay[1] = Convert.ToByte(Convert.ToInt32(str1[1]));
                GateWay[2] = Convert.ToByte(Convert.ToInt32(str1[2]));
                GateWay[3] = Convert.ToByte(Convert.ToInt32(str1[3]));
                return true;
            }
            catch
            {

            }
            return false;
        }

        /// <summary>
        /// 将MAC转成字符串形式
        /// </summary>
        /// <returns></returns>
        public string MacToString()
        {
            // Each byte becomes two uppercase hex digits, padded with a leading zero and joined by
            // dashes; the default MAC gives 5E-45-A2-6C-30-1E.
            return Convert.ToString(Mac[0], 16).PadLeft(2, '0').ToUpper() + "-" + Convert.ToString(Mac[1], 16).PadLeft(2, '0').ToUpper() + "-" + Convert.ToString(Mac[2], 16).PadLeft(2, '0').ToUpper() + "-" + Convert.ToString(Mac[3], 16).PadLeft(2, '0').ToUpper() + "-" + Convert.ToString(Mac[4], 16).PadLeft(2, '0').ToUpper() + "-" + Convert.ToString(Mac[5], 16).PadLeft(2, '0').ToUpper();
        }

        /// <summary>
        /// 转换成MAC地址
        /// </summary>
        /// <param name="mac"></param>
        /// <returns></returns>
        public Boolean SetMac(string mac)
        {
            string str = null;
            try
            {
                // Replaces the Mac array instead of writing into it. Fewer than 6 bytes is
                // refused, as MacToString and ToArray use bytes 0 to 5.
                str = mac.Replace("-", "");
                // Dashes are stripped first, so 5E-45-A2-6C-30-1E and 5E45A26C301E reach the
                // converter in the same form. A result longer than six bytes is kept whole, but
                // MacToString and ToArray read only its first six bytes.
                byte[] value = ConvertData.HexStringToByteArray(str);
                if (value.Length < 6) return false;
                Mac = value;
                return true;
            }
            catch
            {

            }
            return false;

        }

        public override string ToString()
        {
            return IPToString() + ":" + Port;
        }

        /// <summary>
        /// 默认TcpipParameters构造函数
        /// </summary>
        public TcpipParameters()
        {
            // The arrays are allocated here at the lengths the other methods index. The values
            // below are defaults until AddRange or the Set methods replace them.
            IP = new byte[4];
            Mask = new byte[4];
            GateWay = new byte[4];
            Mac = new byte[6];
            //IP
            IP[0] = 192;
            IP[1] = 168;
            IP[2] = 1;
            IP[3] = 115;
            //子网掩码
            Mask[0] = 255;
            Mask[1] = 255;
            Mask[2] = 255;
            Mask[3] = 0;
            //网关
            GateWay[0] = 192;
            GateWay[1] = 168;
            GateWay[2] = 1;
            GateWay[3] = 1;
            //端口
            Port = 49152;
            //MAC地址
            Mac[0] = 0x5E;
            Mac[1] = 0x45;
            Mac[2] = 0xA2;
            Mac[3] = 0x6C;
            Mac[4] = 0x30;
            Mac[5] = 0x1E;
        }

        /// <summary>
        /// 克隆TcpipParameters对象
        /// </summary>
        /// <returns>返回克隆的TcpipParameters对象</returns>
        public TcpipParameters Clone()
        {
            // The clone gets copies of the IP, Mask, GateWay and Mac arrays, so SetIP, SetMask,
            // SetGateWay or AddRange on either object leaves the other unchanged.
            return (TcpipParameters)((ICloneable)this).Clone();
        }

        Object ICloneable.Clone()
        {
            // Starts from the default constructor, whose default arrays are then replaced by the
            // copies below.
            TcpipParameters tcpipParameter = new TcpipParameters();
            tcpipParameter.IP = (byte[])this.IP.Clone();
            tcpipParameter.Mask = (byte[])this.Mask.Clone();
            tcpipParameter.GateWay = (byte[])this.GateWay.Clone();
            tcpipParameter.Port = this.Port;
            tcpipParameter.Mac = (byte[])this.Mac.Clone();
            return tcpipParameter;
        }
    }
}
