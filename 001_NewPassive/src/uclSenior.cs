/*
 * A settings page that reads and writes reader parameters through SystemPub.PComm, laid out as
 * four tabs: TCP/IP, SYRIS, address, and a page of one-shot commands (tag encryption, soft reset,
 * two IO outputs). The shared Get/Set/Default buttons act on whichever of the first two tabs is
 * selected, chosen by tabPara.SelectedIndex, and the button panel is hidden on the fourth tab.
 * Every device call returns an int flag where 0 means success, and each outcome is reported
 * through OutPut.OutPutMessage with a Chinese and an English text. Successful TCP/IP and address
 * operations also update the shared SystemPub state, and entering the control reloads the address
 * boxes and reapplies the language.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using SOLRINIX;
using SOLRINIX.Device;
using SOLRINIX.Bases;
using SOLRINIX.Device.UHFReader;

namespace NewPassive
{
    public partial class uclSenior : uclBasic
    {
        /// <summary>
        /// Builds the designer-defined tabs, boxes and buttons and wires their handlers; nothing is
        /// read from the device until the control is entered or a button is pressed.
        /// </summary>
        public uclSenior()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs each time the control gains focus, so both address boxes show the address cached in
        /// SystemPub.PComm.ReadInformation, which btnAddress_Click updates after a successful
        /// write. The new-address box starts equal to the old one, so pressing Set Address without
        /// editing rewrites the same value. ChangeLanguage runs here so the texts follow a language
        /// option changed while the control was not active.
        /// </summary>
        private void uclSenior_Enter(object sender, EventArgs e)
        {
            txtOldAddr.Text = SystemPub.PComm.ReadInformation.Address.ToString();
            utxtNewAddr.Text = SystemPub.PComm.ReadInformation.Address.ToString();
            ChangeLanguage();
        }

        #region override function

        public override void ChangeLanguage()
        {
            // Only the Chinese setting gets the Chinese texts; any other SSOption.Language value
            // falls to default and gets English. These assignments replace the designer texts, so
            // a caption edited only in the designer is overwritten on the first Enter.
            switch (SSOption.Language)
            {
                case SConsts.LanguageType.Chinese:
                    tabTcpip.Text = "TCPIP参数";
                    tabSyris.Text = "SYRIS参数";
                    tabAddress.Text = "地址参数";
                    tabSenior.Text = "高级参数";
                    btnGetPara.Text = "获取参数(&G)";
                    btnSetPara.Text = "设置参数(&S)";
                    btnDefault.Text = "默认参数(&D)";

                    grbTCPIP.Text = "TCPIP参数设置";
                    lblTCPIP.Text = "IP地址:";
                    lblTCPPort.Text = "IP端口:";
                    lblTCPMask.Text = "子网掩码:";
                    lblTCPGateway.Text = "网关地址";
                    lblTCPMac.Text = "MAC地址:";
                    grbSYRIS.Text = "SYRIS 配置";
                    grbAddress.Text = "Address 配置";
                    lblOldAddr.Text = "原有通讯地址:";
                    lblNewAddr.Text = "待设置通讯地址:";
                    btnAddress.Text = "设置地址";
                    grbEncrypt.Text = "加密";
                    grbReset.Text = "软重启";
                    grbRemote.Text = "IO输出";
                    btnIO1Open.Text = "IO1 开";
                    btnIO2Open.Text = "IO2 开";
                    btnIO1Close.Text = "IO1 关";
                    btnIO2Close.Text = "IO2 关";
                    btnSecret.Text = "标签加密(F9)";
                    btnReset.Text = "软重启";
                    break;
                default:
                    tabTcpip.Text = "TCPIP Parameters";
                    tabSyris.Text = "SYRIS Parameters";
                    tabAddress.Text = "Address Parameters";
                    tabSenior.Text = "Senior Parameters";
                    btnGetPara.Text = "Get Para(&G)";
                    btnSetPara.Text = "Set Para(&S)";
                    btnDefault.Text = "Default(&D)";

                    grbTCPIP.Text = "TCPIP Config";
                    lblTCPIP.Text = "IP Address";
                    lblTCPPort.Text = "IP Port:";
                    lblTCPMask.Text = "Subnet Mask:";
                    lblTCPGateway.Text = "GateWay:";
                    lblTCPMac.Text = "Mac Address:";
                    grbSYRIS.Text = "SYRIS Config";
                    lblOldAddr.Text = "Old Address:";
                    lblNewAddr.Text = "New Address:";
                    btnAddress.Text = "Set Address";
                    grbAddress.Text = "Address Config";
                    grbEncrypt.Text = "Encrypt Tag";
                    grbReset.Text = "SoftReset";
                    grbRemote.Text = "IO Output";
                    btnIO1Open.Text = "IO1 Open";
                    btnIO2Open.Text = "IO2 Open";
                    btnIO1Close.Text = "IO1 Close";
                    btnIO2Close.Text = "IO2 Close";
                    btnSecret.Text = "Encrypt Tag(F9)";
                    btnReset.Text = "SoftReset";
                    break;
            }
        }
        #endregion

        #region btnDefault_Click and btnSetPara_Click and btnGetPara_Click

        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Index 0 is the TCP/IP tab and 1 the SYRIS tab; the address tab (2) matches no case,
            // so the button does nothing there, and on the fourth tab the panel is hidden by
            // tabPara_SelectedIndexChanged.
            switch (tabPara.SelectedIndex)
            {
                case 0:
                    DefaultTcpip();
                    break;
                case 1:
                    DefaultSyris();
                    break;
            }
        }

        /// <summary>
        /// 设置参数
        /// </summary>
        private void btnSetPara_Click(object sender, EventArgs e)
        {
            // The button stays disabled while the device call runs on the UI thread and is
            // re-enabled once the chosen Set method returns.
            btnSetPara.Enabled = false;
            switch (tabPara.SelectedIndex)
            {
                case 0:
                    SetTcpip();
                    break;
                case 1:
                    SetSyris();
                    break;
            }
            btnSetPara.Enabled = true;
        }

        /// <summary>
        /// 获取参数
        /// </summary>
        private void btnGetPara_Click(object sender, EventArgs e)
        {
            // Same index dispatch and same disable/re-enable pattern as btnSetPara_Click.
            btnGetPara.Enabled = false;
            switch (tabPara.SelectedIndex)
            {
                case 0:
                    GetTcpip();
                    break;
                case 1:
                    GetSyris();
                    break;
            }
            btnGetPara.Enabled = true;
        }
        #endregion

        #region TCPIP

        #region Set Tcpip
        /// <summary>
        /// 设置TCP/IP
        /// </summary>
        private void SetTcpip()
        {
            // All five fields are validated before GetTcpipParaInfo runs, so the reader never
            // receives a partly parsed set.
            if (!BaseRegexValidate.IsIPv4(txtTCPIP.Text.Trim()))
            {
                OutPut.OutPutMessage("IP地址错误!", "IP Address Error!", CommRtn.FAIL);
                return;
            }
            if (!BaseRegexValidate.IsIPv4(txtTCPMask.Text.Trim()))
            {
                OutPut.OutPutMessage("子网掩码错误!", "Subnet Mask Error!", CommRtn.FAIL);
                return;
            }
            if (!BaseRegexValidate.IsIPv4(txtTCPGateway.Text.Trim()))
            {
                OutPut.OutPutMessage("网关地址错误!", "GateWay Error!", CommRtn.FAIL);
                return;
            }
            if (!BaseRegexValidate.IsMac(txtTCPMac.Text.Trim()))
            {
                OutPut.OutPutMessage("Mac地址错误!", "Mac Address Error!", CommRtn.FAIL);
                return;
            }
            // Only checks that the text parses as an int; no range is applied here, and the box's
            // MaxLength of 5 bounds how many digits the user can type.
            if (!int.TryParse(txtTCPPort.Text, out _))
            {
                OutPut.OutPutMessage("端口错误!", "Port Error!", CommRtn.FAIL);
                return;
            }
            // The fields are read again from the text boxes to build the structure sent by
            // SetTcpip. On flag 0 the shared SystemPub.TcpipParameter is replaced with
            // data.Clone(), so later readers of that field see the values just written; on failure
            // the shared value is left as it was.
            TcpipParameters data = GetTcpipParaInfo();
            int flag = SystemPub.PComm.SetTcpip(data);
            if (flag == 0)
            {
                SystemPub.TcpipParameter = data.Clone();
                OutPut.OutPutMessage("设置Tcpip成功!", "Set Tcpip Succeed!", CommRtn.SUCCEED);
            }
            else
            {
                OutPut.OutPutMessage("设置Tcpip失败!", "Set Tcpip Fail!", CommRtn.FAIL);
            }
        }
        #endregion

        #region Get Tcpip
        /// <summary>
        /// 获取TCP/IP
        /// </summary>
        public void GetTcpip()
        {
            // Passing SystemPub.TcpipParameter by ref lets the call fill the shared field
            // directly; the boxes are refreshed from it only on flag 0, so a failed read leaves
            // the previous text on screen.
            int flag = SystemPub.PComm.GetTcpip(ref SystemPub.TcpipParameter);
            if (flag == 0)
            {
                OutPut.OutPutMessage("获取Tcpip成功!", "Get Tcpip Succeed!", CommRtn.SUCCEED);
                ShowTcpipParaInfo(SystemPub.TcpipParameter);
            }
            else
            {
                OutPut.OutPutMessage("获取Tcpip失败!", "Get Tcpip Fail", CommRtn.FAIL);
            }
        }
        #endregion

        #region Show Tcpip Info
        /// <summary>
        /// 将TCP/IP参数显示到控件上
        /// </summary>
        /// <param name="info">TCP/IP参数</param>
        private void ShowTcpipParaInfo(TcpipParameters info)
        {
            try
            {
                // Each field is formatted by its own TcpipParameters method; any exception raised
                // while filling the boxes is caught and its full text shown in a message box
                // rather than leaving the click handler.
                txtTCPIP.Text = info.IPToString();
                txtTCPMask.Text = info.MaskToString();
                txtTCPGateway.Text = info.GateWayToString();
                txtTCPPort.Text = info.Port.ToString();
                txtTCPMac.Text = info.MacToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #region Get Tcpip Info
        /// <summary>
        /// 将控件上参数添加到结构体里
        /// </summary>
        /// <returns>结构体</returns>
        private TcpipParameters GetTcpipParaInfo()
        {
            // Fills a new structure from the raw box texts in the same field order that
            // ShowTcpipParaInfo displays them; Convert.ToInt32 throws on port text that is not a
            // number, which SetTcpip's TryParse check rules out before this runs.
            TcpipParameters para = new TcpipParameters();
            para.SetIP(txtTCPIP.Text);
            para.SetMask(txtTCPMask.Text);
            para.SetGateWay(txtTCPGateway.Text);
            para.Port = Convert.ToInt32(txtTCPPort.Text);
            para.SetMac(txtTCPMac.Text);
            return para;
        }
        #endregion

        #region Default Tcpip
        /// <summary>
        /// 设置默认TCPIP参数
        /// </summary>
        private void DefaultTcpip()
        {
            // The defaults are whatever a freshly constructed TcpipParameters holds; they only
            // reach the text boxes, and the reader is not changed until Set Para is pressed.
            TcpipParameters data = new TcpipParameters();
            ShowTcpipParaInfo(data);
        }
        #endregion


        #endregion

        #region SYRIS
        /// <summary>
        /// 初始化Syris
        /// </summary>
        private void InitSyris()
        {
            // Sends the same buffer that SetSyris sends, built from the SN box and the chosen ID;
            // only the device call differs.
            int flag = SystemPub.PComm.InitSyris(SetSyrisBuffer());
            if (flag == 0)
            {
                OutPut.OutPutMessage("初始化Syris成功!", "Init Syris Succeed!", CommRtn.SUCCEED);
            }
            else
            {
                OutPut.OutPutMessage("初始化Syris失败!", "Init Syris Fail!", CommRtn.FAIL);
            }
        }
        #region  Set Syris
        /// <summary>
        /// 设置Syris
        /// </summary>
        private void SetSyris()
        {
            int flag = SystemPub.PComm.SetSyris(SetSyrisBuffer());
            if (flag == 0)
            {
                OutPut.OutPutMessage("设置Syris成功!", "Set Syris Succeed!", CommRtn.SUCCEED);
            }
            else
            {
                OutPut.OutPutMessage("设置Syris失败!", "Set Syris Fail!", CommRtn.FAIL);
            }
        }
        #endregion

        #region Get Syris
        /// <summary>
        /// 获取Syris
        /// </summary>
        public void GetSyris()
        {
            // para starts empty and the call replaces it through ref; ShowSyris decodes it only
            // when the flag is 0.
            byte[] para = new byte[0];
            int flag = SystemPub.PComm.GetSyris(ref para);
            if (flag == 0)
            {
                OutPut.OutPutMessage("获取Syris成功!", "Get Syris Succeed!", CommRtn.SUCCEED);
                ShowSyris(para);
            }
            else
            {
                OutPut.OutPutMessage("获取Syris失败!", "Get Syris Fail", CommRtn.FAIL);
            }
        }
        #endregion

        #region Show Syris
        /// <summary>
        /// 将Syris参数显示到控件上
        /// </summary>
        /// <param name="para">Syris参数</param>
        private void ShowSyris(byte[] para)
        {
            try
            {
                // The buffer is read as ASCII text mirroring SetSyrisBuffer: characters 0-7 are
                // the SN and character 8 is the ID digit. For "000000013" followed by padding, the
                // SN becomes "00000001" and digit 3 selects index 2, the item "3". A digit 0 gives
                // -1 and is clamped to index 0. A buffer shorter than 9 characters, a non-digit at
                // position 8, or a 9 (index 8, past the eight items) throws, and the catch shows
                // the exception text.
                string str = System.Text.Encoding.ASCII.GetString(para, 0, para.Length);
                txtSyrisSN.Text = str.Substring(0, 8);
                cmbSyrisID.SelectedIndex = Convert.ToInt32(str.Substring(8, 1)) - 1 >= 0 ? Convert.ToInt32(str.Substring(8, 1)) - 1 : 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #region Set Syris Buffer
        /// <summary>
        /// 将Syris参数添加到字节数组里
        /// </summary>
        /// <returns>字节数组</returns>
        private byte[] SetSyrisBuffer()
        {
            // Layout: the ASCII bytes of the SN text (at most 8, the box's MaxLength), one ASCII
            // digit for the ID (SelectedIndex 0..7 becomes '1'..'8'), then 10 zero bytes. With SN
            // "00000001" and ID "1" the result is 8 + 1 + 10 = 19 bytes. With no item selected,
            // SelectedIndex is -1 and the digit written is '0'.
            List<byte> buffer = new List<byte>();
            byte[] b = System.Text.Encoding.ASCII.GetBytes(txtSyrisSN.Text);
            buffer.AddRange(b);
            b = System.Text.Encoding.ASCII.GetBytes((cmbSyrisID.SelectedIndex + 1).ToString());
            buffer.AddRange(b);
            byte[] card = new byte[10];
            buffer.AddRange(card);
            return buffer.ToArray();
        }
        #endregion

        #region Default Syris
        /// <summary>
        /// 设置默认SYRIS
        /// </summary>
        private void DefaultSyris()
        {
            // The SN becomes the last two digits of the current year followed by "000001", eight
            // characters for a four-digit year, matching the SN slot read by ShowSyris; the ID
            // resets to the first item, "1".
            string temp = DateTime.Now.Year.ToString();
            txtSyrisSN.Text = temp.Substring(2, 2) + "000001";
            cmbSyrisID.SelectedIndex = 0;
        }
        #endregion

        #endregion

        #region tabPara_SelectedIndexChanged
        private void tabPara_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 3 is the command page, whose actions have their own buttons, so the shared
            // Get/Set/Default panel is hidden there and shown again on any other tab.
            if (tabPara.SelectedIndex >= 3)
            {
                pnlBtnBasic.Visible = false;
            }
            else
            {
                pnlBtnBasic.Visible = true;
            }
        }
        #endregion

        #region Address
        private void btnAddress_Click(object sender, EventArgs e)
        {
            // The new-address box is masked to at most five numeric digits. On flag 0 the cached
            // ReadInformation.Address is updated as well, so the old-address box and the next
            // Enter show the new value; on failure the cache stays unchanged.
            int flag = SystemPub.PComm.SetAddress(Convert.ToInt32(utxtNewAddr.Text));
            if (flag == 0)
            {
                SystemPub.PComm.ReadInformation.Address = Convert.ToInt32(utxtNewAddr.Text);
                txtOldAddr.Text = SystemPub.PComm.ReadInformation.Address.ToString();
                OutPut.OutPutMessage("设置通讯地址成功!", "Set Address Succeed!", CommRtn.SUCCEED);
            }
            else
            {
                OutPut.OutPutMessage("设置通讯地址失败!", "Set Address Fail!", CommRtn.FAIL);
            }
        }
        #endregion

        #region Secret
        private void SecretCard()
        {
            // Shared by btnSecret and the F9 key in SendKey; SetSecret takes no input from this
            // control, and only its flag decides the message.
            int flag = SystemPub.PComm.SetSecret();
            if (flag == 0)
            {
                OutPut.OutPutMessage("加密卡成功!", "Encrypt Card Succeed!", CommRtn.SUCCEED);
            }
            else
            {
                OutPut.OutPutMessage("加密卡失败!", "Encrypt Card Fail!", CommRtn.FAIL);
            }
        }
        private void btnSecret_Click(object sender, EventArgs e)
        {
            SecretCard();
        }
        #endregion

        #region Reset
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Takes no input from the page; only the returned flag decides which message is shown.
            int flag = SystemPub.PComm.SetReset();
            if (flag == 0)
            {
                OutPut.OutPutMessage("软重启成功!", "Soft Reset Succeed!", CommRtn.SUCCEED);
            }
            else
            {
                OutPut.OutPutMessage("软重启失败!", "Soft Reset Fail!", CommRtn.FAIL);
            }
        }
        #endregion

        #region F2-F12
        public override void SendKey(object sender, KeyEventArgs e)
        {
            // Only F9 is handled, and only while the fourth tab is selected, where btnSecret is
            // shown; other keys and tabs are ignored.
            Keys key = e.KeyCode;
            switch (key)
            {
                case Keys.F9:
                    {
                        if (tabPara.SelectedIndex == 3)
                            SecretCard();
                        break;
                    }
            }
        }
        #endregion

        #region Remote buzzer light Click
        private void Remote(int position, int state)
        {
            // position and state are cast to byte for SetRemote. The message formats position with
            // "0 ", giving for example "2 ", and treats any state above 0 as open, so a successful
            // Remote(2, 0) reports "IO2 关 成功!" in Chinese.
            int flag = SystemPub.PComm.SetRemote((byte)position, (byte)state);
            if (flag == 0)
            {
                OutPut.OutPutMessage("IO" + position.ToString("0 ") + (state > 0 ? "开" : "关") + " 成功!", "IO" + position.ToString("0 ") + (state > 0 ? "Open" : "Close") + "Succeed!", CommRtn.SUCCEED);
            }
            else
            {
                OutPut.OutPutMessage("IO" + position.ToString("0 ") + (state > 0 ? "开" : "关") + " 失败!", "IO" + position.ToString("0 ") + (state > 0 ? "Open" : "Close") + "Fail!", CommRtn.FAIL);
            }
        }
        private void btnIO1Open_Click(object sender, EventArgs e)
        {
            Remote(1, 1);
        }
        private void btnIO1Close_Click(object sender, EventArgs e)
        {
            Remote(1, 0);
        }
        private void btnIO2Open_Click(object sender, EventArgs e)
        {
            Remote(2, 1);
        }
        private void btnIO2Close_Click(object sender, EventArgs e)
        {
            Remote(2, 0);
        }
        private void btnInitSyris_Click(object sender, EventArgs e)
        {
            // Disabled during InitSyris and re-enabled when it returns, in the same way as the Get
            // and Set buttons.
            btnInitSyris.Enabled = false;
            InitSyris();
            btnInitSyris.Enabled = true;
        }
        #endregion
    }
}
