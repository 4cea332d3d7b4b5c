using SOLRINIX.Device.UHFReader;
using SOLRINIX.Device.UHFReader.Comm.P30;

namespace NewPassive
{
    /// <summary>
    /// 各页面共用的读卡器和参数
    /// </summary>
    public static class SystemPub
    {
        /// <summary> 读卡器通讯 </summary>
        public static PComm PComm = new PComm();

        /// <summary> 读卡器的TCP/IP参数 </summary>
        public static TcpipParameters TcpipParameter = new TcpipParameters();
    }
}
