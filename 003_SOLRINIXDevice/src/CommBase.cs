/*
 * Wraps one device link that is either a SerialPort or a TcpClient, selected by _commType. The
 * Connect overloads store the port or address, choose the type and open the link. Communication
 * sends one request, then polls for a reply until bytes arrive or DelayTime runs out. A background
 * thread, started in the constructor, polls every 200 ms. In Active mode it raises DataReceived
 * with any bytes that arrived, and over TCP it sends a one-byte probe to detect a dropped link.
 * The thread and the request methods share IsConnected, _intDelay and the sp and sk objects.
 */
using System;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;

namespace SOLRINIX.Device
{
    #region 枚举
    /// <summary>  
    /// 异常返回值  
    /// </summary>  
    public enum CommRtn : int
    {
        ///<summary>成功</summary>  
        SUCCEED = 0,
        ///<summary>失败</summary>
        FAIL = 1,
        ///<summary>连接错误</summary>
        ERROR_CONNECT = 201,
        ///<summary>读取错误</summary>
        ERROR_GET = 202,
        ///<summary>写入错误</summary>
        ERROR_SET = 203,
        ///<summary>写入超时</summary>
        TIMEOUT_SET = 204,
        ///<summary>发送错误</summary>
        ERROR_SEND = 205,
        ///<summary>收取错误</summary>
        ERROR_RECIVE = 206,
        ///<summary>断开连接</summary>
        ERROR_DISCONNECT = 207,
        ///<summary>发送超时</summary>
        TIMEOUT_SEND = 208,
        ///<summary>接收超时</summary>
        TIMEOUT_RECIVE = 209,
    }
    /// <summary>  
    /// 通信方式  
    /// </summary>  
    public enum CommMode : int
    {
        ///<summary>主动通信</summary>  
        Active = 0,
        ///<summary>被动通信</summary>  
        Passive = 1,
    }
    /// <summary>  
    /// 通信方式  
    /// </summary>  
    public enum CommType : int
    {
        ///<summary>串口通信</summary>  
        Serial = 0,
        ///<summary>网络通信</summary>  
        Net = 1,
    }
    #endregion
    /// <summary>
    /// 通信基类
    /// </summary>
    public class CommBase : IDisposable
    {
        #region 退出接收线程
        /// <summary>
        /// 退出接收线程
        /// </summary>
        ~CommBase()
        {
            // Dispose ends with GC.SuppressFinalize, so this runs only for objects that were never
            // disposed.
            Dispose();
        }
        /// <summary>
        /// Stops the receive thread and closes the port and socket. The running thread holds the
        /// object, so the finalizer cannot run before this is called.
        /// </summary>
        public void Dispose()
        {
            // The receive thread is stopped first so that it no longer reads sp or sk while they
            // are closed and released below.
            ReceiveThreadStop();
            DisConnect();
            sk = null;
            sp.Dispose();
            GC.SuppressFinalize(this);
        }
        #endregion
        #region 接收线程
        /// <summary>
        /// 接收线程周期, 单位为毫秒
        /// </summary>
        private const int ReceiveThreadSpeed = 200;
        /// <summary>
        /// 接收线程
        /// </summary>
        private Thread receiveThread;
        /// <summary>
        /// 接收线程
        /// </summary>
        private void ReceiveThreadProc()
        {
            // Runs until Dispose and polls every ReceiveThreadSpeed ms. It only reads in
            // Active mode, so in Passive mode replies stay buffered for Communication. Exceptions
            // are caught so the loop keeps running.
            while (true)
            {
                try
                {
                    // While IsConnected is false the loop only sleeps, so nothing is read until a
                    // Connect succeeds.
                    if (IsConnected)
                    {
                        if (_commType == CommType.Net && _commMode == CommMode.Active)
                        {
                            #region 网络通信接收数据
                            if (sk.GetStream().DataAvailable)
                            {
                                // The buffer is sized from the bytes the socket already holds, so
                                // each poll delivers whatever arrived since the last one. One
                                // reply may therefore come through several DataReceived events.
                                byte[] Buffer = new byte[sk.Available];
                                int i = sk.GetStream().Read(Buffer, 0, Buffer.Length);
                                // The event is raised on this background thread, with the
                                // TcpClient itself as sender.
                                if (DataReceived != null) DataReceived(sk, new DataReceivedEventArgs(Buffer));
                            }
                            _intDelay++;
                            // Link probe every DelayTime/ReceiveThreadSpeed polls: 1000/200 means
                            // every 5 polls, about 1 s. A DelayTime below 200 gives 0, so it
                            // probes on every poll.
                            if (_intDelay >= (DelayTime / ReceiveThreadSpeed))
                            {
                                _intDelay = 0;
                                try
                                {
                                    // Connected reflects the outcome of the last socket operation,
                                    // so it is read before the probe. If the Send throws, the
                                    // catch marks the link down.
                                    IsConnected = sk.Connected;
                                    sk.Client.Send(new byte[] { 0x01 });
                                }
                                catch
                                {
                                    IsConnected = false;
                                }
                            }
                            #endregion
                        }
                        else if (_commType == CommType.Serial && _commMode == CommMode.Active)
                        {
                            #region 串口通信接收数据
                            // The serial path has no probe. A lost serial device is noticed only
                            // when a read throws and the outer catch closes the port.
                            if (sp.BytesToRead > 0)
                            {
                                byte[] Buffer = new byte[sp.BytesToRead];
                                sp.Read(Buffer, 0, Buffer.Length);
                                if (DataReceived != null) DataReceived(sp, new DataReceivedEventArgs(Buffer));
                            }
                            #endregion
                        }
                    }
                }
                catch
                {
                    // A serial port that fails while being read is closed and marked down, so the
                    // next Communication reopens it.
                    if (_commType == CommType.Serial && _commMode == CommMode.Active && IsConnected) { DisConnect(); IsConnected = false; }
                }
                Thread.Sleep(ReceiveThreadSpeed);
            }
        }

        /// <summary>
        /// As a background thread it does not keep the process alive on exit.
        /// </summary>
        private bool ReceiveThreadStart()
        {
            receiveThread = new Thread(ReceiveThreadProc);
            receiveThread.IsBackground = true;
            receiveThread.Start();
            return true;
        }
        private void ReceiveThreadStop()
        {
            // Thread.Abort is the only way the loop ends, because the loop has no exit condition
            // of its own. The following sleep waits one poll period.
            if ((receiveThread != null) && (receiveThread.ThreadState != System.Threading.ThreadState.Stopped))
            {
                receiveThread.Abort();
                Thread.Sleep(ReceiveThreadSpeed);
            }
        }
        #endregion

        #region 基本属性
        /// <summary>
        /// 数据接收事件
        /// </summary>
        public event DataReceivedEventHandler DataReceived;
        /// <summary>
        /// 是否已经建立了连接
        /// </summary>
        public bool IsConnected { get => connected; set => connected = value; }
        /// <summary>
        /// 串口名称, 如 COM1
        /// </summary>
        public string PortName { get => _portName; set => _portName = value; }
        /// <summary>
        /// 串口波特率
        /// </summary>
        public int BaudRate { get => _baudRate; set => _baudRate = value; }
        /// <summary>
        /// 网络IP
        /// </summary>
        public string IP { get => _ip; set => _ip = value; }
        /// <summary>
        /// 网络端口
        /// </summary>
        public int IPPort { get => _ipPort; set => _ipPort = value; }
        /// <summary>
        /// 等待延时
        /// </summary>
        public int DelayTime { get => _delayTime; set => _delayTime = value; }
        /// <summary>  
        /// 通信方式 , 主动模式(连接成功后, 线程中获取数据, 数据接受自动触发返回事件), 被动模式(需手动发送指令获取, 不会触发接受数据)
        /// </summary>  
        public virtual CommMode Mode
        {
            get
            {
                return this._commMode;
            }
            set
            {
                // The int result of SetMode is dropped. A failed Connect therefore leaves Mode
                // unchanged without reporting an error, and reading Mode back shows whether the
                // change took effect.
                this.SetMode(value);
            }
        }
        private int SetMode(CommMode mode)
        {
            int l_nReturn = 0;
            // Setting the current mode again does nothing and returns 0. Active connects and
            // Passive disconnects. _commMode changes only when that call returns 0 (SUCCEED);
            // otherwise it keeps its old value and the error code is returned.
            if (this._commMode != mode)
            {
                switch (mode)
                {
                    case CommMode.Active:
                        {
                            l_nReturn = Connect();
                            if (l_nReturn == 0)
                            {
                                this._commMode = mode;
                            }
                            break;
                        }
                    case CommMode.Passive:
                        {
                            l_nReturn = DisConnect();
                            if (l_nReturn == 0)
                            {
                                this._commMode = mode;
                            }
                            break;
                        }
                }
            }
            return l_nReturn;
        }
        /// <summary>  
        /// 通信类型 , 串口 0 , 网口 1  
        /// </summary>  
        public virtual CommType Type
        {
            get
            {
                // There is no setter. The type changes only through the Connect overloads that
                // take a host.
                return this._commType;
            }
        }
        #endregion
        #region 变量
        private bool connected;
        private string _portName;
        private int _baudRate;
        private string _ip;
        private int _ipPort;
        private int _delayTime;
        /// <summary>
        /// Holds the result code of the last Communication call. Communication and both transport
        /// methods write it.
        /// </summary>
        private int _fCount = 0;//发送（接受）的独立事务。用来刷新数据
        /// <summary>
        /// Poll counter used both for the receive thread's probe timing and for the reply wait in
        /// Communication_Serial and Communication_Tcpip. Each of these resets it before counting.
        /// </summary>
        private int _intDelay = 0;
        /// <summary>
        /// This instance is replaced in the constructor by one built from PortName and BaudRate.
        /// </summary>
        private System.IO.Ports.SerialPort sp = new System.IO.Ports.SerialPort();
        /// <summary>
        /// Starts as an unconnected IPv4 client. Connect in Net mode closes it and assigns a new,
        /// connected one.
        /// </summary>
        private TcpClient sk = new TcpClient(AddressFamily.InterNetwork);
        /// <summary>
        /// With Passive as the default, the receive thread reads nothing until Mode is set to
        /// Active.
        /// </summary>
        private CommMode _commMode = CommMode.Passive;
        private CommType _commType = CommType.Serial;
        #endregion
        #region 串口通信

        /// <summary>
        /// 构造函数
        /// </summary>
        public CommBase()
        {
            PortName = "COM1";
            BaudRate = 9600;
            sp = new System.IO.Ports.SerialPort(PortName, BaudRate);
            IP = "192.168.5.115";
            IPPort = 49152;
            DelayTime = 1000;
            // The receive thread starts immediately and idles until a Connect sets IsConnected.
            // With DelayTime 1000, the reply wait allows 100 polls of 10 ms, and the probe runs
            // every 5 thread polls.
            ReceiveThreadStart();
        }
        /// <summary>
        /// 连接串口（调用SerialPOrt类的方式）
        /// </summary>
        /// <returns></returns>
        public virtual int Connect()
        {
            try
            {
                // The current link is closed under the current _commType before the parameters
                // change. SerialPort does not allow PortName to change while the port is open. The
                // method returns 0 when the link is open, 1 when it is not, and 201 if opening
                // throws, for example when the port is missing or the host refuses.
                DisConnect();
                switch (this._commType)
                {
                    case CommType.Serial:
                        {
                            sp.PortName = this.PortName;
                            sp.BaudRate = this.BaudRate;
                            sp.Open();
                            IsConnected = sp.IsOpen;
                            break;
                        }
                    case CommType.Net:
                        {
                            // The previous client is closed, then this TcpClient constructor
                            // connects synchronously and replaces it.
                            sk.Close();
                            sk = new TcpClient(this.IP, this.IPPort);
                            IsConnected = sk.Connected;
                            break;
                        }
                }
                Thread.Sleep(10);
            }
            catch
            {
                return (int)CommRtn.ERROR_CONNECT;
            }
            if (IsConnected) return (int)CommRtn.SUCCEED;
            return (int)CommRtn.FAIL;
        }
        /// <summary>
        /// 连接串口
        /// </summary>
        /// <param name="port"></param>
        /// <param name="rate"></param>
        /// <returns></returns>
        public virtual int Connect(string host, int rateOrPort)
        {
            // A host matching a dotted IPv4 address selects TCP with rateOrPort as the port.
            // Anything else, such as "COM3", is a serial port name with rateOrPort as the baud
            // rate. The open link is closed before the type changes.
            DisConnect();
            this._commType = CommType.Serial;
            if (IsIPv4(host)) this._commType = CommType.Net;
            return Connect(host, rateOrPort, this._commType);
        }
        /// <summary>
        /// 连接串口
        /// </summary>
        /// <param name="host"></param>
        /// <param name="rateOrPort"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public virtual int Connect(string host, int rateOrPort, CommType type)
        {
            // The open link is closed while _commType still names it.
            DisConnect();
            this._commType = type;
            switch (this._commType)
            {
                case CommType.Serial:
                    {
                        // These values are stored, so a later Connect() without arguments
                        // reconnects with them.
                        this.PortName = host;
                        this.BaudRate = rateOrPort;
                        break;
                    }
                case CommType.Net:
                    {
                        this.IP = host;
                        this.IPPort = rateOrPort;
                        break;
                    }
            }
            return this.Connect();
        }
        /// <summary>
        /// 判断输入是否是IP
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private static bool IsIPv4(string input)
        {
            string pattern = @"(25[0-5]|2[0-4]\d|[0-1]\d{2}|[1-9]?\d)\.(25[0-5]|2[0-4]\d|[0-1]\d{2}|[1-9]?\d)\.(25[0-5]|2[0-4]\d|[0-1]\d{2}|[1-9]?\d)\.(25[0-5]|2[0-4]\d|[0-1]\d{2}|[1-9]?\d)$";
            var reg = new Regex(pattern);
            return reg.IsMatch(input);
        }

        /// <summary>  
        /// 断开连接  
        /// </summary>  
        /// <returns></returns>  
        public virtual int DisConnect()
        {
            try
            {
                if (IsConnected)
                {
                    switch (this._commType)
                    {
                        case CommType.Serial:
                            {
                                sp.Close();
                                break;
                            }
                        case CommType.Net:
                            {
                                sk.Close();
                                break;
                            }
                    }
                }
                // In both modes IsConnected is then taken from the serial port's IsOpen.
                IsConnected = sp.IsOpen;
            }
            catch { return (int)CommRtn.ERROR_DISCONNECT; }
            // Returns 0 once the link reads as closed, 1 if it still reads as open, and 207 if
            // closing throws.
            if (!IsConnected) return (int)CommRtn.SUCCEED;
            return (int)CommRtn.FAIL;
        }
        /// <summary>
        /// 通信
        /// </summary>
        /// <param name="sndData">发送信息</param>
        /// <param name="rcvData">返回参数</param>
        /// <returns></returns>
        public int Communication(ref byte[] rcvData, byte[] sndData)
        {
            _fCount = 1;
            // The result starts as 1 (FAIL). A closed link gets one reconnection attempt with the
            // stored settings, and a failure returns 201.
            if (!IsConnected) if (Connect() != (int)CommRtn.SUCCEED) { return (int)CommRtn.ERROR_CONNECT; }
            // rcvData is replaced by a new array only when the result is 0 (SUCCEED). On every
            // error code it is left as the caller passed it.
            switch (this._commType)
            {
                case CommType.Serial:
                    {
                        _fCount = Communication_Serial(ref rcvData, sndData);
                        break;
                    }
                case CommType.Net:
                    {
                        _fCount = Communication_Tcpip(ref rcvData, sndData);
                        break;
                    }
            }
            return _fCount;
        }
        /// <summary>
        /// 串口通信处理
        /// </summary>
        /// <param name="sndData">发送信息</param>
        /// <param name="rcvData">返回参数</param>
        /// <returns></returns>
        private int Communication_Serial(ref byte[] rcvData, byte[] sndData)
        {
            _intDelay = 0;
            _fCount = 1;
            try
            {
                if (this._commType == CommType.Serial)
                {
                    // Both buffers are cleared before writing, so bytes left from earlier traffic
                    // are not taken as part of this reply.
                    sp.DiscardInBuffer();
                    sp.DiscardOutBuffer();
                    sp.Write(sndData, 0, sndData.Length);
                    // 延时等待
                    do
                    {
                        // Polls every 10 ms, at most DelayTime/10 times, and stops at the first
                        // received byte. Example: DelayTime 1000 allows 100 polls, about 1 s. A
                        // DelayTime below 10 gives 0, so the loop stops after one poll.
                        Thread.Sleep(10);
                        //收到数据后跳出循环，否则等待超时跳出
                        _intDelay++;
                        if (_intDelay >= (DelayTime / 10)) break;
                    } while (sp.BytesToRead <= 0);

                    // At 1200 baud an extra 100 ms is added before reading, on top of the wait
                    // below.
                    Thread.Sleep(BaudRate == 1200 ? 100 : 0);

                    // After the first byte arrives, the method waits 150 ms when DelayTime is over
                    // 1000 and 50 ms otherwise, so that more of the reply is buffered.
                    Thread.Sleep(DelayTime > 1000 ? 150 : 50);

                    if (sp.BytesToRead > 0)
                    {
                        // Takes everything buffered at this moment. There is no framing, so the
                        // length is whatever has arrived.
                        rcvData = new byte[sp.BytesToRead];
                        sp.Read(rcvData, 0, rcvData.Length);
                        _fCount = (int)CommRtn.SUCCEED;
                    }
                    else _fCount = (int)CommRtn.TIMEOUT_RECIVE;
                }
                else _fCount = (int)CommRtn.ERROR_SEND;
            }
            catch
            {
                // Any exception, such as a closed port, gives 206. IsConnected is not changed
                // here, unlike the TCP path.
                _fCount = (int)CommRtn.ERROR_RECIVE;
            }
            return _fCount;
        }
        /// <summary>
        /// 网口通信处理
        /// </summary>
        /// <param name="sndData">发送信息</param>
        /// <param name="rcvData">返回参数</param>
        /// <returns></returns>
        private int Communication_Tcpip(ref byte[] rcvData, byte[] sndData)
        {
            _intDelay = 0;
            _fCount = 1;
            try
            {
                if (this._commType == CommType.Net)
                {
                    // Unlike the serial path, bytes already waiting in the socket are not
                    // discarded first, so they are read as part of the reply.
                    sk.GetStream().Write(sndData, 0, sndData.Length);
                    // 延时等待
                    do
                    {
                        Thread.Sleep(10);
                        //收到数据后跳出循环，否则等待超时跳出
                        _intDelay++;
                        // Uses the same wait rule as the serial path: polls of 10 ms, up to
                        // DelayTime/10 of them.
                        if (_intDelay >= (DelayTime / 10)) break;
                    } while (sk.Available <= 0);
                    Thread.Sleep(DelayTime > 1000 ? 150 : 50);
                    if (sk.Available > 0)
                    {
                        rcvData = new byte[sk.Available];
                        sk.GetStream().Read(rcvData, 0, rcvData.Length);
                        _fCount = (int)CommRtn.SUCCEED;
                    }
                    else _fCount = (int)CommRtn.TIMEOUT_RECIVE;
                }
                else _fCount = (int)CommRtn.ERROR_SEND;
            }
            catch
            {
                // IsConnected is refreshed from the socket, so that when the link has dropped the
                // next Communication reconnects.
                IsConnected = sk.Connected;
                _fCount = (int)CommRtn.ERROR_RECIVE;
            }
            return _fCount;
        }
        #endregion
    }
}
