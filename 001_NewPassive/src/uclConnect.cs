/*
 * Lets the user open and close a reader link over either a serial port or a network address, then
 * shows what the reader reports about itself. The Communication setter chooses which of the two
 * panels is visible and fills it from the shared SSOption settings, and Load applies the stored
 * mode and values once. Each Connect handler calls SystemPub.PComm.Connect and then GetInfomation,
 * treating 0 as success, and closes the link again if the reader gives no information. A disabled
 * Connect button stands for "connected": SendKey reads it, and UnloadPara copies the edited values
 * back into SSOption.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;
using System.Resources;
using SOLRINIX.Components;
using SOLRINIX.Bases;
using SOLRINIX.Device;
using SOLRINIX.Device.UHFReader;

namespace NewPassive
{
    public partial class uclConnect : NewPassive.uclBasic
    {
        /// <summary>
        /// Starts as Serial, which is also what the getter returns if Load finds a stored mode
        /// other than 0 or 1.
        /// </summary>
        private CommType _communication = CommType.Serial;
        public uclConnect()
        {
            InitializeComponent();

            // The port list is built only here, so a port that appears after construction is not
            // offered.
            foreach (String portName in SerialPort.GetPortNames())
            {
                cmbPortName.Items.Add(portName);
            }

            // With no ports the list stays empty and unselected, so a serial connect then passes
            // an empty port name.
            if (cmbPortName.Items.Count > 0) cmbPortName.SelectedIndex = 0;
        }

        #region User Code
        [Category("Communication Type")]
        public override object Communication
        {
            get { return _communication; }

            set
            {
                // The object is unboxed to CommType, so callers pass an enum value such as
                // CommType.Net.
                _communication = (CommType)value;

                // Besides switching panels, the setter overwrites the shown fields with the stored
                // SSOption values, discarding unsaved edits in that panel.
                switch (_communication)
                {
                    case CommType.Serial:
                        cmbPortName.Text = SSOption.PortName;
                        cmbBaudRate.Text = SSOption.BaudRate.ToString();
                        pnlNetWork.Visible = false;
                        pnlSerial.Visible = true;
                        break;
                    // Any value other than Serial falls through to the network layout.
                    case CommType.Net:
                    default:
                        txtIP.Text = SSOption.IP;
                        ltxtIPPort.Text = SSOption.IPPort.ToString();
                        pnlSerial.Visible = false;
                        pnlNetWork.Visible = true;
                        break;

                }
            }
        }

        public override void ChangeLanguage()
        {
            switch (SSOption.Language)
            {
                case SConsts.LanguageType.Chinese:
                    lblPortName.Text = "串行端口选择:";
                    lblBaudRate.Text = "波特率选择:";
                    lblIP.Text = "远程IP地址:";
                    lblIPPort.Text = "远程端口:";
                    btnSerialConnect.Text = "联机(&C)";
                    btnNetConnect.Text = "联机(&C)";
                    btnSerialDisConnect.Text = "断开(&D)";
                    btnNetDisConnect.Text = "断开(&D)";
                    break;
                default:
                    lblPortName.Text = "Serial Port:";
                    lblBaudRate.Text = "BaudRate:";
                    lblIP.Text = "Remote Address:";
                    lblIPPort.Text = "Remote Port:";
                    btnSerialConnect.Text = "Connect(&C)";
                    btnNetConnect.Text = "Connect(&C)";
                    btnSerialDisConnect.Text = "DisConnect(&D)";
                    btnNetDisConnect.Text = "DisConnect(&D)";
                    break;
            }
            // Redraws the reader summary in the new language from whatever PComm last read.
            ShowTitle(SystemPub.PComm.ReadInformation);
        }

        /// <summary>
        /// Escape closes whichever link is open; each panel is checked on its own, by whether its
        /// Connect button is disabled.
        /// </summary>
        public override void SendKey(Object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                if (!btnNetConnect.Enabled)
                {
                    btnNetDisConnect_Click(sender, e);
                }

                if (!btnSerialConnect.Enabled)
                {
                    btnSerialDisConnect_Click(sender, e);
                }
            }
        }
        #endregion

        #region Event
        private void uclConnect_Enter(object sender, EventArgs e)
        {
            ChangeLanguage();
        }

        private void uclConnect_Load(object sender, EventArgs e)
        {
            // Only 0 and 1 are mapped; any other stored value leaves the designer layout, with the
            // serial panel showing.
            switch (SSOption.Communication)
            {
                case 0:
                    Communication = CommType.Serial;
                    break;
                case 1:
                    Communication = CommType.Net;
                    break;
            }
            // Both panels are filled whatever the mode, so the hidden panel also holds the stored
            // values.
            cmbPortName.Text = SSOption.PortName;
            cmbBaudRate.Text = SSOption.BaudRate.ToString();
            txtIP.Text = SSOption.IP;
            ltxtIPPort.Text = SSOption.IPPort.ToString();
        }
        private void ShowTitle(DeviceParameters info)
        {
            // Only the Chinese and English codes write the text; any other code leaves the previous
            // text in place but still shows the label.
            switch (SSOption.Language)
            {
                case SConsts.LanguageType.Chinese:
                    // Type "A" selects the active-reader wording and any other value the passive
                    // one.
                    lblResult.Text = (info.Type == "A" ? "有源读卡器" : "无源读卡器") + "\n\r\n\r读 卡 器 版 本: " + info.Version + "\n\r\n\r读卡器通讯地址: " + info.Address;
                    break;
                case SConsts.LanguageType.English:
                    lblResult.Text = (info.Type == "A" ? "Active Reader" : "Passive Reader") + "\n\r\n\rReader Version: " + info.Version + "\n\r\n\rReader Address: " + info.Address + "\n\r\n\r";
                    break;
            }
            lblResult.Visible = true;
        }
        #endregion

        private void btnSerialConnect_Click(object sender, EventArgs e)
        {
            // Disabled before the blocking Connect call so a second click cannot start another
            // attempt; the last lines enable it again only on failure.
            btnSerialConnect.Enabled = false;
            lblResult.Visible = false;

            int iRtn;
            // Convert.ToInt32 throws FormatException if the baud text is empty, for example when
            // no rate is selected.
            iRtn = SystemPub.PComm.Connect(cmbPortName.Text, Convert.ToInt32(cmbBaudRate.Text), CommType.Serial);
            if (iRtn == 0)
            {
                iRtn = SystemPub.PComm.GetInfomation();
                if (iRtn == 0)
                {
                    ShowTitle(SystemPub.PComm.ReadInformation);

                    OutPut.OutPutMessage("联机成功!", "Connect Succeed!");
                }
                else
                {
                    // After a failure the summary is redrawn from a fresh DeviceParameters with
                    // address 0 instead of reader data.
                    DeviceParameters paras = new DeviceParameters();
                    paras.Address = 0;
                    ShowTitle(paras);
                    // The link opened but no reader answered, so it is closed again.
                    SystemPub.PComm.DisConnect();

                    OutPut.OutPutMessage("通讯失败!", "Communication Fail!", CommRtn.FAIL);
                }
            }
            else
            {
                DeviceParameters paras = new DeviceParameters();
                paras.Address = 0;
                ShowTitle(paras);

                OutPut.OutPutMessage("联机失败!", "Connect Fail!", CommRtn.FAIL);
            }
            // iRtn holds the code of the last step run, so a failed GetInfomation also re-enables
            // Connect: Connect returns 0, GetInfomation returns nonzero, so Connect ends enabled
            // and DisConnect disabled.
            btnSerialConnect.Enabled = (iRtn != 0);
            btnSerialDisConnect.Enabled = (!btnSerialConnect.Enabled);
        }

        private void btnSerialDisConnect_Click(object sender, EventArgs e)
        {
            int iRtn;
            iRtn = SystemPub.PComm.DisConnect();
            if (iRtn == 0) OutPut.OutPutMessage("断开连接成功!", "DisConnect Succeed!");
            else OutPut.OutPutMessage("断开连接失败!", "DisConnect Fail!", CommRtn.FAIL);
            // If DisConnect fails, Connect stays disabled and DisConnect enabled, so the user can
            // try again.
            btnSerialConnect.Enabled = (iRtn == 0);
            btnSerialDisConnect.Enabled = (!btnSerialConnect.Enabled);

            // The summary is reset to address 0 whether or not the disconnect succeeded.
            DeviceParameters paras = new DeviceParameters();
            paras.Address = 0;
            ShowTitle(paras);
        }

        private void btnNetConnect_Click(object sender, EventArgs e)
        {
            btnNetConnect.Enabled = false;
            lblResult.Visible = false;

            // The early return skips the closing state update, so the button is enabled again here
            // by hand.
            if (!BaseRegexValidate.IsIPv4(txtIP.Text.Trim()))
            {
                OutPut.OutPutMessage("IP地址错误!", "IP Address Error!", CommRtn.FAIL);
                btnNetConnect.Enabled = true;
                return;
            }

            // The port box takes only digits, at most five, so the parsed value lies between 0 and
            // 99999; an empty box makes Convert.ToInt32 throw.
            int iRtn = SystemPub.PComm.Connect(txtIP.Text, Convert.ToInt32(ltxtIPPort.Text), CommType.Net);
            if (iRtn == 0)
            {
                iRtn = SystemPub.PComm.GetInfomation();

                if (iRtn == 0)
                {
                    ShowTitle(SystemPub.PComm.ReadInformation);
                    
                    OutPut.OutPutMessage("联机成功!", "Connect Succeed!");
                }
                else
                {
                    DeviceParameters paras = new DeviceParameters();
                    paras.Address = 0;
                    ShowTitle(paras);
                    // The link opened but no reader answered, so it is closed again.
                    SystemPub.PComm.DisConnect();

                    OutPut.OutPutMessage("通讯失败!", "Communication Fail!", CommRtn.FAIL);
                }
            }
            else
            {
                DeviceParameters paras = new DeviceParameters();
                paras.Address = 0;
                ShowTitle(paras);

                OutPut.OutPutMessage("联机失败!", "Connect Fail!", CommRtn.FAIL);

            }

            // Same rule as the serial handler: Connect stays enabled after any failing step,
            // DisConnect only after both calls return 0.
            btnNetConnect.Enabled = (iRtn != 0);
            btnNetDisConnect.Enabled = (!btnNetConnect.Enabled);
        }

        private void btnNetDisConnect_Click(object sender, EventArgs e)
        {
            int iRtn;
            iRtn = SystemPub.PComm.DisConnect();
            if (iRtn == 0) OutPut.OutPutMessage("断开连接成功!", "DisConnect Succeed!");
            else OutPut.OutPutMessage("断开连接失败!", "DisConnect Fail!", CommRtn.FAIL);
            btnNetConnect.Enabled = (iRtn == 0);
            btnNetDisConnect.Enabled = (!btnNetConnect.Enabled);

            DeviceParameters paras = new DeviceParameters();
            paras.Address = 0;
            ShowTitle(paras);
        }

        /// <summary>
        /// Saves the fields of both panels into SSOption whatever the current mode; an empty baud
        /// box throws in Convert.ToInt32 before the IP settings are written.
        /// </summary>
        public void UnloadPara()
        {
            SSOption.PortName = this.cmbPortName.Text;
            SSOption.BaudRate = Convert.ToInt32(this.cmbBaudRate.Text);
            SSOption.IP = txtIP.Text;
            SSOption.IPPort = Convert.ToInt32(ltxtIPPort.Text);
        }
    }
}
