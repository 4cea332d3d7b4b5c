using System;

namespace SOLRINIX.Device
{
    /// <summary>
    /// 接收的事件
    /// </summary>
    public sealed class DataReceivedEventArgs : System.EventArgs
    {
        private byte[] data;

        /// <summary>
        /// 接收数据的缓冲
        /// </summary>
        public byte[] Data { get => data; set => data = value; }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="value"></param>
        public DataReceivedEventArgs(byte[] value)
        {
            // Holds the array reference passed in. The receive thread allocates a new array for
            // each event.
            Data = value;
        }
    }
}
