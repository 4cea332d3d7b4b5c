using System;
using System.Collections.Generic;
using SOLRINIX.Device;
using SOLRINIX.Device.UHFReader;
using SOLRINIX.Device.UHFReader.Comm.P20;
using Xunit;

namespace SOLRINIX.Tests.Reader
{
    /// <summary>
    /// Each job of the P20 PComm over TCP, against a fresh reader stand-in speaking P20.
    /// </summary>
    public class P20ReaderTests : IDisposable
    {
        const string Epc1 = "E20000001234567890ABCDEF";
        const string Epc2 = "E2000000FEDCBA0987654321";
        const string Uid = "E004010012345678";
        readonly StandIn reader = new StandIn("uhf_reader.py", "--p20 --epc " + Epc1 + " --epc " + Epc2 + " --iso6b " + Uid);
        readonly PComm comm = new PComm();

        public P20ReaderTests()
        {
            // Connecting in the constructor means a test fails before its body runs if no link can
            // be made.
            Assert.Equal(0, comm.Connect("127.0.0.1", reader.Port));
        }

        public void Dispose()
        {
            comm.DisConnect();
            reader.Dispose();
        }

        static string Hex(byte[] data, int start, int length)
        {
            return ConvertData.ByteArrayToHexString(data, start, length);
        }

        [Fact]
        public void GetInfomationReadsTheVersionAndSerialNumber()
        {
            Assert.Equal(0, comm.GetInfomation());
            Assert.True(comm.IsConnectedReader);
            Assert.Equal(1, comm.Address);
            Assert.Equal("Ver1.0", comm.ReadInformation.Version);
            Assert.Equal(10, comm.ReadInformation.Ver);
            Assert.Equal(3, comm.ReadInformation.Update);
        }

        [Fact]
        public void ConfigIsSetAndReadBack()
        {
            Assert.Equal(0, comm.GetInfomation());
            byte[] para = new BasicParameters { PowerSize = 12 }.ToArray();
            Assert.Equal(0, comm.SetConfig(para));
            byte[] read = new byte[0];
            Assert.Equal(0, comm.GetConfig(ref read));
            // Offset 5 must hold 29, one more than the 28 parameter bytes that follow from offset
            // 6. Those 28 bytes must match the block just set.
            Assert.Equal(29, read[5]);
            Assert.Equal(para, ConvertData.GetData(read, 6, 28));
        }

        [Fact]
        public void Identify6CGivesTheFirstTag()
        {
            CardNOParameters card = null;
            Assert.Equal(0, comm.Identify6C(ref card));
            // Contains is used because the returned text carries a leading 01 before the EPC.
            Assert.Contains("01" + Epc1, card.DataString);
        }

        [Fact]
        public void Identify6CMultListsEveryTag()
        {
            List<CardNOParameters> cards = null;
            Assert.Equal(0, comm.Identify6CMult(ref cards));
            // Order matters: the list must hold Epc1 and then Epc2.
            Assert.Equal(new[] { Epc1, Epc2 }, cards.ConvertAll(c => c.DataString).ToArray());
        }

        [Fact]
        public void Tag6CIsWrittenAndReadBack()
        {
            Assert.Equal(0, comm.Write6C(3, 2, 3, new byte[] { 0xA1, 0xA2, 0xA3 }));
            byte[] read = new byte[0];
            Assert.Equal(0, comm.Read6C(ref read, 3, 2, 4));
            // Reading 4 from position 2 gives a leading 01, then the three written bytes A1 A2 A3,
            // then one zero byte that was never written.
            Assert.Equal("01A1A2A300", Hex(read, 6, 5));
            // A start of 100 is refused, returning 1 instead of 0.
            Assert.Equal(1, comm.Read6C(ref read, 3, 100, 4));
        }

        [Fact]
        public void Identify6BGivesTheUid()
        {
            CardNOParameters card = null;
            Assert.Equal(0, comm.Identify6B(ref card));
            Assert.Contains("01" + Uid, card.DataString);
        }

        [Fact]
        public void Tag6BIsWrittenAndReadBack()
        {
            Assert.Equal(0, comm.Write6B(10, 2, new byte[] { 0x0B, 0x0C }));
            byte[] read = new byte[0];
            Assert.Equal(0, comm.Read6B(ref read, 10, 2));
            Assert.Equal("010B0C", Hex(read, 6, 3));
        }

        [Fact]
        public void AfterSetAddressLaterCallsReachTheNewAddress()
        {
            Assert.Equal(0, comm.GetInfomation());
            Assert.Equal(0, comm.SetAddress(12));
            Assert.Equal(12, comm.Address);
            CardNOParameters card = null;
            Assert.Equal(0, comm.Identify6C(ref card));
            // The card reply itself carries address 12, which shows the reader answered at the new
            // address.
            Assert.Equal(12, card.Address);
        }

        [Fact]
        public void SetRemoteSwitchesOutputsOneAndTwoOnly()
        {
            Assert.Equal(0, comm.SetRemote(2, 1));
            // Output 5 is refused with result 1.
            Assert.Equal(1, comm.SetRemote(5, 1));
        }

        [Fact]
        public void ActiveModeRaisesCardReceivedForPushedFrames()
        {
            using (StandIn pushing = new StandIn("uhf_reader.py", "--p20 --push 0.3 --epc " + Epc2))
            {
                PComm active = new PComm();
                List<string> cards = new List<string>();
                // The handler records antenna and EPC as one string such as
                // "1:E2000000FEDCBA0987654321". The same lock guards the list here and in the
                // checks below.
                active.CardReceived += (count, antenna, card) => { lock (cards) cards.Add(antenna + ":" + card); };
                active.Connect("127.0.0.1", pushing.Port);
                active.Mode = CommMode.Active;
                // Waits for at least two pushed frames, and the test fails if WaitFor returns
                // false.
                Assert.True(StandIn.WaitFor(() => { lock (cards) return cards.Count >= 2; }));
                lock (cards) Assert.All(cards, c => Assert.Equal("1:" + Epc2, c));
                active.Mode = CommMode.Passive;
            }
        }
    }
}
