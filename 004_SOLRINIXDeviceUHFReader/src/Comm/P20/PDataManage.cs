/*
 * Splits the byte stream from the reader into frames that start with SOI_RECIVE and have a
 * six-byte header: address, command and a result byte RTN, with the 16-bit values low byte first.
 * Identify, read and write frames with RTN above zero carry RTN-1 more bytes, copied out as
 * DataBytes; any other frame is treated as six bytes long. The instance path keeps leftover bytes
 * in its own buffer across calls and raises CommandReceived for each recognised frame. The static
 * overload parses a caller's list into a result list without raising events.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRINIX.Device.UHFReader.Comm.P20
{
    public class PDataManage : PConstClass
    {
        // 数据包解析,获取命令标签结果
        public event CommandReceivedEventHandler CommandReceived;

        // 命令头
        private CommandParameters _cmdInfo = new CommandParameters();

        // 数据包缓存
        private List<byte> _manageBuffer = new List<byte>();

        /// <summary>
        /// The caller's bytes are appended here and its list is replaced by a new one, so nothing
        /// is parsed twice.
        /// </summary>
        public void InputReceived(ref List<byte> inputBuffer)
        {
            _manageBuffer.AddRange(inputBuffer);
            inputBuffer = new List<byte>();

            InputManage(ref _manageBuffer);
        }

        // return: false 数据不完整,继续接收; true 解包完成或错误
        public bool InputManage(ref List<byte> inputBuffer)
        {
            // Returns the state of the last frame looked at: true only if it was recognised; a
            // trailing partial frame ends the loop with false.
            bool bOk = false;
            try
            {
                while (inputBuffer.Count >= LEN_SIX)
                {
                    // 删除头部无用字节
                    while (inputBuffer[0] != SOI_RECIVE)
                    {
                        // Everything before the next SOI_RECIVE is discarded, so a stream that
                        // starts mid-frame picks up again at the following start byte.
                        inputBuffer.RemoveAt(0);
                        if (inputBuffer.Count < LEN_SIX)
                            break;
                    }
                    if (inputBuffer.Count < LEN_SIX)
                        break;

                    // Each frame gets its own object and flag, so a handler may keep the object and
                    // a frame of any other command raises no event.
                    _cmdInfo = new CommandParameters();
                    bOk = false;
                    // 地址
                    _cmdInfo.Address = inputBuffer[1] + inputBuffer[2] * 256;
                    // 命令
                    _cmdInfo.CID = inputBuffer[3] + inputBuffer[4] * 256;
                    _cmdInfo.CID1 = inputBuffer[3];
                    _cmdInfo.CID2 = inputBuffer[4];
                    // 数量
                    _cmdInfo.RTN = inputBuffer[5];
                    // RTN and Count both start as byte 5; data frames then set Count to 1 while
                    // RTN keeps the raw value.
                    _cmdInfo.Count = inputBuffer[5];

                    // Other commands, and any frame with RTN 0, keep DataLength 0 and are removed
                    // as bare six-byte headers without an event.
                    _cmdInfo.DataLength = 0;
                    // 有效的单标签数据
                    if ((_cmdInfo.CID == IDEN_6B || _cmdInfo.CID == IDEN_6C) && _cmdInfo.RTN > 0)
                    {
                        // Payload length is RTN minus one: RTN 13 means 12 data bytes at 6..17 and
                        // a frame of 18 bytes.
                        _cmdInfo.DataLength = _cmdInfo.Count - 1;
                        _cmdInfo.Count = 1;

                        // An incomplete frame stays at the front of the buffer, untouched, and is
                        // parsed again once more bytes arrive.
                        if (inputBuffer.Count < LEN_SIX + _cmdInfo.DataLength)
                            break;

                        _cmdInfo.DataBytes = ConvertData.GetData(inputBuffer, 6, _cmdInfo.DataLength);

                        bOk = true;
                    }
                    else if ((_cmdInfo.CID == GET_6B || _cmdInfo.CID == SET_6B || _cmdInfo.CID == GET_6C || _cmdInfo.CID == SET_6C) && _cmdInfo.RTN > 0)
                    {
                        // Read and write replies follow the same RTN-1 rule; the subscriber
                        // decides whether to act on them.
                        _cmdInfo.DataLength = _cmdInfo.Count - 1;
                        _cmdInfo.Count = 1;

                        if (inputBuffer.Count < LEN_SIX + _cmdInfo.DataLength)
                            break;

                        _cmdInfo.DataBytes = ConvertData.GetData(inputBuffer, 6, _cmdInfo.DataLength);

                        bOk = true;
                    }

                    // 数据转存
                    if (bOk && CommandReceived != null)
                        CommandReceived(this, new CommandReceivedEventArgs(_cmdInfo));


                    // 删除本条命令数据
                    inputBuffer.RemoveRange(0, LEN_SIX + _cmdInfo.DataLength);
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return bOk;
        }
      

        // 数据包解析,获取命令标签结果
        public static bool InputManage(List<byte> inputBuffer, ref List<CommandParameters> infoList)
        {
            // Unlike the instance method, bOk is never reset, so it is true if any frame was added
            // during this call.
            bool bOk = false;
            // infoList is always replaced, so any list the caller passed in is dropped.
            infoList = new List<CommandParameters>();

            // 命令头
            CommandParameters cp = new CommandParameters();
            try
            {
                while (inputBuffer.Count >= LEN_SIX)
                {
                    // 删除头部无用字节
                    while (inputBuffer[0] != SOI_RECIVE)
                    {
                        inputBuffer.RemoveAt(0);
                        if (inputBuffer.Count < LEN_SIX)
                            break;
                    }
                    if (inputBuffer.Count < LEN_SIX)
                        break;

                    cp = new CommandParameters();
                    // 地址
                    cp.Address = inputBuffer[1] + inputBuffer[2] * 256;
                    // 命令
                    cp.CID = inputBuffer[3] + inputBuffer[4] * 256;
                    cp.CID1 = inputBuffer[3];
                    cp.CID2 = inputBuffer[4];
                    // 数量
                    cp.RTN = inputBuffer[5];
                    // Count keeps the raw RTN here; only the event path sets it to 1.
                    cp.Count = inputBuffer[5];

                    cp.DataLength = 0;
                    // 有效的单标签数据
                    if ((cp.CID == IDEN_6B || cp.CID == IDEN_6C) && cp.RTN > 0)
                    {
                        cp.DataLength = cp.Count - 1;

                        // A partial frame ends parsing and stays at the front of the caller's
                        // list, which is changed in place.
                        if (inputBuffer.Count < LEN_SIX + cp.DataLength)
                            break;

                        cp.DataBytes = ConvertData.GetData(inputBuffer, 6, cp.DataLength);

                        infoList.Add(cp);
                        bOk = true;
                    }
                    else if ((cp.CID == GET_6B || cp.CID == SET_6B || cp.CID == GET_6C || cp.CID == SET_6C) && cp.RTN > 0)
                    {
                        cp.DataLength = cp.Count - 1;

                        if (inputBuffer.Count < LEN_SIX + cp.DataLength)
                            break;

                        cp.DataBytes = ConvertData.GetData(inputBuffer, 6, cp.DataLength);

                        infoList.Add(cp);
                        bOk = true;
                    }

                    // 删除本条命令数据
                    inputBuffer.RemoveRange(0, LEN_SIX + cp.DataLength);
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return bOk;
        }

    }
}
