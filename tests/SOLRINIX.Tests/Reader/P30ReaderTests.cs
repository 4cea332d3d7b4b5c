using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using SOLRINIX.Device;
using SOLRINIX.Device.UHFReader;
using SOLRINIX.Device.UHFReader.Comm.P30;
using Xunit;

namespace SOLRINIX.Tests.Reader
{
    /// <summary>
    /// Each job of the P30 PComm over TCP, against a fresh reader stand-in.
    /// </summary>
    public class P30ReaderTests : IDisposable
    {
        const string Epc1 = "E20000001234567890ABCDEF";
        const string Epc2 = "E2000000FEDCBA0987654321";
        const string Uid = "E004010012345678";
        readonly StandIn reader;
        readonly PComm comm = new PComm();

        public P30ReaderTests()
        {
            reader = new StandIn("uhf_reader.py", "--epc " + Epc1 + " --epc " + Epc2 + " --iso6b " + Uid);
            Assert.Equal(0, comm.Connect("127.0.0.1", reader.Port));
        }

        public void Dispose()
        {
            comm.DisConnect();
            // Disconnecting first leaves no open link to a stopped process.
            reader.Dispose();
        }

        [Fact]
        public void GetInfomationReadsTheReadersAddressAndVersion()
        {
            Assert.Equal(0, comm.GetInfomation());
            Assert.True(comm.IsConnectedReader);
            Assert.Equal(1, comm.ReadInformation.Address);
            Assert.Equal(1, comm.Address);
            Assert.Equal("V1.00", comm.ReadInformation.Version);
            Assert.Equal(100, comm.ReadInformation.Ver);
        }

        [Fact]
        public void ConfigIsSetAndReadBack()
        {
            BasicParameters para = new BasicParameters { PowerSize = 20, Password = 0x0102 };
            Assert.Equal(0, comm.SetConfig(para));
            BasicParameters read = new BasicParameters();
            Assert.Equal(0, comm.GetConfig(ref read));
            // GetConfig fills the object passed by reference. Equal ToArray output means every
            // field survived the round trip.
            Assert.Equal(para.ToArray(), read.ToArray());
            // A block of the wrong size is refused as a failed set.
            Assert.Equal((int)CommRtn.ERROR_SET, comm.SetConfig(new byte[3]));
        }

        [Fact]
        public void TcpipIsSetAndReadBack()
        {
            TcpipParameters para = new TcpipParameters();
            para.SetIP("10.1.2.3");
            Assert.Equal(0, comm.SetTcpip(para));
            TcpipParameters read = new TcpipParameters();
            Assert.Equal(0, comm.GetTcpip(ref read));
            // The text joins the IP that was set with port 49152, a port this test never sets.
            Assert.Equal("10.1.2.3:49152", read.ToString());
        }

        [Fact]
        public void CanbusIsSetAndReadBack()
        {
            CanbusParameters para = new CanbusParameters();
            para.SetLocalID("00000042");
            Assert.Equal(0, comm.SetCanbus(para));
            CanbusParameters read = new CanbusParameters();
            Assert.Equal(0, comm.GetCanbus(ref read));
            Assert.Equal("00000042", read.LocalIDToString());
        }

        /// <summary>
        /// Builds a Syris block from the ASCII serial followed by ten zero bytes. For "260000013"
        /// that is 9 + 10 = 19 bytes.
        /// </summary>
        static byte[] Syris(string serial)
        {
            List<byte> block = new List<byte>(Encoding.ASCII.GetBytes(serial));
            block.AddRange(new byte[10]);
            return block.ToArray();
        }

        [Fact]
        public void SyrisIsSetAndReadBack()
        {
            Assert.Equal(0, comm.SetSyris(Syris("260000013")));
            byte[] read = new byte[0];
            Assert.Equal(0, comm.GetSyris(ref read));
            // Only the first 9 bytes, the serial, are compared.
            Assert.Equal("260000013", Encoding.ASCII.GetString(read, 0, 9));
        }

        [Fact]
        public void InitSyrisStoresTheSyrisBlock()
        {
            Assert.Equal(0, comm.InitSyris(Syris("250000022")));
            byte[] read = new byte[0];
            Assert.Equal(0, comm.GetSyris(ref read));
            Assert.Equal("250000022", Encoding.ASCII.GetString(read, 0, 9));
        }

        [Fact]
        public void SetResetBringsBackTheFactoryParameters()
        {
            Assert.Equal(0, comm.SetConfig(new BasicParameters { PowerSize = 5 }));
            Assert.Equal(0, comm.SetReset());
            // PowerSize starts at 0, so the check below passes only if GetConfig overwrote it. The
            // result must equal a freshly built BasicParameters.
            BasicParameters read = new BasicParameters { PowerSize = 0 };
            Assert.Equal(0, comm.GetConfig(ref read));
            Assert.Equal(new BasicParameters().ToArray(), read.ToArray());
        }

        [Fact]
        public void SetRemoteSwitchesOutputsOneAndTwoOnly()
        {
            Assert.Equal(0, comm.SetRemote(1, 1));
            Assert.Equal(0, comm.SetRemote(2, 0));
            // Output 3 is refused as a failed set.
            Assert.Equal((int)CommRtn.ERROR_SET, comm.SetRemote(3, 1));
        }

        [Fact]
        public void SetSecretSucceedsWithATagInTheField()
        {
            Assert.Equal(0, comm.SetSecret());
        }

        [Fact]
        public void OutCardIsSetAndReadBack()
        {
            Assert.Equal(0, comm.SetOutCard(1, 2, 3));
            byte[] read = new byte[0];
            Assert.Equal(0, comm.GetOutCard(ref read));
            // The reply is exactly the three values set, with no leading byte.
            Assert.Equal(new byte[] { 1, 2, 3 }, read);
        }

        [Fact]
        public void AfterSetAddressLaterCallsReachTheNewAddress()
        {
            Assert.Equal(0, comm.GetInfomation());
            Assert.Equal(0, comm.SetAddress(7));
            Assert.Equal(7, comm.Address);
            byte[] read = new byte[0];
            // This call succeeds only if the reader answers a request sent to address 7.
            Assert.Equal(0, comm.GetOutCard(ref read));
            Assert.Equal(0, comm.GetInfomation());
            // Re-reading the information shows the reader itself now reports address 7.
            Assert.Equal(7, comm.ReadInformation.Address);
        }

        [Fact]
        public void GetEPCSingleCardGivesTheAntennaAndTheEpc()
        {
            CardNOParameters card = null;
            Assert.Equal(0, comm.GetEPCSingleCard(ref card));
            Assert.Equal(1, card.Antenna);
            Assert.Equal(Epc1, card.DataString);
        }

        [Fact]
        public void GetEPCMultCardListsEveryTag()
        {
            List<CardNOParameters> cards = null;
            Assert.Equal(0, comm.GetEPCMultCard(ref cards));
            Assert.Equal(new[] { Epc1, Epc2 }, cards.ConvertAll(c => c.DataString).ToArray());
            // Each 24-digit EPC is 12 bytes, so every card must report a length of 12.
            Assert.All(cards, c => Assert.Equal(12, c.Length));
        }

        [Fact]
        public void EpcWrittenFromWordTwoIsWhatIdentifyThenReturns()
        {
            byte[] epc = ConvertData.HexStringToByteArray("300833B2DDD9014000000001");
            // Writes the 12 bytes to bank 1 starting at position 2, and the next call reads the
            // same range back.
            Assert.Equal(0, comm.SetEPCCard(1, 2, 12, epc));
            byte[] read = new byte[0];
            Assert.Equal(0, comm.GetEPCCard(ref read, 1, 2, 12));
            // The reply is a leading 01 followed by the 12 written bytes.
            Assert.Equal("01300833B2DDD9014000000001", ConvertData.ByteArrayToHexString(read));
            CardNOParameters card = null;
            Assert.Equal(0, comm.GetEPCSingleCard(ref card));
            // The single-card identify now returns the written value in place of Epc1, so the
            // write replaced the first tag's EPC.
            Assert.Equal("300833B2DDD9014000000001", card.DataString);
            // An odd length is padded to a whole word.
            Assert.Equal(0, comm.SetEPCCard(3, 0, 3, new byte[] { 0xA1, 0xA2, 0xA3 }));
            Assert.Equal(0, comm.GetEPCCard(ref read, 3, 0, 4));
            Assert.Equal("01A1A2A300", ConvertData.ByteArrayToHexString(read));
        }

        [Fact]
        public void AppointReadAndWriteReachTheSelectedTagOnly()
        {
            byte[] selector = ConvertData.HexStringToByteArray(Epc2);
            byte[] data = { 0x11, 0x22, 0x33, 0x44, 0x55 };
            // Writes five bytes to bank 3 from position 1, only on the tag whose 12 EPC bytes
            // match Epc2.
            Assert.Equal(0, comm.SetEPCAppointCard(3, 1, 5, data, 12, selector));
            byte[] read = new byte[0];
            Assert.Equal(0, comm.GetEPCAppointCard(ref read, 3, 1, 6, 12, selector));
            // Reading 6 from the same place gives 01, the five written bytes, and one zero byte.
            Assert.Equal("01112233445500", ConvertData.ByteArrayToHexString(read));
            Assert.Equal(0, comm.GetEPCCard(ref read, 3, 1, 2));
            // A read without a selector still sees zeros at that place, so the selected write did
            // not reach that tag.
            Assert.Equal("010000", ConvertData.ByteArrayToHexString(read));
            // No tag begins with this selector.
            Assert.Equal((int)CommRtn.ERROR_GET, comm.GetEPCAppointCard(ref read, 3, 0, 2, 2, new byte[] { 0x30, 0x00 }));
        }

        [Fact]
        public void GetISO6BSingleCardGivesTheUid()
        {
            CardNOParameters card = null;
            Assert.Equal(0, comm.GetISO6BSingleCard(ref card));
            Assert.Equal(Uid, card.DataString);
        }

        [Fact]
        public void Iso6BBytesAreWrittenAndReadBack()
        {
            Assert.Equal(0, comm.SetISO6BCard(8, 3, new byte[] { 7, 8, 9 }));
            byte[] read = new byte[0];
            // Reading 5 bytes from offset 6 returns a leading 01 and then 56 78, the last two
            // bytes of Uid at offsets 6 and 7. After those come the three bytes written at offsets
            // 8 to 10.
            Assert.Equal(0, comm.GetISO6BCard(ref read, 6, 5));
            Assert.Equal("015678070809", ConvertData.ByteArrayToHexString(read));
            // Past the end of the tag's memory.
            Assert.Equal((int)CommRtn.ERROR_GET, comm.GetISO6BCard(ref read, 250, 10));
        }

        [Fact]
        public void ActiveModeRaisesCardReceivedForPushedFrames()
        {
            using (StandIn pushing = new StandIn("uhf_reader.py", "--push 0.3 --epc " + Epc1))
            {
                // IP and IPPort are set before Connect, which is then called with the same host
                // and port.
                PComm active = new PComm { IP = "127.0.0.1", IPPort = pushing.Port };
                List<string> cards = new List<string>();
                // Collects each pushed card's EPC. The same lock guards the list in the handler
                // and in the checks.
                active.CardReceived += (s, e) => { lock (cards) cards.Add(e.Card.DataString); };
                active.Connect("127.0.0.1", pushing.Port);
                active.Mode = CommMode.Active;
                Assert.Equal(CommMode.Active, active.Mode);
                // Needs at least two pushed frames, and the test fails if WaitFor returns false.
                Assert.True(StandIn.WaitFor(() => { lock (cards) return cards.Count >= 2; }));
                lock (cards) Assert.All(cards, c => Assert.Equal(Epc1, c));
                active.Mode = CommMode.Passive;
            }
        }

        [Fact]
        public void ASerialPortThroughTheBridgeCarriesTheFrames()
        {
            string link = "/dev/ttyUSB8";
            Process socat = reader.SerialBridge(link);
            try
            {
                PComm serial = new PComm();
                // The three-argument Connect opens the path as a serial port at 9600, and Type
                // reports Serial afterwards.
                Assert.Equal(0, serial.Connect(link, 9600, CommType.Serial));
                Assert.Equal(CommType.Serial, serial.Type);
                Assert.Equal(0, serial.GetInfomation());
                Assert.Equal(1, serial.ReadInformation.Address);
                // Switching to the network closes the serial port first.
                Assert.Equal(0, serial.Connect("127.0.0.1", reader.Port));
                Assert.Equal(0, serial.GetInfomation());
                Assert.Equal(0, serial.DisConnect());
                // Once DisConnect returns 0, IsConnected is false.
                Assert.False(serial.IsConnected);
            }
            finally
            {
                socat.Kill();
            }
        }

        [Fact]
        public void WithoutALinkCallsReturnTheConnectError()
        {
            PComm offline = new PComm();
            // FreePort gives a port with nothing listening, so the connect fails.
            Assert.Equal((int)CommRtn.ERROR_CONNECT, offline.Connect("127.0.0.1", StandIn.FreePort()));
            // With no link, commands also return ERROR_CONNECT, and the reader is not marked
            // connected.
            Assert.Equal((int)CommRtn.ERROR_CONNECT, offline.GetInfomation());
            Assert.False(offline.IsConnectedReader);
            // The two-argument Connect with a device path that does not exist also returns
            // ERROR_CONNECT.
            Assert.Equal((int)CommRtn.ERROR_CONNECT, offline.Connect("/dev/ttyNONE", 9600));
        }

        [Fact]
        public void AReaderAtAnotherAddressLeavesTheRequestUnanswered()
        {
            comm.Address = 9;
            byte[] read = new byte[0];
            Assert.Equal((int)CommRtn.TIMEOUT_RECIVE, comm.GetOutCard(ref read));
        }
    }

    /// <summary>
    /// The same reader with no tag in its field: every tag job fails as a refused get or set.
    /// </summary>
    public class P30EmptyFieldTests : IDisposable
    {
        /// <summary>
        /// No tag is placed in the field, so every tag command below has nothing to act on.
        /// </summary>
        readonly StandIn reader = new StandIn("uhf_reader.py", "--no-tags");
        readonly PComm comm = new PComm();

        public void Dispose()
        {
            comm.DisConnect();
            reader.Dispose();
        }

        [Fact]
        public void TagJobsFailWithNoTag()
        {
            Assert.Equal(0, comm.Connect("127.0.0.1", reader.Port));
            CardNOParameters card = null;
            List<CardNOParameters> cards = null;
            byte[] read = new byte[0];
            Assert.Equal((int)CommRtn.ERROR_GET, comm.GetEPCSingleCard(ref card));
            Assert.Equal((int)CommRtn.ERROR_GET, comm.GetEPCMultCard(ref cards));
            Assert.Equal((int)CommRtn.ERROR_GET, comm.GetISO6BSingleCard(ref card));
            Assert.Equal((int)CommRtn.ERROR_SET, comm.SetEPCCard(3, 0, 2, new byte[2]));
            Assert.Equal((int)CommRtn.ERROR_SET, comm.SetSecret());
            // The card passed in as null is still null after the failed identifies, so a failed
            // get leaves its ref argument unset.
            Assert.Null(card);
        }
    }
}
