/*
 * Turns the byte stream from a reader into parsed frames. It skips ahead to a header byte, reads
 * the address, command and count fields, checks that the whole data part has arrived and copies
 * that part into a CommandParameters object. InputReceived keeps unparsed bytes in _manageBuffer
 * between calls and parses them through the instance InputManage, which raises CommandReceived
 * once per recognised frame. The static InputManage runs the same loop on a buffer the caller owns
 * and returns the frames in a list instead of raising events. Both stop at an incomplete frame and
 * leave its bytes in the buffer for the next call.
 */
using System;
using System.Collections.Generic;

namespace SOLRINIX.Device.UHFReader.Comm.P30
{
    /// <summary>
    /// Inherits the constants used below, such as LEN_SEVEN, LEN_SIX, SOI_RECIVE and the command
    /// codes, from PConstClass.
    /// </summary>
    public class PDataManage : PConstClass
    {
        ///<summary>
        /// 数据接收事件
        /// <remarks>
        /// 取得一条完整的数据后触发这个事件
        /// </remarks>
        /// </summary>
        public event CommandReceivedEventHandler CommandReceived;

        /// <summary>
        /// 数据缓存
        /// </summary>
        List<byte> _manageBuffer = new List<byte>();

        #region 处理输入数据

        /// <summary>
        /// 处理输入的数据
        /// </summary>
        /// <param name="inputBuffer"></param>
        public void InputReceived(ref List<byte> inputBuffer)
        {
            // New bytes are added after the bytes left over from earlier calls, so a frame split
            // across two reads is joined here before parsing.
            _manageBuffer.AddRange(inputBuffer);
            // The caller's variable now points to a new empty list. The list it held before is not
            // cleared; that variable just no longer refers to it.
            inputBuffer = new List<byte>();
            // Parsing removes consumed bytes from _manageBuffer in place. What remains afterwards
            // is the start of a frame that has not fully arrived, or fewer than LEN_SEVEN bytes.
            InputManage(ref _manageBuffer);
        }

        /// <summary>
        /// 协议数据解析，引发CommandReceived事件
        /// </summary>
        /// <param name="inputBuffer">外部要处理的数据</param>
        /// <returns></returns>
        public bool InputManage(ref List<byte> inputBuffer)
        {
            CommandParameters info = new CommandParameters();
            bool handle = false;
            try
            {
                //要处理的数据最小长度为7个字节，所以小于7个字节无效
                while (inputBuffer.Count >= LEN_SEVEN)
                {
                    //丢弃帧头0xCC之前的数据，同时缩减buffer的数量
                    while (inputBuffer.Count >= LEN_SEVEN && inputBuffer[0] != SOI_RECIVE)
                        inputBuffer.RemoveAt(0);
                    //处理完之后可能已经没有数据了
                    if (inputBuffer.Count < LEN_SEVEN)
                        break;
                    // Each frame gets its own object and flag, so a handler may keep the object and
                    // a frame that is not recognised raises no event.
                    info = new CommandParameters();
                    handle = false;
                    //地址是2字节，低位在前
                    info.Address = inputBuffer[1] + inputBuffer[2] * 0x100;
                    info.CID = inputBuffer[3] + inputBuffer[4] * 0x100;
                    // CID1 is the low byte of CID and selects the branch below. CID2 and RTN both
                    // hold byte 4, the high byte.
                    info.CID1 = inputBuffer[3];
                    info.CID2 = inputBuffer[4];
                    info.RTN = inputBuffer[4];
                    //数据内容个数
                    info.Count = inputBuffer[5];
                    // This is the value kept when no branch matches; the first branch overwrites
                    // it.
                    info.Length = info.Count - 1;
                    info.DataLength = 0;
                    if ((info.CID1 == EPC_MULT || info.CID1 == EPC_APPOINT) && info.Count > 0)
                    {
                        // For these commands, byte 6 gives the length of each record and the data
                        // starts at offset 7. For example, Count 2 and Length 12 give DataLength
                        // 24, so at least LEN_SEVEN + 24 bytes must be buffered.
                        info.Length = inputBuffer[6];
                        info.DataLength = info.Count * info.Length;
                        //判断数据是否完整
                        if (inputBuffer.Count < LEN_SEVEN + info.DataLength)
                            break;
                        else
                        {
                            info.DataBytes = ConvertData.GetData(inputBuffer, 7, info.DataLength);
                            handle = true;
                        }
                    }
                    else if ((info.CID1 == ISO6B_IDEN || info.CID1 == EPC_IDEN) && info.Count > 0)
                    {
                        // Here the count byte is the data length itself and the data starts at
                        // offset 6. Count is set to 1 because the frame carries one block.
                        info.DataLength = info.Count;
                        info.Count = 1;
                        //判断数据是否完整
                        if (inputBuffer.Count < LEN_SEVEN + info.DataLength)
                            break;
                        else
                        {
                            info.DataBytes = ConvertData.GetData(inputBuffer, 6, info.DataLength);
                            handle = true;
                        }
                    }
                    else if (info.CID1 == EPC_RW && info.RTN == 0)
                    {
                        // This branch is taken only when byte 4 is zero. Any other value falls
                        // through to the unrecognised path, which drops LEN_SIX bytes.
                        info.DataLength = info.Count;
                        info.Count = 1;
                        //判断数据是否完整
                        if (inputBuffer.Count < LEN_SEVEN + info.DataLength)
                            break;
                        else
                        {
                            info.DataBytes = ConvertData.GetData(inputBuffer, 6, info.DataLength);
                            handle = true;
                        }
                    }
                    // The event is raised before the frame is removed. Handlers run on this thread
                    // inside the loop, so a slow handler holds up the rest of the buffer.
                    if (handle && CommandReceived != null)
                        CommandReceived(this, new CommandReceivedEventArgs(info));
                    // A handled frame is removed as LEN_SEVEN + DataLength bytes. An unrecognised
                    // one loses only LEN_SIX bytes, and the next pass searches for a new header
                    // from that point.
                    if (handle)
                        inputBuffer.RemoveRange(0, LEN_SEVEN + info.DataLength);
                    else
                        inputBuffer.RemoveRange(0, LEN_SIX);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // The return value tells whether the last frame looked at was handled.
            return handle;
        }

        /// <summary>
        /// 数据解析处理
        /// </summary>
        /// <param name="inputBuffer">读卡器返回的数据</param>
        /// <param name="infoList">返回的命令列表</param>
        /// <returns>是否解析到命令</returns>
        public static bool InputManage(ref List<byte> inputBuffer, ref List<CommandParameters> infoList)
        {
            CommandParameters info = new CommandParameters();
            bool handle = false;
            // The caller's list is replaced on each call, so frames from earlier calls are not
            // kept in it.
            infoList = new List<CommandParameters>();
            try
            {
                //要处理的数据最小长度为7个字节，所以小于7个字节无效
                while (inputBuffer.Count >= LEN_SEVEN)
                {
                    //丢弃帧头0xCC之前的数据，同时缩减buffer的数量
                    while (inputBuffer.Count >= LEN_SEVEN && inputBuffer[0] != SOI_RECIVE)
                        inputBuffer.RemoveAt(0);
                    //处理完之后可能已经没有数据了
                    if (inputBuffer.Count < LEN_SEVEN)
                        break;
                    info = new CommandParameters();
                    //地址是2字节，低位在前
                    info.Address = inputBuffer[1] + inputBuffer[2] * 256;
                    info.CID = inputBuffer[3] + inputBuffer[4] * 256;
                    info.CID1 = inputBuffer[3];
                    info.CID2 = inputBuffer[4];
                    info.RTN = inputBuffer[4];
                    //数据内容个数
                    info.Count = inputBuffer[5];
                    info.Length = info.Count - 1;
                    info.DataLength = 0;
                    if ((info.CID1 == EPC_MULT || info.CID1 == EPC_APPOINT) && info.Count > 0)
                    {
                        info.Length = inputBuffer[6];
                        info.DataLength = info.Count * info.Length;
                        // The static method forces RTN to 0 for record and identify frames, while
                        // the instance method leaves it as byte 4.
                        info.RTN = 0;
                        //判断数据是否完整
                        if (inputBuffer.Count < LEN_SEVEN + info.DataLength)
                            break;
                        else
                        {
                            info.DataBytes = ConvertData.GetData(inputBuffer, 7, info.DataLength);
                            infoList.Add(info);
                            handle = true;
                        }
                    }
                    else if ((info.CID1 == ISO6B_IDEN || info.CID1 == EPC_IDEN) && info.Count > 0)
                    {
                        info.DataLength = info.Count;
                        info.Count = 1;
                        info.RTN = 0;
                        //判断数据是否完整
                        if (inputBuffer.Count < LEN_SEVEN + info.DataLength)
                            break;
                        else
                        {
                            info.DataBytes = ConvertData.GetData(inputBuffer, 6, info.DataLength);
                            infoList.Add(info);
                            handle = true;
                        }
                    }
                    else if (info.CID1 == EPC_RW || info.CID1 == PARA || info.CID1 == SECRET || info.CID1 == OUTCARD)
                    {
                        // These four commands are accepted whatever byte 4 holds, unlike the
                        // instance method, which accepts only EPC_RW with RTN 0.
                        info.DataLength = info.Count;
                        info.Count = 1;
                        //判断数据是否完整
                        if (inputBuffer.Count < LEN_SEVEN + info.DataLength)
                            break;
                        else
                        {
                            info.DataBytes = ConvertData.GetData(inputBuffer, 6, info.DataLength);
                            infoList.Add(info);
                            handle = true;
                        }
                    }
                    if (handle)
                        inputBuffer.RemoveRange(0, LEN_SEVEN + info.DataLength);
                    else
                        inputBuffer.RemoveRange(0, LEN_SIX);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // The result is true when at least one frame was added to infoList during this call,
            // because handle is only ever set to true inside the loop.
            return handle;
        }
        #endregion
    }
}
