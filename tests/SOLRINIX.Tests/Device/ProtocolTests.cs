/*
 * Pins down the byte layout of the P30 and P20 reader protocols in both directions. The frame
 * tests compare each command builder's output against a hand-written header and check the XOR
 * checksum; for P30 they also check that the length byte matches the payload. The stream tests
 * build reply frames starting with 0xCC and feed them to a PDataManage in chunks. They record
 * every CommandParameters its CommandReceived event raises, showing how partial frames are
 * buffered, leading noise is skipped and unhandled frames are ignored. The static InputManage
 * parsers are checked against the same bytes.
 */
using System.Collections.Generic;
using SOLRINIX.Device;
using SOLRINIX.Device.UHFReader;
using Xunit;
using P30 = SOLRINIX.Device.UHFReader.Comm.P30;
using P20 = SOLRINIX.Device.UHFReader.Comm.P20;

namespace SOLRINIX.Tests.Device
{
    public class P30FrameTests
    {
        // Every P30 frame: 7C addrL addrH CMD OP LEN payload CHK, CHK over all bytes before it.
        static void AssertFrame(byte[] frame, params byte[] head)
        {
            // The checksum byte is left out of the header comparison.
            Assert.Equal(head, ConvertData.GetData(frame, 0, frame.Length - 1));
            Assert.Equal(Checksum.XOR(frame, 0, frame.Length - 1), frame[frame.Length - 1]);
            // The six header bytes and one checksum byte are not counted, so LEN is the frame
            // length minus 7.
            Assert.Equal(frame.Length - 7, frame[5]);
        }

        [Fact]
        public void GetFramesCarryTheAddressLowByteFirst()
        {
            // GetInformation takes no address and sends 0xFF, 0xFF. The address 0x1234 goes out as
            // 0x34, 0x12.
            AssertFrame(P30.PCommand.GetInformation(), 0x7C, 0xFF, 0xFF, 0x82, 0x32, 0x00);
            AssertFrame(P30.PCommand.GetConfig(0x1234), 0x7C, 0x34, 0x12, 0x81, 0x32, 0x00);
            AssertFrame(P30.PCommand.GetTcpip(1), 0x7C, 0x01, 0x00, 0xB9, 0x22, 0x00);
            AssertFrame(P30.PCommand.Identify6CMult(1), 0x7C, 0x01, 0x00, 0x11, 0x32, 0x00);
        }

        [Fact]
        public void SetFramesCarryTheirPayload()
        {
            AssertFrame(P30.PCommand.SetSyris(2, new byte[] { 9, 8 }), 0x7C, 0x02, 0x00, 0xBA, 0x21, 0x02, 9, 8);
            // The new address 0x0203 is also sent low byte first.
            AssertFrame(P30.PCommand.SetAddress(1, 0x0203), 0x7C, 0x01, 0x00, 0x82, 0x31, 0x02, 0x03, 0x02);
            AssertFrame(P30.PCommand.SetRemote(1, 2, 1), 0x7C, 0x01, 0x00, 0xBB, 0x21, 0x02, 2, 1);
            AssertFrame(P30.PCommand.SetOutCard(1, 4, 5, 6), 0x7C, 0x01, 0x00, 0x31, 0x31, 0x03, 4, 5, 6);
            // Write6B puts its two arguments before the data: 3, 2, then two data bytes, so LEN is
            // 4.
            AssertFrame(P30.PCommand.Write6B(1, 3, 2, new byte[] { 0xAA, 0xBB }), 0x7C, 0x01, 0x00, 0x02, 0x31, 0x04, 3, 2, 0xAA, 0xBB);
        }

        [Fact]
        public void EpcFramesCountWholeWordsAndPadOddData()
        {
            // Read6C converts 5 bytes into a word count: (5 + 1) / 2 = 3, sent after bank 1 and
            // address 2.
            AssertFrame(P30.PCommand.Read6C(1, 1, 2, 5), 0x7C, 0x01, 0x00, 0x12, 0x32, 0x03, 1, 2, 3);
            // Three data bytes make two words: the count is 2 and a 0x00 fills the fourth byte, so
            // LEN is 3 + 4 = 7.
            AssertFrame(P30.PCommand.Write6C(1, 3, 0, 3, new byte[] { 0xA1, 0xA2, 0xA3 }),
                0x7C, 0x01, 0x00, 0x12, 0x31, 0x07, 3, 0, 2, 0xA1, 0xA2, 0xA3, 0x00);
            // A short selector is sent zero-filled to appointLen bytes.
            AssertFrame(P30.PCommand.Read6CAppoint(1, 3, 0, 4, 3, new byte[] { 0xE2 }),
                0x7C, 0x01, 0x00, 0x22, 0x32, 0x07, 3, 0xE2, 0x00, 0x00, 3, 0, 2);
            // The selector length 2 and its two bytes come first, then bank, address, word count
            // and the padded data: 3 + 3 + 4 = 10 = 0x0A.
            AssertFrame(P30.PCommand.Write6CAppoint(1, 3, 0, 3, new byte[] { 0xA1, 0xA2, 0xA3 }, 2, new byte[] { 0xE2, 0x00 }),
                0x7C, 0x01, 0x00, 0x22, 0x31, 0x0A, 2, 0xE2, 0x00, 3, 0, 2, 0xA1, 0xA2, 0xA3, 0x00);
        }
    }

    public class P20FrameTests
    {
        // Every P20 frame: 7C addrL addrH cmdL cmdH params CHK, then the builder's pad byte.
        static void AssertFrame(byte[] frame, params byte[] head)
        {
            // The head plus the checksum plus one pad byte; P20 has no length byte to check.
            Assert.Equal(head.Length + 2, frame.Length);
            Assert.Equal(head, ConvertData.GetData(frame, 0, head.Length));
            Assert.Equal(Checksum.XOR(frame, 0, head.Length), frame[head.Length]);
            Assert.Equal(0, frame[frame.Length - 1]);
        }

        [Fact]
        public void FramesPutTheCommandWordLowByteFirst()
        {
            P20.PCommand command = new P20.PCommand();
            // The command word goes out low byte first, so GetInformation's word 0x2080 is sent as
            // 0x80, 0x20. With no address argument it sends 0xAA, 0xBB.
            AssertFrame(command.GetInformation(), 0x7C, 0xAA, 0xBB, 0x80, 0x20);
            AssertFrame(command.GetConfig(0x0102), 0x7C, 0x02, 0x01, 0x82, 0x30);
            AssertFrame(command.Identify6CMult(1), 0x7C, 0x01, 0x00, 0x11, 0x08);
            // Read6B sends start 8 and length 4 as given, with no conversion to words.
            AssertFrame(command.Read6B(1, 8, 4), 0x7C, 0x01, 0x00, 0x02, 0x07, 8, 4);
            AssertFrame(command.SetAddress(1, 0x0203), 0x7C, 0x01, 0x00, 0x8C, 0x70, 0x03, 0x02);
            AssertFrame(command.SetRemote(1, 2, 1), 0x7C, 0x01, 0x00, 0x87, 0x20, 2, 1);
        }

        [Fact]
        public void WriteFramesCarryTheData()
        {
            P20.PCommand command = new P20.PCommand();
            // Like P30, Read6C turns 5 bytes into 3 words.
            AssertFrame(command.Read6C(1, 1, 2, 5), 0x7C, 0x01, 0x00, 0x02, 0x08, 1, 2, 3);
            // Write6C pads odd data to a whole word; its buffer has room for exactly that.
            byte[] write6C = command.Write6C(1, 3, 0, 3, new byte[] { 0xA1, 0xA2, 0xA3 });
            byte[] head = { 0x7C, 0x01, 0x00, 0x03, 0x08, 3, 0, 2, 0xA1, 0xA2, 0xA3, 0x00 };
            // Only the head and checksum are checked here, leaving out AssertFrame's length and
            // pad-byte checks.
            Assert.Equal(head, ConvertData.GetData(write6C, 0, head.Length));
            Assert.Equal(Checksum.XOR(write6C, 0, head.Length), write6C[head.Length]);
            AssertFrame(command.Write6B(1, 8, 2, new byte[] { 0xAA, 0xBB }), 0x7C, 0x01, 0x00, 0x03, 0x07, 8, 2, 0xAA, 0xBB);
            AssertFrame(command.SetConfig(1, new byte[] { 5, 6 }), 0x7C, 0x01, 0x00, 0x81, 0x30, 5, 6);
        }
    }

    public class P30StreamTests
    {
        /// <summary>
        /// Appends the XOR checksum, so the tests only write the header and payload.
        /// </summary>
        static byte[] Frame(params byte[] head)
        {
            List<byte> frame = new List<byte>(head);
            frame.Add((byte)Checksum.XOR(head, 0, head.Length));
            return frame.ToArray();
        }

        readonly List<CommandParameters> received = new List<CommandParameters>();
        readonly P30.PDataManage manage = new P30.PDataManage();

        public P30StreamTests()
        {
            // Handlers may keep the event's object.
            manage.CommandReceived += (s, e) => received.Add(e.Command);
        }

        void Feed(params byte[] chunk)
        {
            List<byte> input = new List<byte>(chunk);
            manage.InputReceived(ref input);
            // Asserted even after a partial chunk: InputReceived consumes the whole list and keeps
            // unfinished bytes itself between calls.
            Assert.Empty(input);
        }

        [Fact]
        public void AFrameSplitOverTwoChunksIsRaisedOnceComplete()
        {
            byte[] frame = Frame(0xCC, 0x01, 0x00, 0x10, 0x00, 0x04, 0x01, 0xE2, 0x00, 0x11);
            // The first six bytes are the header alone, so nothing may be raised before the
            // payload and checksum arrive.
            Feed(ConvertData.GetData(frame, 0, 6));
            Assert.Empty(received);
            Feed(ConvertData.GetData(frame, 6, frame.Length - 6));
            CommandParameters card = Assert.Single(received);
            // Address bytes 0x01, 0x00 read as 1, and DataString is the four payload bytes in hex.
            Assert.Equal(1, card.Address);
            Assert.Equal(0x10, card.CID1);
            Assert.Equal("01E20011", card.DataString);
        }

        [Fact]
        public void BytesBeforeTheHeaderAreSkippedAndTwoFramesInOneChunkBothArrive()
        {
            // A stray 0x01 and a command header 0x7C with its 0x00 come before the first reply and
            // must be discarded.
            List<byte> chunk = new List<byte> { 0x01, 0x7C, 0x00 };
            chunk.AddRange(Frame(0xCC, 0x02, 0x00, 0x01, 0x00, 0x03, 0x01, 0xAB, 0xCD));
            // A multi-card frame: count 1, record length 4 (antenna, 2 card bytes, XOR).
            chunk.AddRange(Frame(0xCC, 0x02, 0x00, 0x11, 0x00, 0x01, 0x04, 0x01, 0x12, 0x34, (byte)Checksum.XOR(new byte[] { 1, 0x12, 0x34 }, 0, 3)));
            // A frame this parser does not know raises nothing.
            chunk.AddRange(Frame(0xCC, 0x02, 0x00, 0x81, 0x00, 0x01, 0x1E));
            Feed(chunk.ToArray());
            Assert.Equal(2, received.Count);
            Assert.Equal("01ABCD", received[0].DataString);
            Assert.Equal(0x11, received[1].CID1);
            // Length and Count come from the record-length byte and the count byte of the
            // multi-card frame.
            Assert.Equal(4, received[1].Length);
            Assert.Equal(1, received[1].Count);
        }

        [Fact]
        public void TheStaticParserCollectsFramesItKnows()
        {
            List<byte> input = new List<byte>(Frame(0xCC, 0x01, 0x00, 0x81, 0x00, 0x01, 0x1E));
            input.AddRange(Frame(0xCC, 0x01, 0x00, 0x10, 0x00, 0x02, 0x01, 0xAA));
            List<CommandParameters> list = null;
            // The list starts null, and InputManage creates it.
            Assert.True(P30.PDataManage.InputManage(ref input, ref list));
            // Unlike the event path, the static parser returns the 0x81 frame too, with its
            // payload byte 0x1E as DataString.
            Assert.Equal(new[] { 0x81, 0x10 }, list.ConvertAll(c => c.CID1).ToArray());
            Assert.Equal("1E", list[0].DataString);
        }
    }

    public class P20StreamTests
    {
        // P20 reply: CC addrL addrH cmdL cmdH N data CHK, N = data bytes + 1.
        static byte[] Frame(int cmd, params byte[] data)
        {
            // The command word is split low byte first by % 256 and / 256.
            List<byte> frame = new List<byte> { 0xCC, 0x01, 0x00, (byte)(cmd % 256), (byte)(cmd / 256), (byte)(data.Length + 1) };
            frame.AddRange(data);
            frame.Add((byte)Checksum.XOR(frame, 0, frame.Count));
            return frame.ToArray();
        }

        readonly List<CommandParameters> received = new List<CommandParameters>();
        readonly P20.PDataManage manage = new P20.PDataManage();

        public P20StreamTests()
        {
            // Handlers may keep the event's object.
            manage.CommandReceived += (s, e) => received.Add(e.Command);
        }

        /// <summary>
        /// Unlike the P30 Feed, this one does not check the leftover list.
        /// </summary>
        void Feed(byte[] chunk)
        {
            List<byte> input = new List<byte>(chunk);
            manage.InputReceived(ref input);
        }

        [Fact]
        public void AFrameSplitOverTwoChunksIsRaisedOnceComplete()
        {
            byte[] frame = Frame(P20.PConstClass.IDEN_6C, 0x01, 0xE2, 0x00, 0x11);
            // Seven bytes are the six header bytes plus the first data byte, so data and checksum
            // are still missing.
            Feed(ConvertData.GetData(frame, 0, 7));
            Assert.Empty(received);
            Feed(ConvertData.GetData(frame, 7, frame.Length - 7));
            CommandParameters card = Assert.Single(received);
            Assert.Equal(P20.PConstClass.IDEN_6C, card.CID);
            Assert.Equal("01E20011", card.DataString);
        }

        [Fact]
        public void BytesBeforeTheHeaderAreSkippedAndTwoFramesInOneChunkBothArrive()
        {
            List<byte> chunk = new List<byte> { 0x01, 0x02 };
            chunk.AddRange(Frame(P20.PConstClass.IDEN_6B, 0x01, 0xAB));
            chunk.AddRange(Frame(P20.PConstClass.GET_6C, 0x01, 0x12, 0x34));
            // A GET_PARA reply raises nothing on the event path.
            chunk.AddRange(Frame(P20.PConstClass.GET_PARA, 0x01));
            Feed(chunk.ToArray());
            Assert.Equal(2, received.Count);
            Assert.Equal(P20.PConstClass.IDEN_6B, received[0].CID);
            Assert.Equal("01AB", received[0].DataString);
            Assert.Equal("011234", received[1].DataString);

            List<CommandParameters> list = null;
            // Called without ref on a fresh copy of the chunk, the static parser finds the same
            // two frames.
            Assert.True(P20.PDataManage.InputManage(new List<byte>(chunk), ref list));
            Assert.Equal(2, list.Count);
        }
    }
}
