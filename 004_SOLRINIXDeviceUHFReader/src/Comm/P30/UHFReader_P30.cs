/*
 * Drives a UHF RFID reader in two directions over a link supplied by CommBase. For outgoing
 * commands, each command method of PComm asks PCommand for a frame and sends it through
 * Communication. A frame is start byte 0x7c, address low and high bytes, command word, operation
 * code, payload length, payload, then an XOR checksum of all earlier bytes. CheckRecvData accepts
 * a reply only when byte 3 echoes the command word and byte 4 is zero. Bytes arriving through
 * DataReceived collect in a buffer that PDataManage turns into commands, and card data from them
 * is raised as CardReceived events. _Address is the shared state: it starts at 0xFFFF, and a
 * successful GetInfomation or SetAddress replaces it, so every later frame is addressed there.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;


namespace SOLRINIX.Device.UHFReader.Comm.P30
{
    #region 通讯模块
    /// <summary> 卡号信息接收处理事件.
    /// </summary>
    public class PComm : CommBase
    {
        #region 属性

        /// <summary> 接收数据完成事件.
        /// </summary>
        public event CardNOReceivedEventHandler CardReceived;

        /// <summary>
        /// Changed only by GetInfomation. That method clears it at the start and sets it true after
        /// the reader's information is parsed, so it stays false after a failed or throwing
        /// attempt.
        /// </summary>
        private bool _IsConnectedReader = false;
        /// <summary> 连接读卡器成功.
        /// </summary>
        public bool IsConnectedReader { get { return _IsConnectedReader; } }

        /// <summary>
        /// Written into bytes 1 and 2 of each addressed frame, low byte first. 0xFFFF goes out as
        /// 0xFF, 0xFF, the same bytes GetInformation sends as ADDR_PUB, and 0x1234 would go out as
        /// 0x34, 0x12.
        /// </summary>
        private int _Address = 0xFFFF;
        /// <summary> 读卡器的485地址.
        /// </summary>
        public int Address { get { return _Address; } set { _Address = value; } }

        /// <summary>
        /// Filled by a successful GetInfomation and replaced by a new empty instance when that call
        /// gets a failing status.
        /// </summary>
        public DeviceParameters ReadInformation = new DeviceParameters();

        /// <summary> 临时存储接收的数据.
        /// </summary>
        private List<byte> _recvBuffer = new List<byte>();

        /// <summary>
        /// Turns the bytes gathered in _recvBuffer into commands and reports them through its
        /// CommandReceived event, which the constructor routes to _inputManage_CommandReceived.
        /// </summary>
        private PDataManage _inputManage = new PDataManage();

        #endregion

        #region 执行过程

        /// <summary> P30_Comm构造函数.
        /// </summary>
        public PComm()
        {
            // 监听数据输入事件
            base.DataReceived += new DataReceivedEventHandler(P30Comm_DataReceived);

            // 监听数据初步解析完成后式事件
            _inputManage.CommandReceived += new CommandReceivedEventHandler(_inputManage_CommandReceived);
        }
        // 添加接收到的数据到输入管理器
        private void P30Comm_DataReceived(object sender, DataReceivedEventArgs e)
        {
            // The buffer is a field, so whatever InputReceived leaves in it is still there when
            // the next chunk is appended.
            _recvBuffer.AddRange(e.Data);
            // Passed by ref, so InputReceived can replace the list itself as well as change its
            // contents; the field then refers to whatever list it leaves.
            _inputManage.InputReceived(ref _recvBuffer);
        }

        void _inputManage_CommandReceived(object sender, CommandReceivedEventArgs e)
        {
            // Routes parsed commands by command word. Both single-identify kinds go to
            // DealSingleCard, multi-identify and appointed reads go to DealMultCard, and any other
            // command word is dropped without an event.
            switch (e.Command.CID1)
            {
                case PConstClass.EPC_IDEN:
                    DealSingleCard(e.Command);
                    break;
                case PConstClass.EPC_MULT:
                    DealMultCard(e.Command);
                    break;
                // Appointed-read data is parsed with the same per-record layout and checksum test
                // as a multi-card read.
                case PConstClass.EPC_APPOINT:
                    DealMultCard(e.Command);
                    break;
                case PConstClass.ISO6B_IDEN:
                    DealSingleCard(e.Command);
                    break;
            }
        }

        public void DealSingleCard(CommandParameters info)
        {
            // Builds one card from the command: byte 0 of DataBytes is the antenna, and the card
            // number is taken from byte 1 with info.Length as the count. Any exception is
            // swallowed, so a short DataBytes or a throwing CardReceived handler produces no
            // further event and no error for the caller.
            try
            {
                // Nothing is parsed when no handler is attached.
                if (CardReceived != null)
                {
                    // Name tells which link the card came from: the port name on a serial
                    // connection, otherwise the IP.
                    CardNOParameters ret = new CardNOParameters
                    {
                        Name = (Type == CommType.Serial) ? PortName : IP,
                        Address = info.Address,
                        Type = info.CID1,
                        Count = info.Count,
                        Length = info.Length,
                        Antenna = info.DataBytes[0],
                        DataBytes = ConvertData.GetData(info.DataBytes, 1, info.Length)
                    };

                    CardReceived(this, new CardNOReceivedEventArgs(ret));
                }
            }
            catch { }
        }

        public void DealMultCard(CommandParameters info)
        {
            // DataBytes holds info.Count records of info.Length bytes each: antenna byte, card
            // number of Length - 2 bytes, then a check byte that must equal the XOR of the
            // record's first Length - 1 bytes. With Length 14, record 1 spans bytes 14 to 27, with
            // the antenna at 14, the card number at 15 to 26 and the check byte at 27. A record
            // that fails the check is skipped silently.
            for (int i = 0; i < info.Count; ++i)
            {
                // The try is per record, so an exception in one record, from a short buffer or a
                // handler, skips only that record and the loop goes on with the next.
                try
                {
                    if (Checksum.XOR(info.DataBytes, i * info.Length, info.Length - 1) == info.DataBytes[i * info.Length + info.Length - 1])
                    {
                        if (CardReceived != null)
                        {
                            // Count is the number of records in the whole command, not a position,
                            // so every card raised from one command carries the same Count.
                            CardNOParameters ret = new CardNOParameters
                            {
                                Name = (Type == CommType.Serial) ? PortName : IP,
                                Address = info.Address,
                                Count = info.Count,
                                Length = info.Length - 2,
                                Antenna = info.DataBytes[i * info.Length],
                                DataBytes = ConvertData.GetData(info.DataBytes, i * info.Length + 1, info.Length - 2),
                            };

                            CardReceived(this, new CardNOReceivedEventArgs(ret));
                        }
                    }
                }
                catch { }
            }
        }
        #endregion

        #region 公开基础类命令函数

        /// <summary> 检查接收数据是否异常.
        /// 如果异常将返回异常代码,否则为0.
        /// </summary>
        private int CheckRecvData(int fCount, byte[] rcvData, int cid, int isSet)
        {
            // A nonzero status from Communication is returned unchanged, so transport errors win
            // and the reply bytes are not read at all.
            if (fCount != 0) return fCount; 
            // A reply passes only if it has at least the six header bytes, byte 3 echoes the
            // command word sent, and byte 4 is zero. For example, a reply with 0x81 at index 3 and
            // 0 at index 4 passes for cid PARA.
            if (rcvData.Length >= PConstClass.LEN_SIX && rcvData[4] == 0 && rcvData[3] == cid) return 0;
            // Callers pass COMM_SET for set commands and COMM_GET for get commands.
            if (isSet == PConstClass.COMM_SET) return (int)CommRtn.ERROR_SET;
            else return (int)CommRtn.ERROR_GET;
        }

        /// <summary> 获取读卡器信息.
        /// </summary>
        public int GetInfomation()
        {
            // Cleared first so the flag is false during the exchange and stays false if the
            // parsing below throws.
            _IsConnectedReader = false;
            // The information request goes out with the broadcast address bytes, not _Address,
            // because the address is one of the values this call reads back.
            byte[] sndData = PCommand.GetInformation();
            // A placeholder, passed by ref so Communication can hand back the reply array in its
            // place.
            byte[] rcvData = new byte[1];
            int status = base.Communication(ref rcvData, sndData);
            status = CheckRecvData(status, rcvData, PConstClass.INFO, PConstClass.COMM_GET);
            if (status == 0)
            {
                // Keeps only the payload: offset 6, with the length taken from byte 5 of the reply
                // header.
                rcvData = ConvertData.GetData(rcvData, 6, rcvData[5]);
                // The payload is read as ASCII text at fixed character positions. A shorter string
                // makes Substring throw, and the exception leaves this method with
                // _IsConnectedReader still false.
                string str = Encoding.ASCII.GetString(rcvData, 0, rcvData.Length);
                ReadInformation.Type = str.Substring(18, 1);
                ReadInformation.Version = str.Substring(19, 5);
                // The version loses its 'V' and dots before parsing, so 'V1.23' becomes '123' and
                // Ver becomes 123; any other non-digit makes Convert.ToInt32 throw.
                string ver = ReadInformation.Version.Replace("V", "");
                ver = ver.Replace(".", "");
                ReadInformation.Ver = Convert.ToInt32(ver);
                // The address is read as five decimal digits at characters 29 to 33, so '00001'
                // gives 1.
                ReadInformation.Address = Convert.ToInt32(str.Substring(29, 5));
                _IsConnectedReader = true;
                // From here on, every addressed command frame goes to the reported address instead
                // of 0xFFFF.
                _Address = ReadInformation.Address;
            }
            else
            {
                // A failure discards any earlier information, so values from a previous reader are
                // not kept.
                ReadInformation = new DeviceParameters();
                _IsConnectedReader = false;
            }
            return status;
        }

        /// <summary> 读取参数.
        /// </summary>
        public int GetConfig(ref byte[] paraInfo)
        {
            // Reads the parameter block: a request with an empty payload, a reply checked against
            // PARA, then the payload copied out. On failure paraInfo is left as the caller passed
            // it.
            byte[] sndData = PCommand.GetConfig(_Address);
            byte[] rcvData = new byte[1];
            int status = base.Communication(ref rcvData, sndData);
            status = CheckRecvData(status, rcvData, PConstClass.PARA, PConstClass.COMM_GET);
            if (status == 0) paraInfo = ConvertData.GetData(rcvData, 6, rcvData[5]);
            return status;
        }
        
        /// <summary> 读取参数.
        /// </summary>
        public int GetConfig(ref BasicParameters paraInfo)
        {
            // A placeholder that the byte overload replaces with the payload on success.
            byte[] datas = new byte[1];
            int status = GetConfig(ref datas);
            // The payload goes into the caller's existing object through AddRange. The object is
            // never created here, so it must not be null, and nothing is added on failure.
            if (status == 0) paraInfo.AddRange(datas);
            return status;
        }

        /// <summary> 设置参数.
        /// </summary>
        public int SetConfig(byte[] paraInfo)
        {
            // Sends the given bytes as the payload of a PARA set frame. Their count is written as
            // one byte, so only the low eight bits of the length reach the header.
            byte[] sndData = PCommand.SetConfig(_Address, paraInfo);
            // An empty placeholder: a set reply is only checked, never copied out.
            byte[] rcvData = new byte[] { };
            int status = base.Communication(ref rcvData, sndData);
            status = CheckRecvData(status, rcvData, PConstClass.PARA, PConstClass.COMM_SET);
            return status;
        }

        /// <summary> 设置参数.
        /// </summary>
        public int SetConfig(BasicParameters paraInfo)
        {
            // The object is serialised with ToArray and sent through the byte overload.
            return SetConfig(paraInfo.ToArray());
        }

        /// <summary> 读取TCP/IP参数.
        /// </summary>
        public int GetTcpip(ref byte[] paraInfo)
        {
            // TCP/IP parameters are requested with the SENIOR_GET operation code. COMM_GET below
            // only chooses ERROR_GET as the code returned for a bad reply.
            byte[] sndData = PCommand.GetTcpip(_Address);
            byte[] rcvData = new byte[1];
            int status = base.Communication(ref rcvData, sndData);
            status = CheckRecvData(status, rcvData, PConstClass.TCPIP, PConstClass.COMM_GET);
            if (status == 0) paraInfo = ConvertData.GetData(rcvData, 6, rcvData[5]);
            return status;
        }

        /// <summary> 读取参数.
        /// </summary>
        public int GetTcpip(ref TcpipParameters paraInfo)
        {
            byte[] datas = new byte[1];
            int status = GetTcpip(ref datas);
            // As with GetConfig, the payload is added to the caller's object, which must already
            // exist.
            if (status == 0) paraInfo.AddRange(datas);
            return status;
        }

        /// <summary> 设置TCP/IP参数.
        /// </summary>
        public int SetTcpip(byte[] paraInfo)
        {
            // Framed with SENIOR_SET; COMM_SET below only chooses ERROR_SET as the code returned
            // for a bad reply.
            byte[] sndData = PCommand.SetTcpip(_Address, paraInfo);
            byte[] rcvData = new byte[] { };
            int status = base.Communication(ref rcvData, sndData);
            status = CheckRecvData(status, rcvData, PConstClass.TCPIP, PConstClass.COMM_SET);
            return status;
        }

        /// <summary> 设置参数.
        /// </summary>
        public int SetTcpip(TcpipParameters paraInfo)
        {
            return SetTcpip(paraInfo.ToArray());
        }

        /// <summary> 读取CANBUS参数.
        /// </summary>
        public int GetCanbus(ref byte[] paraInfo)
        {
            // The same exchange as GetTcpip, using the CANBUS command word.
            byte[] sndData = PCommand.GetCanbus(_Address);
            byte[] rcvData = new byte[1];
            int status = base.Communication(ref rcvData, sndData);
            status = CheckRecvData(status, rcvData, PConstClass.CANBUS, PConstClass.COMM_GET);
            if (status == 0) paraInfo = ConvertData.GetData(rcvData, 6, rcvData[5]);
            return status;
        }

        /// <summary> 读取CANBUS参数.
        /// </summary>
        public int GetCanbus(ref CanbusParameters paraInfo)
        {
            byte[] datas = new byte[1];
            int status = GetCanbus(ref datas);
            if (status == 0) paraInfo.AddRange(datas);
            return status;
        }

        /// <summary> 设置CANBUS参数.
        /// </summary>
        public int SetCanbus(byte[] paraInfo)
        {
            // The payload length is a single byte, as in SetConfig.
            byte[] sndData = PCommand.SetCanbus(_Address, paraInfo);
            byte[] rcvData = new byte[] { };
            int status = base.Communication(ref rcvData, sndData);
            status = CheckRecvData(status, rcvData, PConstClass.CANBUS, PConstClass.COMM_SET);
            return status;
        }

        /// <summary> 设置CANBUS参数.
        /// </summary>
        public int SetCanbus(CanbusParameters paraInfo)
        {
            return SetCanbus(paraInfo.ToArray());
        }

        /// <summary> 读取韦根参数.
        /// </summary>
        public int GetSyris(ref byte[] paraInfo)
        {
            // Settings under the SYRIS command word use the SENIOR operation codes. There is no
            // object overload, so callers work with the raw payload bytes.
            byte[] sndData = PCommand.GetSyris(_Address);
            byte[] rcvData = new byte[1];
            int status = base.Communication(ref rcvData, sndData);
            status = CheckRecvData(status, rcvData, PConstClass.SYRIS, PConstClass.COMM_GET);
            if (status == 0) paraInfo = ConvertData.GetData(rcvData, 6, rcvData[5]);
            return status;
        }

        /// <summary> 设置韦根参数.
        /// </summary>
        public int SetSyris(byte[] paraInfo)
        {
            byte[] sndData = PCommand.SetSyris(_Address, paraInfo);
            byte[] rcvData = new byte[] { };
            int status = base.Communication(ref rcvData, sndData);
            status = CheckRecvData(status, rcvData, PConstClass.SYRIS, PConstClass.COMM_SET);
            return status;
        }

        #region 工具函数 下输出卡
        /// <summary> 将数组转为卡信息对象列表.
        /// </summary>
        public List<CardNOParameters> ByteToMultCardInfo(byte[] data)
        {
            // Expects the array built by GetEPCMultCard: byte 0 is the card count, byte 1 the
            // record length, and the records follow from byte 2. Each record is an antenna byte, a
            // card number of len - 2 bytes and an XOR check byte over the record's first len - 1
            // bytes. Records that fail the check or run past the array are dropped. For count 2
            // and len 14, record 1 starts at byte 16 and its check byte is at 29.
            List<CardNOParameters> cardInfo = new List<CardNOParameters> { };
            int count = 0;
            // Arrays under 16 bytes (6 + 2 + 8) give an empty list without the header being read.
            if (data.Length >= 6 + 2 + 8)
            {
                count = data[0];
                int len = data[1];
                for (int i = 0; i < count; ++i)
                {
                    try
                    {
                        if (Checksum.XOR(data, i * len + 2, len - 1) == data[i * len + 2 + len - 1])
                        {
                            // Unlike DealMultCard, the address stamped on each card is this
                            // object's _Address, because the array carries no address of its own.
                            CardNOParameters ret = new CardNOParameters
                            {
                                Name = (Type == CommType.Serial) ? PortName : IP,
                                Address = _Address,
                                Count = count,
                                Length = len - 2,
                                Antenna = data[i * len + 2],
                                DataBytes = ConvertData.GetData(data, i * len + 2 + 1, len - 2),
                            };
                            cardInfo.Add(ret);
                        }
                    }
                    catch { }
                }
            }

            return cardInfo;
        }

        /// <summary> 将数组转为卡信息对象.
        /// </summary>
        public CardNOParameters ByteToCardInfo(byte[] data)
        {
            // Treats byte 0 as the antenna and every later byte as the card number, so Length is
            // one less than the array length. An empty array throws on data[0].
            CardNOParameters ret = new CardNOParameters
            {
                Name = (Type == CommType.Serial) ? PortName : IP,
                Address = _Address,
                Count = 1,
                Length = data.Length - 1,
                Antenna = data[0],
                DataBytes = ConvertData.GetData(data, 1, data.Length - 1)
            };

            return ret;
        }
        #endregion

        /// <summary> 识别单张EPC卡.
        /// </summary>
        public int GetEPCSingleCard(ref byte[] cardInfo)
        {
            // One single-tag identify exchange. On success cardInfo holds the reply payload,
            // antenna byte first, which the object overload hands to ByteToCardInfo.
            byte[] sndData = PCommand.Identify6C(_Address);
            byte[] rcvData = new byte[1];
            int status = base.Communication(ref rcvData, sndData);
            status = CheckRecvData(status, rcvData, PConstClass.EPC_IDEN, PConstClass.COMM_GET);
            if (status == 0) cardInfo = ConvertData.GetData(rcvData, 6, rcvData[5]);
            return status;
        }

        /// <summary> 识别单张EPC卡.
        /// </summary>
        public int GetEPCSingleCard(ref CardNOParameters cardInfo)
        {
            // On failure cardInfo keeps whatever the caller passed in.
            byte[] datas = new byte[1];
            int status = GetEPCSingleCard(ref datas);
            if (status == 0) cardInfo = ByteToCardInfo(datas);
            return status;
        }

        /// <summary> 读取指定卡.
        /// </summary>
        public int GetEPCCard(ref byte[] rcvData, byte mem, byte state, byte len)
        {
            // len is a byte count; Read6C turns it into a 16-bit word count, rounding up, before
            // it is written to the frame.
            byte[] sndData = PCommand.Read6C(_Address, mem, state, len);
            // Kept apart from the caller's rcvData, which is assigned only when the status is 0.
            byte[] rData = new byte[1];
            int status = base.Communication(ref rData, sndData);
            status = CheckRecvData(status, rData, PConstClass.EPC_RW, PConstClass.COMM_GET);
            if (status == 0) rcvData = ConvertData.GetData(rData, 6, rData[5]);
            return status;
        }

        /// <summary> 写指定卡.
        /// </summary>
        public int SetEPCCard(byte mem, byte state, byte len, byte[] sndData)
        {
            // sndData should hold exactly len bytes, because Write6C writes the header length from
            // len and only pads an odd count with one zero byte.
            byte[] sData = PCommand.Write6C(_Address, mem, state, len, sndData);
            byte[] rData = new byte[] { };
            int status = base.Communication(ref rData, sData);
            status = CheckRecvData(status, rData, PConstClass.EPC_RW, PConstClass.COMM_SET);
            return status;
        }

        /// <summary> 识别多张EPC卡.
        /// </summary>
        public int GetEPCMultCard(ref byte[] cardInfo)
        {
            // The multi-identify reply is checked like the others, but its payload is cut
            // differently. It starts at byte 5 and runs for byte 5 times byte 6 plus 2 bytes, so
            // the count and record-length bytes stay in front for ByteToMultCardInfo.
            byte[] sndData = PCommand.Identify6CMult(_Address);
            byte[] rData = new byte[1];
            int status = base.Communication(ref rData, sndData);
            status = CheckRecvData(status, rData, PConstClass.EPC_MULT, PConstClass.COMM_GET);
            // For example, bytes 5 and 6 holding 3 and 14 give 3 * 14 + 2 = 44 bytes starting at
            // index 5.
            if (status == 0) cardInfo = ConvertData.GetData(rData, 5, rData[5] * rData[6] + 2);
            return status;
        }

        /// <summary> 识别多张EPC卡.
        /// </summary>
        public int GetEPCMultCard(ref List<CardNOParameters> cardInfo)
        {
            // On failure the caller's list is left untouched rather than cleared.
            byte[] datas = new byte[1];
            int status = GetEPCMultCard(ref datas);
            if (status == 0) cardInfo = ByteToMultCardInfo(datas);
            return status;
        }

        /// <summary> 读指定EPC卡的指定内容.
        /// </summary>
        public int GetEPCAppointCard(ref byte[] rcvData,
            byte mem, byte state, byte len, byte appointLen, byte[] appointData)
        {
            // appointLen and appointData are sent ahead of mem, state and the word count.
            // Read6CAppoint always writes exactly appointLen selector bytes and zero-fills any
            // that appointData lacks.
            byte[] sndData = PCommand.Read6CAppoint(_Address, mem, state, len, appointLen, appointData);
            byte[] rData = new byte[1];
            int status = base.Communication(ref rData, sndData);
            status = CheckRecvData(status, rData, PConstClass.EPC_APPOINT, PConstClass.COMM_GET);
            if (status == 0) rcvData = ConvertData.GetData(rData, 6, rData[5]);
            return status;
        }

        /// <summary> 写指定EPC卡的指定内容.
        /// </summary>
        public int SetEPCAppointCard(byte mem, byte state, byte len, byte[] sndData,
            byte appointLen, byte[] appointData)
        {
            // Combines the selector handling of the appointed read with the padded data of
            // Write6C; the reply is checked against EPC_APPOINT.
            byte[] sData = PCommand.Write6CAppoint(_Address, mem, state, len, sndData, appointLen, appointData);
            byte[] rData = new byte[] { };
            int status = base.Communication(ref rData, sData);
            status = CheckRecvData(status, rData, PConstClass.EPC_APPOINT, PConstClass.COMM_SET);
            return status;
        }

        /// <summary> 识别单张ISO6B卡.
        /// </summary>
        public int GetISO6BSingleCard(ref byte[] rcvData)
        {
            // The same shape as GetEPCSingleCard, using the ISO6B_IDEN command word.
            byte[] sndData = PCommand.Identify6B(_Address);
            byte[] rData = new byte[1];
            int status = base.Communication(ref rData, sndData);
            status = CheckRecvData(status, rData, PConstClass.ISO6B_IDEN, PConstClass.COMM_GET);
            if (status == 0) rcvData = ConvertData.GetData(rData, 6, rData[5]);
            return status;
        }

        /// <summary> 识别单张ISO6B卡.
        /// </summary>
        public int GetISO6BSingleCard(ref CardNOParameters cardInfo)
        {
            byte[] datas = new byte[1];
            int status = GetISO6BSingleCard(ref datas);
            if (status == 0) cardInfo = ByteToCardInfo(datas);
            return status;
        }

        /// <summary> 读取指定卡.
        /// </summary>
        public int GetISO6BCard(ref byte[] rcvData, byte state, byte len)
        {
            // Unlike the EPC reads, len goes out unchanged as a byte count.
            byte[] sndData = PCommand.Read6B(_Address, state, len);
            byte[] rData = new byte[1];
            int status = base.Communication(ref rData, sndData);
            status = CheckRecvData(status, rData, PConstClass.ISO6B_RW, PConstClass.COMM_GET);
            if (status == 0) rcvData = ConvertData.GetData(rData, 6, rData[5]);
            return status;
        }

        /// <summary> 写指定卡.
        /// </summary>
        public int SetISO6BCard(byte state, byte len, byte[] sndData)
        {
            // The header length is 2 + len and sndData is appended as is, with no padding, so the
            // array must hold len bytes for the length to match.
            byte[] sData = PCommand.Write6B(_Address, state, len, sndData);
            byte[] rData = new byte[] { };
            int status = base.Communication(ref rData, sData);
            status = CheckRecvData(status, rData, PConstClass.ISO6B_RW, PConstClass.COMM_SET);
            return status;
        }

        /// <summary> 设置数据传输加密功能.
        /// </summary>
        public int SetSecret()
        {
            // A set command with no payload; only the reply status is checked.
            byte[] sndData = PCommand.SetSecret(_Address);
            byte[] rcvData = new byte[] { };
            int status = base.Communication(ref rcvData, sndData);
            status = CheckRecvData(status, rcvData, PConstClass.SECRET, PConstClass.COMM_SET);
            return status;
        }

        /// <summary> 恢复出厂设置.
        /// </summary>
        public int SetReset()
        {
            // Sent to the current _Address; nothing here changes _Address or ReadInformation
            // afterwards.
            byte[] sndData = PCommand.SetReset(_Address);
            byte[] rcvData = new byte[] { };
            int status = base.Communication(ref rcvData, sndData);
            status = CheckRecvData(status, rcvData, PConstClass.SOFTRESET, PConstClass.COMM_SET);
            return status;
        }

        /// <summary> 设置韦根初始化参数（功能保留,暂时无用）.
        /// </summary>
        public int InitSyris(byte[] para)
        {
            // The payload length is written as one byte from para.Length, as in SetConfig.
            byte[] sndData = PCommand.InitSyris(_Address, para);
            byte[] rcvData = new byte[] { };
            int status = base.Communication(ref rcvData, sndData);
            status = CheckRecvData(status, rcvData, PConstClass.INITSYRIS, PConstClass.COMM_SET);
            return status;
        }

        /// <summary> 设置读卡器485地址,分组地址（功能保留，暂时无用）.
        /// </summary>
        public int SetAddress(int para)
        {
            // Once the reader takes the new address it answers only that one, so later commands
            // are sent to it.
            byte[] sndData = PCommand.SetAddress(_Address, para);
            byte[] rcvData = new byte[] { };
            int status = base.Communication(ref rcvData, sndData);
            // The reply must echo INFO, the command word the address change is framed with.
            status = CheckRecvData(status, rcvData, PConstClass.INFO, PConstClass.COMM_SET);
            // If the change fails, the old address is kept, so later frames are still addressed to
            // the reader's previous address.
            if (status == 0) _Address = para;
            return status;
        }

        /// <summary> 设置远程开关状态.
        /// </summary>
        public int SetRemote(byte position, byte state)
        {
            // position and state make up the whole two-byte payload, framed with SENIOR_SET.
            byte[] sndData = PCommand.SetRemote(_Address, position, state);
            byte[] rcvData = new byte[] { };
            int status = base.Communication(ref rcvData, sndData);
            status = CheckRecvData(status, rcvData, PConstClass.REMOTE, PConstClass.COMM_SET);
            return status;
        }

        /// <summary> 读取下出卡参数.
        /// </summary>
        public int GetOutCard(ref byte[] paraInfo)
        {
            // A request with an empty payload; the reply payload is copied out only on success.
            byte[] sndData = PCommand.GetOutCard(_Address);
            byte[] rcvData = new byte[1];
            int status = base.Communication(ref rcvData, sndData);
            status = CheckRecvData(status, rcvData, PConstClass.OUTCARD, PConstClass.COMM_GET);
            if (status == 0) paraInfo = ConvertData.GetData(rcvData, 6, rcvData[5]);
            return status;
        }

        /// <summary> 设置下出卡参数.
        /// </summary>
        public int SetOutCard(byte mode, byte size, byte rtn)
        {
            // mode, size and rtn form a fixed three-byte payload.
            byte[] sndData = PCommand.SetOutCard(_Address, mode, size, rtn);
            byte[] rcvData = new byte[] { };
            int status = base.Communication(ref rcvData, sndData);
            status = CheckRecvData(status, rcvData, PConstClass.OUTCARD, PConstClass.COMM_SET);
            return status;
        } 
        #endregion
    }
    #endregion

    #region 转换指令
    /// <summary> P30常量类.
    /// </summary>
    public class PConstClass
    {
        /// <summary> 读卡器的广播地址.
        /// </summary>
        public const byte ADDR_PUB = 0xff;                  // 地址

        /// <summary> 命令固定长度为6个字节.
        /// </summary>
        public const int LEN_SIX = 6;
        /// <summary> 命令固定长度为7个字节.
        /// </summary>
        public const int LEN_SEVEN = 7;

        /// <summary> 发送的命令帧头.
        /// </summary>
        public const int SOI_SEND = 0x7c;   // 设备要判断的命令帧头
        /// <summary> 接收的应答帧头.
        /// </summary>
        public const int SOI_RECIVE = 0xcc; // 设备接收的命令帧头

        #region ISO-6B标签的工作模式
        /// <summary> ISO-6B标签操作：识别tag.
        /// </summary>
        public const byte ISO6B_IDEN = 0x01;            // 识别

        /// <summary> ISO-6B标签操作：读写（初始化ISO6B后）.
        /// </summary>
        public const int ISO6B_RW = 0x02;               // 读写(初始化ISO6B后)

        /// <summary> ISO-6B标签操作：锁定tag.
        /// </summary>
        public const int ISO6B_LOCK = 0x04;             // ISO6B锁定
        /// <summary> ISO-6B标签操作：解锁tag（不能解锁授权功能）.
        /// </summary>
        public const int ISO6B_UNLOCK = 0x05;           //  ISO6B解锁
        /// <summary> ISO-6B标签操作：杀死tag，同时摧毁标签.
        /// </summary>
        public const int ISO6B_KILL = 0x06;             // ISO6BKill（摧毁标签）
        #endregion

        #region EPC-C1G2标签的工作模式
        /// <summary> EPC-C1G2标签操作：identity单张识别.
        /// </summary>
        public const byte EPC_IDEN = 0x10;              // identity单张识别
        /// <summary> EPC-C1G2标签操作：multiple多张识别tag.
        /// </summary>
        public const byte EPC_MULT = 0x11;              // multiple多张识别tag

        /// <summary> EPC-C1G2标签操作：读写.
        /// </summary>
        public const int EPC_RW = 0x12;                 // 读写

        //EPC标签锁定命令词
        /// <summary> EPC-C1G2标签操作：锁定.
        /// </summary>
        public const int EPC_LOCK = 0x14;               // EPC锁定
        /// <summary> EPC-C1G2标签操作：解锁.
        /// </summary>
        public const int EPC_UNLOCK = 0x15;             // EPC普通解锁
        /// <summary> EPC-C1G2标签操作：销毁.
        /// </summary>
        public const int EPC_KILL = 0x16;               // EPC普通销毁密码

        /// <summary> EPC-C1G2标签操作：EPC定向识别.
        /// </summary>
        public const int EPC_APPOINT = 0x22;            // EPC定向识别
        #endregion

        //设备
        /// <summary> 读卡器参数配置.
        /// </summary>
        public const byte PARA = 0x81;  //读卡器参数的配置命令词

        /// <summary> 读卡器canbus配置.
        /// </summary>
        public const byte CANBUS = 0xB8;  //CANBUS的配置命令词

        /// <summary> 读卡器tcp/ip配置.
        /// </summary>
        public const byte TCPIP = 0xB9;  //TCPIP的配置命令词

        /// <summary> 读卡器韦根配置.
        /// </summary>
        public const byte SYRIS = 0xBA;  //韦根的配置命令词

        /// <summary> 读卡器远程操作.
        /// </summary>
        public const byte REMOTE = 0xBB;  //远程操作命令词

        /// <summary> 读卡器信息命令词.
        /// </summary>
        public const byte INFO = 0x82;  //读卡器信息命令词

        /// <summary> 读卡器数据加密.
        /// </summary>
        public const byte SECRET = 0x30;  //数据发送加密命令词

        /// <summary> 读卡器下出卡.
        /// </summary>
        public const byte OUTCARD = 0x31;  //出卡命令词

        /// <summary> 初始化韦根参数.
        /// </summary>
        public const byte INITSYRIS = 0x8D;  //初始化韦根的命令词

        /// <summary> 系统复位.
        /// </summary>
        public const byte SOFTRESET = 0x8F;  //系统软复位命令词

        //状态
        /// <summary> 读卡器参数读.
        /// </summary>
        public const byte COMM_GET = 0x32;  //读取命令的状态码

        /// <summary> 读卡器参数设置.
        /// </summary>
        public const byte COMM_SET = 0x31;  //设置参数的状态码

        //操作码
        /// <summary> 读高级参数.
        /// </summary>
        public const byte SENIOR_GET = 0x22;  //读高级参数的命令码

        /// <summary> 设置高级参数.
        /// </summary>
        public const byte SENIOR_SET = 0x21;  //设置高级参数的命令码
    }
    #endregion

    #region PCommand
    /// <summary> 数据封装.
    /// P30命令转换类.
    /// </summary>
    public class PCommand : PConstClass
    {
        /// <summary> 求异或校验.
        /// </summary>
        /// <param name="buff"></param>
        /// <param name="start"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        static byte XorCheckSum(byte[] buff, int start, int len)
        {
            // The checksum is narrowed to a byte so it fits the single trailing byte of a frame.
            return (byte)Checksum.XOR(buff, start, len);
        }

        /// <summary> 求异或校验.
        /// </summary>
        /// <param name="buff"></param>
        /// <param name="start"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        static byte XorCheckSum(List<byte> buff, int start, int len)
        {
            // The list overload used by every frame builder below. Each passes start 0 and the
            // current count, so the checksum covers all bytes before it, start byte included.
            return (byte)Checksum.XOR(buff, start, len);
        }

        #region 公开基础类命令函数
        /// <summary> 读卡器信息.
        /// </summary>
        public static byte[] GetInformation()
        {
            // A fixed seven-byte frame: start byte, 0xFF 0xFF in the address slots whatever the
            // reader's address, INFO, COMM_GET, a zero payload length and the checksum.
            List<byte> sndData = new List<byte>();
            sndData.Add(SOI_SEND);
            sndData.Add(ADDR_PUB);
            sndData.Add(ADDR_PUB);
            sndData.Add(INFO);
            sndData.Add(COMM_GET);
            sndData.Add(0x00);
            sndData.Add(XorCheckSum(sndData, 0, sndData.Count));
            return sndData.ToArray();
        }

        /// <summary> 读取参数.
        /// </summary>
        public static byte[] GetConfig(int address)
        {
            List<byte> sndData = new List<byte>();
            sndData.Add(SOI_SEND);
            // Address low byte, then high byte: 0xFFFF gives 0xFF, 0xFF and 0x0102 gives 0x02,
            // 0x01. Every addressed builder below uses the same split.
            sndData.Add((byte)(address % 0x100));
            sndData.Add((byte)(address / 0x100));
            sndData.Add(PARA);
            sndData.Add(COMM_GET);
            // A zero payload length, so the checksum follows straight after.
            sndData.Add(0x00);
            sndData.Add(XorCheckSum(sndData, 0, sndData.Count));
            return sndData.ToArray();
        }
        
        /// <summary> 设置参数.
        /// </summary>
        public static byte[] SetConfig(int address, byte[] para)
        {
            List<byte> sndData = new List<byte>();
            sndData.Add(SOI_SEND);
            sndData.Add((byte)(address % 0x100));
            sndData.Add((byte)(address / 0x100));
            sndData.Add(PARA);
            sndData.Add(COMM_SET);
            // The payload length takes one byte. A longer array keeps only the low eight bits in
            // this field, while all of its bytes are still appended.
            sndData.Add((byte)para.Length);
            sndData.AddRange(para);
            sndData.Add(XorCheckSum(sndData, 0, sndData.Count));
            return sndData.ToArray();
        }

        /// <summary> 读取TCP/IP参数.
        /// </summary>
        public static byte[] GetTcpip(int address)
        {
            // The same layout as GetConfig, but with the TCPIP command word and SENIOR_GET as the
            // operation code.
            List<byte> sndData = new List<byte>();
            sndData.Add(SOI_SEND);
            sndData.Add((byte)(address % 0x100));
            sndData.Add((byte)(address / 0x100));
            sndData.Add(TCPIP);
            sndData.Add(SENIOR_GET);
            sndData.Add(0x00);
            sndData.Add(XorCheckSum(sndData, 0, sndData.Count));
            return sndData.ToArray();
        }

        /// <summary> 设置TCP/IP参数.
        /// </summary>
        public static byte[] SetTcpip(int address, byte[] para)
        {
            // The same as SetConfig apart from TCPIP and SENIOR_SET.
            List<byte> sndData = new List<byte>();
            sndData.Add(SOI_SEND);
            sndData.Add((byte)(address % 0x100));
            sndData.Add((byte)(address / 0x100));
            sndData.Add(TCPIP);
            sndData.Add(SENIOR_SET);
            sndData.Add((byte)para.Length);
            sndData.AddRange(para);
            sndData.Add(XorCheckSum(sndData, 0, sndData.Count));
            return sndData.ToArray();
        }

        /// <summary> 读取CAN-BUS参数.
        /// </summary>
        public static byte[] GetCanbus(int address)
        {
            // The CANBUS counterpart of GetTcpip.
            List<byte> sndData = new List<byte>();
            sndData.Add(SOI_SEND);
            sndData.Add((byte)(address % 0x100));
            sndData.Add((byte)(address / 0x100));
            sndData.Add(CANBUS);
            sndData.Add(SENIOR_GET);
            sndData.Add(0x00);
            sndData.Add(XorCheckSum(sndData, 0, sndData.Count));
            return sndData.ToArray();
        }

        /// <summary> 设置CAN-BUS参数.
        /// </summary>
        public static byte[] SetCanbus(int address, byte[] para)
        {
            List<byte> sndData = new List<byte>();
            sndData.Add(SOI_SEND);
            sndData.Add((byte)(address % 0x100));
            sndData.Add((byte)(address / 0x100));
            sndData.Add(CANBUS);
            sndData.Add(SENIOR_SET);
            sndData.Add((byte)para.Length);
            sndData.AddRange(para);
            sndData.Add(XorCheckSum(sndData, 0, sndData.Count));
            return sndData.ToArray();
        }

        /// <summary> 读取韦根参数.
        /// </summary>
        public static byte[] GetSyris(int address)
        {
            // The SYRIS counterpart of GetTcpip.
            List<byte> sndData = new List<byte>();
            sndData.Add(SOI_SEND);
            sndData.Add((byte)(address % 0x100));
            sndData.Add((byte)(address / 0x100));
            sndData.Add(SYRIS);
            sndData.Add(SENIOR_GET);
            sndData.Add(0x00);
            sndData.Add(XorCheckSum(sndData, 0, sndData.Count));
            return sndData.ToArray();
        }

        /// <summary> 设置韦根参数.
        /// </summary>
        public static byte[] SetSyris(int address, byte[] para)
        {
            List<byte> sndData = new List<byte>();
            sndData.Add(SOI_SEND);
            sndData.Add((byte)(address % 0x100));
            sndData.Add((byte)(address / 0x100));
            sndData.Add(SYRIS);
            sndData.Add(SENIOR_SET);
            sndData.Add((byte)para.Length);
            sndData.AddRange(para);
            sndData.Add(XorCheckSum(sndData, 0, sndData.Count));
            return sndData.ToArray();
        }

        /// <summary> EPC卡单张识别.
        /// </summary>
        public static byte[] Identify6C(int address)
        {
            // An identify request with no payload, using EPC_IDEN and COMM_GET.
            List<byte> sndData = new List<byte>();
            sndData.Add(SOI_SEND);
            sndData.Add((byte)(address % 0x100));
            sndData.Add((byte)(address / 0x100));
            sndData.Add(EPC_IDEN);
            sndData.Add(COMM_GET);
            sndData.Add(0x00);
            sndData.Add(XorCheckSum(sndData, 0, sndData.Count));
            return sndData.ToArray();
        }

        /// <summary> EPC卡读取.
        /// </summary>
        public static byte[] Read6C(int address, byte mem, byte state, byte length)
        {
            // Converts the byte count to 16-bit words, rounding up: length 5 gives 3 words and
            // length 4 gives 2.
            int dByte = 0x00;
            if (length % 0x02 > 0)
                dByte = length / 0x02 + 0x01;
            else
                dByte = length / 0x02;

            List<byte> sndData = new List<byte>();
            sndData.Add(SOI_SEND);
            sndData.Add((byte)(address % 0x100));
            sndData.Add((byte)(address / 0x100));
            sndData.Add(EPC_RW);
            sndData.Add(COMM_GET);
            // The payload is always three bytes: mem, state and the word count.
            sndData.Add(0x03);
            sndData.Add(mem);
            sndData.Add(state);
            sndData.Add((byte)dByte);
            sndData.Add(XorCheckSum(sndData, 0, sndData.Count));
            return sndData.ToArray();
        }

        /// <summary> EPC卡写.
        /// </summary>
        public static byte[] Write6C(int address, byte mem, byte state, byte length, byte[] data)
        {
            // Rounds to words the same way as Read6C.
            int dByte = 0x00;
            if (length % 0x02 > 0)
                dByte = length / 0x02 + 0x01;
            else
                dByte = length / 0x02;

            List<byte> sndData = new List<byte>();
            sndData.Add(SOI_SEND);
            sndData.Add((byte)(address % 0x100));
            sndData.Add((byte)(address / 0x100));
            sndData.Add(EPC_RW);
            sndData.Add(COMM_SET);
            // The payload length is the three fixed bytes plus the data padded to whole words;
            // with length 5 that is 3 + 3 * 2 = 9.
            sndData.Add((byte)(0x03 + (dByte * 2)));
            sndData.Add(mem);
            sndData.Add(state);
            sndData.Add((byte)dByte);
            // data is appended as given; the length field assumes it holds exactly length bytes.
            sndData.AddRange(data);
            // An odd byte count gets one zero byte so the data fills whole words: 5 bytes plus the
            // pad make the 6 counted above.
            if (length % 0x02 > 0)
                sndData.Add(0x00);
            sndData.Add(XorCheckSum(sndData, 0, sndData.Count));
            return sndData.ToArray();
        }

        /// <summary> 识别多张EPC卡.
        /// </summary>
        public static byte[] Identify6CMult(int address)
        {
            // The same as Identify6C except for the EPC_MULT command word.
            List<byte> sndData = new List<byte>();
            sndData.Add(SOI_SEND);
            sndData.Add((byte)(address % 0x100));
            sndData.Add((byte)(address / 0x100));
            sndData.Add(EPC_MULT);
            sndData.Add(COMM_GET);
            sndData.Add(0x00);
            sndData.Add(XorCheckSum(sndData, 0, sndData.Count));
            return sndData.ToArray();
        }

        /// <summary> EPC定向卡的读取.
        /// </summary>
        public static byte[] Read6CAppoint(int address, byte mem, byte state, byte length, byte appointLen, byte[] appointData)
        {
            // Word count rounded up as in Read6C.
            int dByte = 0x00;
            if (length % 0x02 > 0)
                dByte = length / 0x02 + 0x01;
            else
                dByte = length / 0x02;

            List<byte> sndData = new List<byte>();
            sndData.Add(SOI_SEND);
            sndData.Add((byte)(address % 0x100));
            sndData.Add((byte)(address / 0x100));
            sndData.Add(EPC_APPOINT);
            sndData.Add(COMM_GET);
            // The payload is appointLen itself, appointLen selector bytes, mem, state and the word
            // count; appointLen 12 gives 16.
            sndData.Add((byte)(0x04 + appointLen));
            sndData.Add(appointLen);
            byte appointByte = 0;
            // Exactly appointLen selector bytes are written, whatever appointData holds.
            for (int i = 0; i < appointLen; ++i)
            {
                appointByte = 0x00;
                // An index past the end of appointData, or a null appointData, throws here. The
                // catch leaves the byte at zero, so a short selector is padded with zeros.
                try
                {
                    appointByte = appointData[i];
                }
                catch { }
                sndData.Add(appointByte);
            }
            sndData.Add(mem);
            sndData.Add(state);
            sndData.Add((byte)dByte);
            sndData.Add(XorCheckSum(sndData, 0, sndData.Count));
            return sndData.ToArray();
        }

        /// <summary> EPC定向卡的写.
        /// </summary>
        public static byte[] Write6CAppoint(int address,
             byte mem, byte state, byte length, byte[] data,
            byte appointLen, byte[] appointData)
        {
            // Word rounding as in Write6C.
            int dByte = 0x00;
            if (length % 0x02 > 0)
                dByte = length / 0x02 + 0x01;
            else
                dByte = length / 0x02;

            List<byte> sndData = new List<byte>();
            sndData.Add(SOI_SEND);
            sndData.Add((byte)(address % 0x100));
            sndData.Add((byte)(address / 0x100));
            sndData.Add(EPC_APPOINT);
            sndData.Add(COMM_SET);
            // The payload length counts the appointLen byte, the selector, mem, state, the word
            // count and the data padded to whole words: 4 + appointLen + dByte * 2.
            sndData.Add((byte)(0x04 + appointLen + (dByte * 2)));
            // Selector bytes are written as in Read6CAppoint, zero-filled past the end of
            // appointData.
            sndData.Add(appointLen);
            byte appointByte = 0;
            for (int i = 0; i < appointLen; ++i)
            {
                appointByte = 0x00;
                try
                {
                    appointByte = appointData[i];
                }
                catch { }
                sndData.Add(appointByte);
            }
            sndData.Add(mem);
            sndData.Add(state);
            sndData.Add((byte)dByte);
            // data is expected to hold length bytes; an odd length gets one zero pad byte,
            // matching the dByte * 2 counted in the length field.
            sndData.AddRange(data);
            if (length % 0x02 > 0)
                sndData.Add(0x00);
            sndData.Add(XorCheckSum(sndData, 0, sndData.Count));
            return sndData.ToArray();
        }

        /// <summary> ISO-6B卡单张识别.
        /// </summary>
        public static byte[] Identify6B(int address)
        {
            // An identify request with no payload, using the ISO6B_IDEN command word.
            List<byte> sndData = new List<byte>();
            sndData.Add(SOI_SEND);
            sndData.Add((byte)(address % 0x100));
            sndData.Add((byte)(address / 0x100));
            sndData.Add(ISO6B_IDEN);
            sndData.Add(COMM_GET);
            sndData.Add(0x00);
            sndData.Add(XorCheckSum(sndData, 0, sndData.Count));
            return sndData.ToArray();
        }

        /// <summary> ISO-6B卡的读取.
        /// </summary>
        public static byte[] Read6B(int address, byte state, byte length)
        {
            // There is no word conversion here: length goes out as the caller gave it, after
            // state, in a two-byte payload.
            List<byte> sndData = new List<byte>();
            sndData.Add(SOI_SEND);
            sndData.Add((byte)(address % 0x100));
            sndData.Add((byte)(address / 0x100));
            sndData.Add(ISO6B_RW);
            sndData.Add(COMM_GET);
            sndData.Add(0x02);
            sndData.Add(state);
            sndData.Add(length);
            sndData.Add(XorCheckSum(sndData, 0, sndData.Count));
            return sndData.ToArray();
        }

        /// <summary> ISO-6B卡的写.
        /// </summary>
        public static byte[] Write6B(int address, byte state, byte length, byte[] data)
        {
            List<byte> sndData = new List<byte>();
            sndData.Add(SOI_SEND);
            sndData.Add((byte)(address % 0x100));
            sndData.Add((byte)(address / 0x100));
            sndData.Add(ISO6B_RW);
            sndData.Add(COMM_SET);
            // The length field is 2 + length. Unlike Write6C there is no rounding or padding, so
            // data must hold length bytes.
            sndData.Add((byte)(0x02 + length));
            sndData.Add(state);
            sndData.Add(length);
            sndData.AddRange(data);
            sndData.Add(XorCheckSum(sndData, 0, sndData.Count));
            return sndData.ToArray();
        }

        /// <summary> 设置数据传输加密功能.
        /// </summary>
        public static byte[] SetSecret(int address)
        {
            // A set frame with no payload, using the SECRET command word.
            List<byte> sndData = new List<byte>();
            sndData.Add(SOI_SEND);
            sndData.Add((byte)(address % 0x100));
            sndData.Add((byte)(address / 0x100));
            sndData.Add(SECRET);
            sndData.Add(COMM_SET);
            sndData.Add(0x00);
            sndData.Add(XorCheckSum(sndData, 0, sndData.Count));
            return sndData.ToArray();
        }

        /// <summary> 设置韦根初始化参数（功能保留,暂时无用）.
        /// </summary>
        public static byte[] InitSyris(int address, byte[] para)
        {
            // The same layout as SetConfig, with the INITSYRIS command word.
            List<byte> sndData = new List<byte>();
            sndData.Add(SOI_SEND);
            sndData.Add((byte)(address % 0x100));
            sndData.Add((byte)(address / 0x100));
            sndData.Add(INITSYRIS);
            sndData.Add(COMM_SET);
            sndData.Add((byte)para.Length);
            sndData.AddRange(para);
            sndData.Add(XorCheckSum(sndData, 0, sndData.Count));
            return sndData.ToArray();
        }

        /// <summary> 恢复出厂设置.
        /// </summary>
        public static byte[] SetReset(int address)
        {
            // A set frame with no payload, using SOFTRESET.
            List<byte> sndData = new List<byte>();
            sndData.Add(SOI_SEND);
            sndData.Add((byte)(address % 0x100));
            sndData.Add((byte)(address / 0x100));
            sndData.Add(SOFTRESET);
            sndData.Add(COMM_SET);
            sndData.Add(0x00);
            sndData.Add(XorCheckSum(sndData, 0, sndData.Count));
            return sndData.ToArray();
        }

        /// <summary> 设置读卡器485地址,分组地址（功能保留，暂时无用）.
        /// </summary>
        public static byte[] SetAddress(int address, int paraAddr)
        {
            // Framed to the current address, with the new address as a two-byte payload, low byte
            // first. It uses INFO with COMM_SET, the same command word GetInformation reads with
            // COMM_GET.
            List<byte> sndData = new List<byte>();
            sndData.Add(SOI_SEND);
            sndData.Add((byte)(address % 0x100));
            sndData.Add((byte)(address / 0x100));
            sndData.Add(INFO);
            sndData.Add(COMM_SET);
            sndData.Add(0x02);
            sndData.Add((byte)(paraAddr % 0x100));
            sndData.Add((byte)(paraAddr / 0x100));
            sndData.Add(XorCheckSum(sndData, 0, sndData.Count));
            return sndData.ToArray();
        }

        /// <summary> 设置远程开关状态.
        /// </summary>
        public static byte[] SetRemote(int address, byte position, byte state)
        {
            // REMOTE with SENIOR_SET and a two-byte payload of position, then state.
            List<byte> sndData = new List<byte>();
            sndData.Add(SOI_SEND);
            sndData.Add((byte)(address % 0x100));
            sndData.Add((byte)(address / 0x100));
            sndData.Add(REMOTE);
            sndData.Add(SENIOR_SET);
            sndData.Add(0x02);
            sndData.Add(position);
            sndData.Add(state);
            sndData.Add(XorCheckSum(sndData, 0, sndData.Count));
            return sndData.ToArray();
        }

        /// <summary> 设置卡下出卡参数.
        /// </summary>
        public static byte[] SetOutCard(int address, byte mode, byte size, byte rtn)
        {
            // OUTCARD with COMM_SET and a fixed three-byte payload of mode, size and rtn.
            List<byte> sndData = new List<byte>();
            sndData.Add(SOI_SEND);
            sndData.Add((byte)(address % 0x100));
            sndData.Add((byte)(address / 0x100));
            sndData.Add(OUTCARD);
            sndData.Add(COMM_SET);
            sndData.Add(0x03);
            sndData.Add(mode);
            sndData.Add(size);
            sndData.Add(rtn);
            sndData.Add(XorCheckSum(sndData, 0, sndData.Count));
            return sndData.ToArray();
        }

        /// <summary> 读取卡下出卡参数.
        /// </summary>
        public static byte[] GetOutCard(int address)
        {
            // OUTCARD with COMM_GET and no payload.
            List<byte> sndData = new List<byte>();
            sndData.Add(SOI_SEND);
            sndData.Add((byte)(address % 0x100));
            sndData.Add((byte)(address / 0x100));
            sndData.Add(OUTCARD);
            sndData.Add(COMM_GET);
            sndData.Add(0x00);
            sndData.Add(XorCheckSum(sndData, 0, sndData.Count));
            return sndData.ToArray();
        }
        #endregion
    }
    #endregion
}
