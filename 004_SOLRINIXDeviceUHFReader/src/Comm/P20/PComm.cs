/*
 * Drives a P20 UHF reader over the CommBase link in two ways. Synchronous methods build a frame
 * with PCommand and send it through Communication. A reply is accepted only if it has at least six
 * bytes, byte 3 equals the low byte of the command sent, and byte 5 holds the expected result.
 * They return 0 on success, 1 on a bad reply, or Communication's own nonzero code. Bytes arriving
 * through DataReceived also go to PDataManage, whose parsed tag frames come back through
 * CommandReceived and are raised as CardReceived. GetInfomation should run first, since it fills
 * the Address that every other command frame carries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SOLRINIX.Device;

using System.Diagnostics;

namespace SOLRINIX.Device.UHFReader.Comm.P20
{
    public class PComm : CommBase
    {
        /// <summary>
        /// Set true by GetInfomation on a 104-byte reply and false on any other length; no other
        /// command changes it.
        /// </summary>
        private bool _isConnectedReader = false;
        public bool IsConnectedReader
        {
            get { return _isConnectedReader; }
            set { _isConnectedReader = value; }
        }

        /// <summary>
        /// Read from ReadInformation on each access, so it follows GetInfomation and a successful
        /// SetAddress, and falls back to the DeviceParameters default when GetInfomation fails.
        /// </summary>
        public int Address
        {
            get { return ReadInformation.Address; } 
        }

        /// <summary>
        /// Public field shared by GetInfomation (which fills Version, Ver, Update and Address),
        /// SetAddress and the Address property.
        /// </summary>
        public DeviceParameters ReadInformation = new DeviceParameters();

        private PCommand pcCommand = new PCommand();
        // 读取数据包缓存
        private List<byte> _recvBuffer = new List<byte>();

        /// <summary>
        /// Keeps its own byte buffer across events; _recvBuffer only hands bytes over to it.
        /// </summary>
        private PDataManage _inputManage = new PDataManage();

        // 单卡数据 （最大尽读数、盘存次数“天线”、卡信“ID+块数据”）
        public delegate void CardReceivedEventHandler(int maxCount, int antenna, string strCard);
        public event CardReceivedEventHandler CardReceived;

        /// <summary>
        /// DelayTime is a CommBase setting; both handlers are wired here so link bytes reach
        /// PDataManage and its parsed frames reach CardReceived.
        /// </summary>
        public PComm()
        {
            DelayTime = 2000;
            DataReceived += new DataReceivedEventHandler(P20Comm_DataReceived);
            _inputManage.CommandReceived += new CommandReceivedEventHandler(_inputManage_CommandReceived);
        }
        void _inputManage_CommandReceived(object sender, CommandReceivedEventArgs e)
        {
            // Only 6B and 6C identify replies and 6C read replies are forwarded; PDataManage also
            // raises for GET_6B, SET_6B and SET_6C frames, and this switch drops them.
            switch (e.Command.CID)
            {
                case PConstClass.IDEN_6B:
                case PConstClass.IDEN_6C:
                case PConstClass.GET_6C:
                    DealSingleCard(e.Command);
                    break;
                default:
                    break;
            }
        }
        //处理数据到达时，从底层传上来的消息
        void P20Comm_DataReceived(object sender, DataReceivedEventArgs e)
        {
            // InputReceived moves every byte into PDataManage's buffer and swaps in an empty list
            // through ref, so _recvBuffer holds nothing between events; a partial frame waits
            // inside PDataManage.
            _recvBuffer.AddRange(e.Data);
            _inputManage.InputReceived(ref _recvBuffer);
        }

        // 主动读卡入口
        public void DealSingleCard(CommandParameters info)
        {
            // Any exception, including one thrown by a CardReceived handler, is swallowed so the
            // receive path keeps running.
            try
            {
                if (CardReceived != null)
                {
                    // Payload byte 0 is passed as the antenna and the rest as hex: DataLength 13
                    // gives DataBytes[0] as antenna and the 12 bytes at 1..12 as the string. Count
                    // is the 1 that PDataManage sets for these frames.
                    CardReceived(info.Count, info.DataBytes[0], ConvertData.ByteArrayToHexString(info.DataBytes, 1, info.DataLength - 1));
                }
            }
            catch { }
        }

        #region 读卡器配置相关
        public int GetInfomation()
        {
            // The info request goes to ADDR_INFO rather than Address, so it works before the
            // reader's address is known.
            byte[] sendData = pcCommand.GetInformation();
            byte[] rcvData = new byte[1];

            Communication(ref rcvData, sendData);

            // Only a reply of exactly 104 bytes is parsed; any other length counts as not
            // connected.
            if (rcvData.Length == 104)
            {
                // 读取设备信息分割存储
                string strInfo = Encoding.ASCII.GetString(rcvData, 0, rcvData.Length);
                int nIndex = strInfo.IndexOf("Ver");

                // Takes "Ver" plus the next three characters; removing "Ver" and dots leaves
                // digits, so "Ver1.2" yields Ver 12.
                ReadInformation.Version = strInfo.Substring(nIndex, 6);
                string strVer = ReadInformation.Version.Replace("Ver", "");
                strVer = strVer.Replace(".", "");

                ReadInformation.Ver = Convert.ToInt32(strVer);
                // The character six places after the start of "Ver" is read as a one-digit Update;
                // a space there gives Update 2.
                if (strInfo.Substring(nIndex + 6, 1) != " ")
                    ReadInformation.Update = Convert.ToInt32(strInfo.Substring(nIndex + 6, 1));
                else
                    ReadInformation.Update = 2;

                nIndex = strInfo.IndexOf("SerialNo");
                // The address is the five characters starting ten places after "SerialNo" (past
                // the eight-letter key and two more characters), parsed as decimal.
                ReadInformation.Address = Convert.ToInt32(strInfo.Substring(nIndex + 10, 5));

                IsConnectedReader = true;
                return 0;
            }
            else
            {
                ReadInformation = new DeviceParameters();
                IsConnectedReader = false;
                return 1;
            }
        }

        /// <summary>
        /// rcvData receives the reply; success needs byte 3 to be 0x82, the low byte of GET_PARA,
        /// and a nonzero byte 5.
        /// </summary>
        public int GetConfig(ref byte[] rcvData)
        {
            byte[] sendData = pcCommand.GetConfig(Address);

            int res = Communication(ref rcvData, sendData);
            if (res != 0)
                return res;

            if (rcvData.Length >= PConstClass.LEN_SIX && rcvData[5] > 0 && rcvData[3] == 0x82)
                return 0;
            else
                return 1;
        }

        /// <summary>
        /// sndData goes into the frame as is, with no length byte; success needs byte 5 exactly 1
        /// and byte 3 equal to 0x81, the low byte of SET_PARA.
        /// </summary>
        public int SetConfig(byte[] sndData)
        {
            byte[] sendData = pcCommand.SetConfig(Address, sndData);

            byte[] rcvData = new byte[0];
            int res = Communication(ref rcvData, sendData);
            if (res != 0)
                return res;

            if (rcvData.Length >= PConstClass.LEN_SIX && rcvData[5] == 1 && rcvData[3] == 0x81)
                return 0;
            else
                return 1;
        }
        #endregion

        #region 多标签
        /// <summary>
        /// 把二进制流中多个标签信息转换为需要的标签信息
        /// </summary>
        /// <param name="data">二进制流</param>
        public List<CardNOParameters> ByteToMultCardInfo(byte[] data)
        {
            List<CardNOParameters> cardInfos = new List<CardNOParameters>();
            int nCount = 0;
            // A reply shorter than 21 bytes, or one announcing zero tags, gives an empty list.
            if (data.Length >= 21)
            {
                // 提取标签数量
                nCount = data[5];
                // 每张标签数据长度
                int nLen = data[6];

                // 提取标签
                for (int nIndex = 0; nIndex < nCount; nIndex++)
                {
                    // A record that runs past the end of data throws and is skipped, and so does
                    // every later one, since it lies further on.
                    try
                    {
                        // Record i starts at 7 + i*nLen: an antenna byte, nLen-2 tag bytes, then
                        // an XOR of the record's first nLen-1 bytes. With nLen 14, record 1 has
                        // its antenna at 21, tag bytes at 22..33 and the checksum at 34. A record
                        // with a bad checksum is left out.
                        if (Checksum.XOR(data, nIndex * nLen + 7, nLen - 1) == data[nIndex * nLen + 7 + nLen - 1])
                        {
                            // Count is the number the reader announced, not the number of records
                            // that passed the checksum.
                            CardNOParameters cn = new CardNOParameters
                            {
                                Name = Type == CommType.Serial ? PortName : IP,
                                Address = Address,

                                Count = nCount,
                                Length = nLen - 2,
                                Antenna = data[nIndex * nLen + 7],
                                DataBytes = ConvertData.GetData(data, nIndex * nLen + 7 + 1, nLen - 2)
                            };
                            cardInfos.Add(cn);
                        }
                    }
                    catch
                    {
                        continue;
                    }
                }
            }
            return cardInfos;
        }
        #endregion

        /// <summary>
        /// Wraps a whole byte array as one card with antenna 1; the bytes are copied as given, so
        /// DataBytes and Length cover everything passed in.
        /// </summary>
        private CardNOParameters ByteToCardInfo(byte[] data)
        {
            CardNOParameters c = new CardNOParameters
            {
                Name = Type == CommType.Serial ? PortName : IP,
                Address = Address,
                Count = 1,
                Length = data.Length,
                Antenna = 1,
                DataBytes = ConvertData.GetData(data, 0, data.Length)
            };
            return c;
        }

        /// <summary>
        /// Byte 3 must be 0x01, the low byte shared by IDEN_6C and IDEN_6B, so this check alone
        /// does not tell the two replies apart.
        /// </summary>
        public int Identify6C(ref byte[] rcvData)
        {
            byte[] sendData = pcCommand.Identify6C(Address);

            int res = Communication(ref rcvData, sendData);
            if (res != 0)
                return res;

            if (rcvData.Length >= PConstClass.LEN_SIX && rcvData[5] > 0 && rcvData[3] == 0x01)
                return 0;
            else
                return 1;
        }

        public int Identify6C(ref CardNOParameters cardInfo)
        {
            byte[] cardByte = new byte[1];
            // The reply buffer goes whole to ByteToCardInfo; on failure cardInfo is left as the
            // caller passed it.
            int res = Identify6C(ref cardByte);
            if (res == 0)
                cardInfo = ByteToCardInfo(cardByte);
            return res;
        }

        /// <summary>
        /// Expects 0x11 in byte 3, the low byte of IDEN_6C_Mult.
        /// </summary>
        public int Identify6CMult(ref byte[] rcvData)
        {
            byte[] sendData = pcCommand.Identify6CMult(Address);

            int res = Communication(ref rcvData, sendData);
            if (res != 0)
                return res;

            if (rcvData.Length >= PConstClass.LEN_SIX && rcvData[5] > 0 && rcvData[3] == 0x11)
                return 0;
            else
                return 1;
        }

        public int Identify6CMult(ref List<CardNOParameters> cardInfo)
        {
            byte[] cardByte = new byte[1];
            // On failure cardInfo keeps the list the caller passed in.
            int res = Identify6CMult(ref cardByte);
            if (res == 0)
                cardInfo = ByteToMultCardInfo(cardByte);
            return res;
        }

        /// <summary>
        /// len is in bytes; PCommand turns it into a word count, rounded up, before sending.
        /// Success needs 0x02, the GET_6C low byte, and a nonzero byte 5.
        /// </summary>
        public int Read6C(ref byte[] rcvData, byte mem, byte state, byte len)
        {
            byte[] sendData = pcCommand.Read6C(Address, mem, state, len);

            int res = Communication(ref rcvData, sendData);
            if (res != 0)
                return res;

            if (rcvData.Length >= PConstClass.LEN_SIX && rcvData[5] > 0 && rcvData[3] == 0x02)
                return 0;
            else
                return 1;
        }

        /// <summary>
        /// sndData must hold at least len bytes, and an odd len is padded to whole words in the
        /// frame; the write counts as done only when byte 5 is exactly 1 and byte 3 is 0x03.
        /// </summary>
        public int Write6C(byte mem, byte state, byte len, byte[] sndData)
        {
            byte[] sendData = pcCommand.Write6C(Address, mem, state, len, sndData);

            byte[] rcvData = new byte[0];
            int res = Communication(ref rcvData, sendData);
            if (res != 0)
                return res;

            if (rcvData.Length >= PConstClass.LEN_SIX && rcvData[5] == 1 && rcvData[3] == 0x03)
                return 0;
            else
                return 1;
        }

        /// <summary>
        /// Uses the same 0x01 reply check as Identify6C.
        /// </summary>
        public int Identify6B(ref byte[] rcvData)
        {
            byte[] sendData = pcCommand.Identify6B(Address);

            int res = Communication(ref rcvData, sendData);
            if (res != 0)
                return res;

            if (rcvData.Length >= PConstClass.LEN_SIX && rcvData[5] > 0 && rcvData[3] == 0x01)
                return 0;
            else
                return 1;
        }

        public int Identify6B(ref CardNOParameters cardInfo)
        {
            byte[] cardByte = new byte[1];
            int res = Identify6B(ref cardByte);
            if (res == 0)
                cardInfo = ByteToCardInfo(cardByte);
            return res;
        }

        /// <summary>
        /// Unlike Read6C, no memory bank is given and len is sent unchanged as a byte count.
        /// </summary>
        public int Read6B(ref byte[] rcvData, byte state, byte len)
        {
            byte[] sendData = pcCommand.Read6B(Address, state, len);

            int res = Communication(ref rcvData, sendData);
            if (res != 0)
                return res;

            if (rcvData.Length >= PConstClass.LEN_SIX && rcvData[5] > 0 && rcvData[3] == 0x02)
                return 0;
            else
                return 1;
        }

        /// <summary>
        /// sndData must hold at least len bytes; 6B frames get no word padding.
        /// </summary>
        public int Write6B(byte state, byte len, byte[] sndData)
        {
            byte[] sendData = pcCommand.Write6B(Address, state, len, sndData);

            byte[] rcvData = new byte[0];
            int res = Communication(ref rcvData, sendData);
            if (res != 0)
                return res;

            if (rcvData.Length >= PConstClass.LEN_SIX && rcvData[5] == 1 && rcvData[3] == 0x03)
                return 0;
            else
                return 1;
        }

        /// <summary>
        /// 设置设备地址
        /// </summary>
        /// <param name="para"></param>
        /// <returns></returns>
        public int SetAddress(int para)
        {
            // The frame is addressed to the current Address and carries para as the new address.
            // On success Address follows it, since the reader then answers only the new one.
            byte[] sendData = pcCommand.SetAddress(Address, para);

            byte[] rcvData = new byte[0];
            int res = Communication(ref rcvData, sendData);
            if (res != 0)
                return res;

            // 0x8C is the low byte of SET_ADDR.
            if (rcvData.Length >= PConstClass.LEN_SIX && rcvData[5] == 1 && rcvData[3] == 0x8C)
            {
                ReadInformation.Address = para;
                return 0;
            }
            else
                return 1;
        }

        /// <summary>
        /// position and state go into the frame as one byte each; success needs byte 5 equal to 1
        /// and byte 3 equal to 0x87, the low byte of SET_GPO.
        /// </summary>
        public int SetRemote(byte position, byte state)
        {
            byte[] sendData = pcCommand.SetRemote(Address, position, state);

            byte[] rcvData = new byte[0];
            int res = Communication(ref rcvData, sendData);
            if (res != 0)
                return res;

            if (rcvData.Length >= PConstClass.LEN_SIX && rcvData[5] == 1 && rcvData[3] == 0x87)
                return 0;
            else
                return 1;
        }
    }
}
