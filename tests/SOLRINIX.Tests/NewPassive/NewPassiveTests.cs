/*
 * Drives the whole program through its main form as a user would, against a reader process that
 * StandIn starts with two known EPC cards. Each job is judged by the last line of the message
 * list. The constructor opens frmMain in English and picks up its connection, EPC-writing and
 * advanced-settings pages. Each test connects over TCP first and then works one page's buttons and
 * boxes. Dispose closes SystemPub's shared link before the form and the reader go, so no test
 * inherits a link.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using NewPassive;
using SOLRINIX.Components;
using Xunit;

namespace SOLRINIX.Tests.Passive
{
    /// <summary>
    /// Each job of the program, through its pages as frmMain joins them, against the reader
    /// stand-in. All of them share SystemPub's reader, so they run one after another.
    /// </summary>
    [Collection("NewPassive")]
    public class NewPassiveTests : IDisposable
    {
        const string Epc1 = "E20000001234567890ABCDEF";
        const string Epc2 = "E2000000FEDCBA0987654321";
        /// <summary>
        /// Two cards let appoint mode list and tell tags apart; a single Identify returns Epc1.
        /// </summary>
        readonly StandIn reader = new StandIn("uhf_reader.py", "--epc " + Epc1 + " --epc " + Epc2);
        frmMain form;
        object connect, writeEPC, senior;

        public NewPassiveTests()
        {
            Ui.Run(() =>
            {
                form = new frmMain();
                form.Show();
                // Index 1 is English, and every message asserted below is its English text.
                Ui.Get<ComboBox>(form, "cmbLanguage").SelectedIndex = 1;
                connect = Ui.Get<object>(form, "uclConnect");
                writeEPC = Ui.Get<object>(form, "uclWriteEPC");
                senior = Ui.Get<object>(form, "uclSenior");
                Application.DoEvents();
            });
        }

        public void Dispose()
        {
            Ui.Run(() =>
            {
                // SystemPub.PComm is one shared link, so it must be closed here or the next test
                // would start connected.
                SystemPub.PComm.DisConnect();
                form.Dispose();
            });
            reader.Dispose();
        }

        string LastMessage
        {
            get
            {
                ListBox messages = Ui.Get<ListBox>(form, "lstMessage");
                // An empty list gives "", so a failing assertion reports the text rather than an
                // index error.
                return messages.Items.Count == 0 ? "" : messages.Items[messages.Items.Count - 1].ToString();
            }
        }

        void AssertMessage(string text, bool failed = false)
        {
            // Matched at the end because entries can carry text before the message; only failure
            // entries contain ×.
            Assert.EndsWith(text, LastMessage);
            Assert.Equal(failed, LastMessage.Contains("×"));
        }

        void Tab(int index)
        {
            Ui.Get<TabControl>(form, "tabMain").SelectedIndex = index;
            // DoEvents lets the page-switch handlers run before the next step touches the page.
            Application.DoEvents();
        }

        void ConnectByTcp(string ip)
        {
            Tab(0);
            // Index 1 is TCP and index 0 is the serial port.
            Ui.Get<ComboBox>(form, "cmbCommunication").SelectedIndex = 1;
            Ui.Get<TextBox>(connect, "txtIP").Text = ip;
            Ui.Get<LimitTextBox>(connect, "ltxtIPPort").Text = reader.Port.ToString();
            Ui.Click(connect, "btnNetConnect");
        }

        void Connected()
        {
            ConnectByTcp("127.0.0.1");
            AssertMessage("Connect Succeed!");
        }

        [Fact]
        public void ConnectByTcpShowsTheReaderAndRefusesABadAddress()
        {
            Ui.Run(() =>
            {
                // 300 is not a valid octet, so the address is refused and no link is left open.
                ConnectByTcp("127.0.0.300");
                AssertMessage("IP Address Error!", true);
                Assert.False(SystemPub.PComm.IsConnected);
                // A link to something that is not a reader is closed again.
                TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
                // This listener accepts the connection but never answers, so the program reports
                // failure and drops the link.
                silent.Start();
                Ui.Get<TextBox>(connect, "txtIP").Text = "127.0.0.1";
                Ui.Get<LimitTextBox>(connect, "ltxtIPPort").Text = ((IPEndPoint)silent.LocalEndpoint).Port.ToString();
                Ui.Click(connect, "btnNetConnect");
                AssertMessage("Communication Fail!", true);
                Assert.False(SystemPub.PComm.IsConnected);
                silent.Stop();
                Connected();
                // Once linked, the label shows the reader's address and the connect button stays
                // disabled.
                Assert.Contains("Reader Address: 1", Ui.Get<Label>(connect, "lblResult").Text);
                Assert.False(Ui.Get<Button>(connect, "btnNetConnect").Enabled);
            });
        }

        [Fact]
        public void ConnectBySerialPortThroughTheBridge()
        {
            string link = "/dev/ttyUSB7";
            // The process is killed in finally, so it does not outlive the test even when an
            // assertion fails.
            Process socat = reader.SerialBridge(link);
            try
            {
                Ui.Run(() =>
                {
                    Tab(0);
                    Ui.Get<ComboBox>(form, "cmbCommunication").SelectedIndex = 0;
                    // Port name and baud rate are typed into the combo boxes, so a device missing
                    // from the list can still be used.
                    Ui.Get<ComboBox>(connect, "cmbPortName").Text = link;
                    Ui.Get<ComboBox>(connect, "cmbBaudRate").Text = "9600";
                    Ui.Click(connect, "btnSerialConnect");
                    AssertMessage("Connect Succeed!");
                    Ui.Click(connect, "btnSerialDisConnect");
                    AssertMessage("DisConnect Succeed!");
                    Assert.True(Ui.Get<Button>(connect, "btnSerialConnect").Enabled);
                });
            }
            finally
            {
                socat.Kill();
            }
        }

        [Fact]
        public void DisconnectByButtonAndByEscape()
        {
            Ui.Run(() =>
            {
                Connected();
                Ui.Click(connect, "btnNetDisConnect");
                AssertMessage("DisConnect Succeed!");
                Assert.False(SystemPub.PComm.IsConnected);
                Connected();
                // Escape on the main form disconnects, as the button does.
                Ui.Key(form, Keys.Escape);
                AssertMessage("DisConnect Succeed!");
                Assert.True(Ui.Get<Button>(connect, "btnNetConnect").Enabled);
            });
        }

        [Fact]
        public void IdentifyShowsTheCardNumber()
        {
            Ui.Run(() =>
            {
                Connected();
                Tab(1);
                Ui.Click(writeEPC, "btnIdentify");
                AssertMessage("Identify Succeed!");
                // Value holds Epc1 as bare hex, while Text shows it through the hyphenated mask.
                Assert.Equal(Epc1, Ui.Get<UserTextBox>(writeEPC, "utxtCard").Value);
                Assert.Equal("E2-00-00-00-12-34-56-78-90-AB-CD-EF", Ui.Get<UserTextBox>(writeEPC, "utxtCard").Text);
            });
        }

        [Fact]
        public void ReadShowsTheBlock()
        {
            Ui.Run(() =>
            {
                Connected();
                Tab(1);
                Ui.Get<LimitTextBox>(writeEPC, "ltxtReadLength").Text = "4";
                Ui.Click(writeEPC, "btnRead");
                AssertMessage("Read Succeed!");
                // The four bytes returned are the first four bytes of Epc1.
                Assert.Equal("E2-00-00-00", Ui.Get<UserTextBox>(writeEPC, "utxtReadData").Text);
            });
        }

        [Fact]
        public void WriteThenReadBack()
        {
            Ui.Run(() =>
            {
                Connected();
                Tab(1);
                Ui.Get<ComboBox>(writeEPC, "cmbWriteBlock").SelectedIndex = 3;
                Ui.Get<LimitTextBox>(writeEPC, "ltxtWriteLength").Text = "3";
                Ui.Get<UserTextBox>(writeEPC, "utxtWriteData").Value = "A1B2C3";
                // An empty address fails the write and leaves the button usable.
                Ui.Get<LimitTextBox>(writeEPC, "ltxtWriteAddress").Text = "";
                Ui.Click(writeEPC, "btnWrite");
                AssertMessage("Write Fail!", true);
                Ui.Get<LimitTextBox>(writeEPC, "ltxtWriteAddress").Text = "0";
                Ui.Click(writeEPC, "btnWrite");
                AssertMessage("Write Succeed!");
                Ui.Get<ComboBox>(writeEPC, "cmbReadBlock").SelectedIndex = 3;
                Ui.Get<LimitTextBox>(writeEPC, "ltxtReadAddress").Text = "";
                // An empty read address fails the same way.
                Ui.Click(writeEPC, "btnRead");
                AssertMessage("Read Fail!", true);
                Ui.Get<LimitTextBox>(writeEPC, "ltxtReadAddress").Text = "0";
                Ui.Get<LimitTextBox>(writeEPC, "ltxtReadLength").Text = "3";
                Ui.Click(writeEPC, "btnRead");
                // Three bytes read from address 0 of the same block give back the data written.
                Assert.Equal("A1-B2-C3", Ui.Get<UserTextBox>(writeEPC, "utxtReadData").Text);
            });
        }

        [Fact]
        public void AppointModeListsCardsSelectsOneAndReadsAndWritesIt()
        {
            Ui.Run(() =>
            {
                Connected();
                Tab(1);
                // Appoint mode opens behind its password; the tests begin at the mode switch.
                Ui.Call(writeEPC, "btnAppoint_Click", writeEPC, EventArgs.Empty);
                DataGridView grid = Ui.Get<DataGridView>(writeEPC, "dgvShow");
                Ui.Click(writeEPC, "btnIdentify");
                // Both cards answer, so each gets a row and the message carries the count 02.
                AssertMessage("Identify Succeed!  [Count - 02]");
                Assert.Equal(2, grid.Rows.Count);
                // A repeat Identify adds no rows; it raises the count of cards already listed.
                Ui.Click(writeEPC, "btnIdentify");
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("2", grid["colCount", 1].Value);

                // A left click on row 1 selects the second card, Epc2.
                Ui.Call(writeEPC, "dgvShow_CellMouseClick", grid,
                    new DataGridViewCellMouseEventArgs(2, 1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
                AssertMessage("Select Card: E2-00-00-00-FE-DC-BA-09-87-65-43-21");

                // 12 bytes is the whole length of each EPC here, 24 hex digits.
                Ui.Get<LimitTextBox>(writeEPC, "ltxtAppointLen").Text = "12";
                Ui.Get<ComboBox>(writeEPC, "cmbWriteBlock").SelectedIndex = 3;
                Ui.Get<LimitTextBox>(writeEPC, "ltxtWriteAddress").Text = "1";
                Ui.Get<LimitTextBox>(writeEPC, "ltxtWriteLength").Text = "2";
                Ui.Get<UserTextBox>(writeEPC, "utxtWriteData").Value = "5A5B";
                Ui.Click(writeEPC, "btnWrite");
                AssertMessage("Write Succeed!");
                Ui.Get<ComboBox>(writeEPC, "cmbReadBlock").SelectedIndex = 3;
                Ui.Get<LimitTextBox>(writeEPC, "ltxtReadAddress").Text = "1";
                Ui.Get<LimitTextBox>(writeEPC, "ltxtReadLength").Text = "2";
                // The read also goes to the selected card and returns the two bytes just written.
                Ui.Click(writeEPC, "btnRead");
                AssertMessage("Read Succeed!");
                Assert.Equal("5A-5B", Ui.Get<UserTextBox>(writeEPC, "utxtReadData").Text);
            });
            // Only the selected card was written: the first card's user bank is still blank.
            byte[] read = new byte[0];
            // A direct read through the shared link returns 0, and after its leading 01 the two
            // bytes are still zero.
            Assert.Equal(0, SystemPub.PComm.GetEPCCard(ref read, 3, 1, 2));
            Assert.Equal("010000", SOLRINIX.Device.ConvertData.ByteArrayToHexString(read));
        }

        void SeniorTab(int index)
        {
            Tab(2);
            // tabPara picks the page inside the advanced settings tab.
            Ui.Get<TabControl>(senior, "tabPara").SelectedIndex = index;
            Application.DoEvents();
        }

        [Fact]
        public void TcpipGetSetAndDefault()
        {
            Ui.Run(() =>
            {
                Connected();
                SeniorTab(0);
                Ui.Click(senior, "btnGetPara");
                AssertMessage("Get Tcpip Succeed!");
                // Get fills the boxes from the reader, here the same IP as the TcpipParameters
                // default.
                Assert.Equal("192.168.1.115", Ui.Get<TextBox>(senior, "txtTCPIP").Text);
                Ui.Get<TextBox>(senior, "txtTCPIP").Text = "10.0.0.9";
                Ui.Get<TextBox>(senior, "txtTCPMask").Text = "255.255.0";
                Ui.Click(senior, "btnSetPara");
                AssertMessage("Subnet Mask Error!", true);
                Ui.Get<TextBox>(senior, "txtTCPMask").Text = "255.255.0.0";
                // The port is saved so it can be restored after the empty-port check.
                string port = Ui.Get<TextBox>(senior, "txtTCPPort").Text;
                Ui.Get<TextBox>(senior, "txtTCPPort").Text = "";
                Ui.Click(senior, "btnSetPara");
                AssertMessage("Port Error!", true);
                Ui.Get<TextBox>(senior, "txtTCPPort").Text = port;
                Ui.Click(senior, "btnSetPara");
                AssertMessage("Set Tcpip Succeed!");
                // A successful set also updates SystemPub.TcpipParameter.
                Assert.Equal("10.0.0.9", SystemPub.TcpipParameter.IPToString());
                Ui.Click(senior, "btnDefault");
                Assert.Equal("192.168.1.115", Ui.Get<TextBox>(senior, "txtTCPIP").Text);
                Ui.Click(senior, "btnGetPara");
                Assert.Equal("10.0.0.9", Ui.Get<TextBox>(senior, "txtTCPIP").Text);
                Assert.Equal("255.255.0.0", Ui.Get<TextBox>(senior, "txtTCPMask").Text);
            });
        }

        [Fact]
        public void SyrisGetSetDefaultAndInit()
        {
            Ui.Run(() =>
            {
                Connected();
                SeniorTab(1);
                TextBox serial = Ui.Get<TextBox>(senior, "txtSyrisSN");
                ComboBox id = Ui.Get<ComboBox>(senior, "cmbSyrisID");
                Ui.Click(senior, "btnGetPara");
                AssertMessage("Get Syris Succeed!");
                Assert.Equal("00000001", serial.Text);
                Ui.Click(senior, "btnDefault");
                // Default builds the serial from the current two-digit year followed by 000001.
                Assert.Equal(DateTime.Now.ToString("yy") + "000001", serial.Text);
                id.SelectedIndex = 2;
                Ui.Click(senior, "btnSetPara");
                AssertMessage("Set Syris Succeed!");
                // The box is cleared so the following Get must refill it from the reader.
                serial.Text = "";
                Ui.Click(senior, "btnGetPara");
                Assert.Equal(DateTime.Now.ToString("yy") + "000001", serial.Text);
                Assert.Equal(2, id.SelectedIndex);
                serial.Text = "12345678";
                // Init Syris sends the typed serial, and the next Get reads it back.
                Ui.Click(senior, "btnInitSyris");
                AssertMessage("Init Syris Succeed!");
                Ui.Click(senior, "btnGetPara");
                Assert.Equal("12345678", serial.Text);
            });
        }

        [Fact]
        public void SetAddressThenIdentifyStillWorks()
        {
            Ui.Run(() =>
            {
                Connected();
                SeniorTab(2);
                Ui.Get<UserTextBox>(senior, "utxtNewAddr").Text = "5";
                Ui.Click(senior, "btnAddress");
                AssertMessage("Set Address Succeed!");
                // The old-address box follows the new address.
                Assert.Equal("5", Ui.Get<TextBox>(senior, "txtOldAddr").Text);
                Tab(1);
                Ui.Click(writeEPC, "btnIdentify");
                // A later Identify must still succeed after the address change.
                AssertMessage("Identify Succeed!");
            });
        }

        [Fact]
        public void EncryptByButtonAndByF9()
        {
            Ui.Run(() =>
            {
                Connected();
                SeniorTab(3);
                Ui.Click(senior, "btnSecret");
                AssertMessage("Encrypt Card Succeed!");
                // With the list cleared, the next message can only come from F9.
                Ui.Get<ListBox>(form, "lstMessage").Items.Clear();
                Ui.Key(form, Keys.F9);
                AssertMessage("Encrypt Card Succeed!");
            });
        }

        [Fact]
        public void SoftResetAndTheIoOutputs()
        {
            Ui.Run(() =>
            {
                Connected();
                SeniorTab(3);
                Ui.Click(senior, "btnReset");
                AssertMessage("Soft Reset Succeed!");
                foreach (string button in new[] { "btnIO1Open", "btnIO1Close", "btnIO2Open", "btnIO2Close" })
                {
                    Ui.Click(senior, button);
                    // Each IO button logs a message ending in Succeed!, and the last one names IO2
                    // Close.
                    AssertMessage("Succeed!");
                }
                Assert.Contains("IO2 Close", LastMessage);
            });
        }

        [Fact]
        public void LanguageSwitchRelabelsThePages()
        {
            Ui.Run(() =>
            {
                // No link is made first, since relabelling needs none.
                Button identify = Ui.Get<Button>(writeEPC, "btnIdentify");
                Assert.Equal("Identify(&E)", identify.Text);
                // Index 0 switches to Chinese: button texts, SSOption.Language and labels on other
                // pages all change.
                Ui.Get<ComboBox>(form, "cmbLanguage").SelectedIndex = 0;
                Assert.Equal("识别(&E)", identify.Text);
                Assert.Equal(SConsts.LanguageType.Chinese, SSOption.Language);
                Assert.Equal("IO输出", Ui.Get<GroupBox>(senior, "grbRemote").Text);
                ConnectByTcp("127.0.0.1");
                // Messages switch language as well.
                Assert.EndsWith("联机成功!", LastMessage);
            });
        }

        [Fact]
        public void ClosingSavesTheOptions()
        {
            Ui.Run(() =>
            {
                Connected();
                // Closing the form writes the address and port into SSOption.
                form.Close();
                Assert.Equal("127.0.0.1", SSOption.IP);
                Assert.Equal(reader.Port, SSOption.IPPort);
                SSOption.IP = "";
                // The IP is blanked in memory, so only Load can bring it back.
                SSOption.Load();
                Assert.Equal("127.0.0.1", SSOption.IP);
            });
        }
    }
}
