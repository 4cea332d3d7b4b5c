/*
 * Stores one reader's settings as plain properties: department, type, connection mode, device
 * address, a port number, client and host IP and port, mask, gateway and MAC as text, and an
 * enabled flag. The string constants name the table and its fields. The constructor fills in
 * defaults that match those of TcpipParameters and DeviceParameters. The file also declares the
 * delegate types for card-number and command events.
 */
using System;

namespace SOLRINIX.Device.UHFReader
{
    public class UHFReaderInfo : SOLRINIX.Bases.BaseInfo, ICloneable 
    {
        /// <summary>
        /// These strings match the property names below, except TABLE and DEVICEID; no DeviceID
        /// property is declared in this class.
        /// </summary>
        public const String TABLE = "UHFReader";
        public const String DEPARTID = "DepartID";
        public const String COMMODE = "ComMode";
        public const String TYPE = "Type";
        public const String ADDRESS = "Address";
        public const String COMPORT = "ComPort";
        public const String CLIENTIP = "ClientIP";
        public const String CLIENTPORT = "ClientPort";
        public const String HOSTIP = "HostIP";
        public const String HOSTPORT = "HostPort";
        public const String SUBNETMASK = "SubnetMask";
        public const String GATEWAY = "Gateway";
        public const String MACADDRESS = "MacAddress";
        public const String DEVICEID = "DeviceID";
        public const String ENABLED = "Enabled";

        private int _departID;
        public int DepartID
        {
            get { return _departID; }
            set { _departID = value; }
        }

        private int _type; 
        public int Type
        {
            get { return _type; }
            set { _type = value; }
        }

        private int _ComMode;
        public int ComMode
        {
            get { return _ComMode; }
            set { _ComMode = value; }
        }

        private int _address;
        public int Address
        {
            get { return _address; }
            set { _address = value; }
        }

        private int _comPort; 
        public int ComPort
        {
            get { return _comPort; }
            set { _comPort = value; }
        }

        private string _clientIP;
        public string ClientIP
        {
            get { return _clientIP; }
            set { _clientIP = value; }
        }

        private int _clientPort;
        public int ClientPort
        {
            get { return _clientPort; }
            set { _clientPort = value; }
        }

        private string _HostIP;
        public string HostIP
        {
            get { return _HostIP; }
            set { _HostIP = value; }
        }

        private int _HostPort;
        public int HostPort
        {
            get { return _HostPort; }
            set { _HostPort = value; }
        }

        private string _subnetMask;
        public string SubnetMask
        {
            get { return _subnetMask; }
            set { _subnetMask = value; }
        }

        private string _gateway;
        public string Gateway
        {
            get { return _gateway; }
            set { _gateway = value; }
        }

        private string _macAddress;
        public string MacAddress
        {
            get { return _macAddress; }
            set { _macAddress = value; }
        }

        private bool _enabled;
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        /// <summary>
        /// ClientIP, ClientPort, SubnetMask, Gateway and MacAddress equal the defaults of a new
        /// TcpipParameters, and Address equals the default of DeviceParameters, so the text and
        /// byte forms start out alike. HostPort is one above ClientPort.
        /// </summary>
        public UHFReaderInfo() : base()
        {
            DepartID = 1;
            Type = 0;
            ComMode = 0;
            ComPort = 1;
            Address = 0xFFFF;
            ClientIP = "192.168.1.115";
            ClientPort = 49152;
            HostIP = "192.168.1.254";
            HostPort = 49153;
            SubnetMask = "255.255.255.0";
            Gateway = "192.168.1.1";
            MacAddress = "5E-45-A2-6C-30-1E";
            Enabled = true;
        }

        #region ICloneable Members
        public object Clone()
        {
            // This is a shallow copy. The fields declared here are ints, bools and strings, so
            // changing the copy's properties leaves this object as it was.
            return base.MemberwiseClone();
        }
        #endregion


    }


    public delegate void CardNOReceivedEventHandler(object sender, CardNOReceivedEventArgs e);

    /// <summary>
    /// This is the signature of PDataManage.CommandReceived, which its instance InputManage raises
    /// once per recognised frame.
    /// </summary>
    public delegate void CommandReceivedEventHandler(object sender,CommandReceivedEventArgs e);
}
