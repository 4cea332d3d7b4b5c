/*
 * Checks the device helper layer on its own: the XOR and CRC frame checksums, the ConvertData hex,
 * BCD, date and integer conversions, closing a CommBase link, and the fixed-size parameter blocks.
 * Each parameter test builds a block with ToArray, parses it into a fresh object with AddRange and
 * compares the two. It then shows that a block one byte short is refused. Only the CommBase test
 * opens a real loopback socket.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using SOLRINIX.Device;
using SOLRINIX.Device.UHFReader;
using Xunit;

namespace SOLRINIX.Tests.Device
{
    public class ChecksumTests
    {
        [Fact]
        public void XorIsTheNegatedSumOverTheRange()
        {
            // Only the middle two bytes are summed: 0x10 + 0x20 = 0x30, and 0x100 − 0x30 = 0xD0.
            // The 0xFF bytes at each end lie outside the range and must not count.
            byte[] data = { 0xFF, 0x10, 0x20, 0xFF };
            Assert.Equal(0xD0, Checksum.XOR(data, 1, 2));
            Assert.Equal(0xD0, Checksum.XOR(new List<byte>(data), 1, 2));
            // A zero sum gives 0, not 256, and a sum over 255 wraps.
            Assert.Equal(0, Checksum.XOR(new byte[] { 0x80, 0x80 }, 0, 2));
            // 0xFF + 0xFF = 0x1FE keeps 0xFE in the low byte, and negating that gives 0x02.
            Assert.Equal(0x02, Checksum.XOR(new byte[] { 0xFF, 0xFF }, 0, 2));
        }

        [Fact]
        public void XorListChecksAFrameWhoseLastByteIsItsChecksum()
        {
            // The count includes the checksum byte. 0xD0 is the checksum of 0x10 and 0x20, so the
            // check passes, and the trailing 0x55 lies past the count and is ignored.
            Assert.True(Checksum.XOR(new List<byte> { 0x10, 0x20, 0xD0, 0x55 }, 3));
            Assert.False(Checksum.XOR(new List<byte> { 0x10, 0x20, 0xD1 }, 3));
            // Too few bytes or no bytes: false, never an exception.
            Assert.False(Checksum.XOR(new List<byte> { 0x10 }, 3));
            Assert.False(Checksum.XOR(new List<byte>(), 0));
        }

        [Fact]
        public void CrcIsModbusWithItsBytesSwappedInEveryOverload()
        {
            byte[] digits = Encoding.ASCII.GetBytes("123456789");
            byte[] framed = Encoding.ASCII.GetBytes("xx123456789y");
            // The standard Modbus check value for the nine ASCII digits, with its two bytes
            // exchanged.
            Assert.Equal(0x374B, Checksum.CRC(digits));
            Assert.Equal(0x374B, Checksum.CRC(new List<byte>(digits)));
            // Offset 2 and length 9 pick exactly the digits, so the range overloads must skip "xx"
            // and stop before "y".
            Assert.Equal(0x374B, Checksum.CRC(framed, 2, 9));
            Assert.Equal(0x374B, Checksum.CRC(new List<byte>(framed), 2, 9));
            Assert.Equal(0, Checksum.CRC(new byte[0]));
        }
    }

    public class ConvertDataTests
    {
        [Fact]
        public void HexStringsRoundTripAndSkipSpacesAndBadPairs()
        {
            // Spaces are skipped and lower-case digits are accepted.
            Assert.Equal(new byte[] { 0x0A, 0x1B }, ConvertData.HexStringToByteArray("0A 1b"));
            // Read as the pairs "12", "zz", "34": a non-hex pair yields 0x00 rather than being
            // dropped, and the lone trailing "5" yields nothing.
            Assert.Equal(new byte[] { 0x12, 0x00, 0x34 }, ConvertData.HexStringToByteArray("12zz345"));
            Assert.Equal("0A1BFF", ConvertData.ByteArrayToHexString(new byte[] { 0x0A, 0x1B, 0xFF }));
            // Start 1 with length 5 runs past the array, and the output stops at its end instead
            // of failing.
            Assert.Equal("1BFF", ConvertData.ByteArrayToHexString(new byte[] { 0x0A, 0x1B, 0xFF }, 1, 5));
            // Chars are written by their code, so 'A' and 'B' become 41 and 42.
            Assert.Equal("4142", ConvertData.ByteArrayToHexString(new[] { 'A', 'B' }));
        }

        [Fact]
        public void GetDataPadsWithZerosPastTheEnd()
        {
            // Three bytes from index 1 reach one past the end, and the missing byte comes back as
            // 0.
            Assert.Equal(new byte[] { 2, 3, 0 }, ConvertData.GetData(new byte[] { 1, 2, 3 }, 1, 3));
            Assert.Equal(new byte[] { 2, 3, 0 }, ConvertData.GetData(new List<byte> { 1, 2, 3 }, 1, 3));
        }

        [Fact]
        public void BcdAndNibbleConversions()
        {
            Assert.Equal(0x45, ConvertData.IntToBCD(45));
            Assert.Equal(45, ConvertData.BCDToInt(0x45));
            // BCDtoSTRING reads the bytes last to first, giving "3412", while BCDtoSTRING_A keeps
            // their order.
            Assert.Equal("3412", ConvertData.BCDtoSTRING(new byte[] { 0x12, 0x34 }));
            Assert.Equal("1234", ConvertData.BCDtoSTRING_A(new byte[] { 0x12, 0x34 }));
            // BianyTOHex puts the low nibble first, but HextoBiany takes its first element as the
            // high nibble, so passing one's output to the other swaps the nibbles.
            Assert.Equal(new byte[] { 0x0B, 0x0A }, ConvertData.BianyTOHex(new byte[] { 0xAB }));
            Assert.Equal(new byte[] { 0xAB }, ConvertData.HextoBiany(new byte[] { 0x0A, 0x0B }));
        }

        [Fact]
        public void DatesPackAndUnpack()
        {
            DateTime when = new DateTime(2021, 3, 4, 5, 6, 40);
            byte[] date = ConvertData.DateToShortBytes(when);
            Assert.Equal(new byte[] { 0x64, 0x2A }, date);
            byte[] time = ConvertData.TimeToShortBytes(when);
            // Date and time pairs together restore the full value, and the four-byte overload
            // reads date then time from the offset.
            Assert.Equal(when, ConvertData.ShortBytesToDateTime(date, time));
            Assert.Equal(when, ConvertData.ShortBytesToDateTime(new byte[] { date[0], date[1], time[0], time[1] }, 0));
            Assert.Equal(new DateTime(2021, 3, 4), ConvertData.ShortBytesToDate(date));
            // The time pair alone comes back on 1 January of year 1.
            Assert.Equal(new DateTime(1, 1, 1, 5, 6, 40), ConvertData.ShortBytesToTime(time));

            byte[] longBytes = ConvertData.DateTimeToLongBytes(when);
            // Seven bytes: two-digit year, month, day, weekday, hour, minute, second. 4 March 2021
            // was a Thursday.
            Assert.Equal(new byte[] { 21, 3, 4, (byte)DayOfWeek.Thursday, 5, 6, 40 }, longBytes);
            Assert.Equal(when, ConvertData.LongBytesToDateTime(longBytes));
            // ConvertDateTime takes the same fields without the weekday byte, either as an array
            // or as six numbers.
            Assert.Equal(when, ConvertData.ConvertDateTime(new byte[] { 21, 3, 4, 5, 6, 40 }));
            Assert.Equal(when, ConvertData.ConvertDateTime(21, 3, 4, 5, 6, 40));
        }

        [Fact]
        public void IntegersAreBigEndian()
        {
            // 258 is 0x0102, so the most significant byte comes first, and the eight-byte form
            // adds four more leading zeros.
            Assert.Equal(new byte[] { 0, 0, 1, 2 }, ConvertData.intTobyte(258));
            Assert.Equal(258, ConvertData.ByteTOint32(new byte[] { 0, 0, 1, 2 }));
            Assert.Equal(new byte[] { 0, 0, 0, 0, 0, 0, 1, 2 }, ConvertData.Int64Tobyte(258));
            Assert.Equal(258L, ConvertData.ByteTOint64(new byte[] { 0, 0, 0, 0, 0, 0, 1, 2 }));
        }
    }

    public class CommBaseTests
    {
        [Fact]
        public void DisposeClosesTheLink()
        {
            // Port 0 lets the system choose a free port, which is read back from LocalEndpoint.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            CommBase comm = new CommBase();
            Assert.Equal(0, comm.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port));
            using (Socket peer = listener.AcceptSocket())
            {
                // Dispose must close the socket, so the peer's Receive returns 0. The two-second
                // timeout turns a link left open into a failure rather than a hang.
                comm.Dispose();
                peer.ReceiveTimeout = 2000;
                Assert.Equal(0, peer.Receive(new byte[1]));
            }
            listener.Stop();
        }
    }

    public class ParameterBlockTests
    {
        [Fact]
        public void BasicParametersRoundTripAndRefuseAShortBlock()
        {
            // Password 0x1234 and MaxTag 7 land at offsets 25 to 27 of the 28-byte block, with the
            // password's high byte first.
            BasicParameters sent = new BasicParameters { PowerSize = 20, Password = 0x1234, MaxTag = 7 };
            byte[] block = sent.ToArray();
            Assert.Equal(28, block.Length);
            Assert.Equal(new byte[] { 0x12, 0x34, 7 }, ConvertData.GetData(block, 25, 3));
            // PowerSize starts at another value, so the comparison shows that AddRange overwrote
            // it.
            BasicParameters read = new BasicParameters { PowerSize = 1 };
            Assert.True(read.AddRange(block));
            Assert.Equal(block, read.ToArray());
            Assert.False(new BasicParameters().AddRange(new byte[27]));
        }

        [Fact]
        public void CanbusParametersReverseEachIdOnTheWire()
        {
            CanbusParameters sent = new CanbusParameters();
            Assert.Equal("00000001", sent.ToString());
            // Twelve bytes hold three 4-byte IDs, each lowest byte first, so the first four bytes
            // 1, 0, 0, 0 read back as 00000001.
            Assert.Equal(new byte[] { 1, 0, 0, 0, 0x21, 0, 0, 0, 0xFF, 0xFF, 0xFF, 0xFF }, sent.ToArray());
            Assert.True(sent.SetRemoteID("0A0B0C0D") && sent.SetLocalID("01020304") && sent.SetMaskID("FFFF0000"));
            CanbusParameters read = new CanbusParameters();
            Assert.True(read.AddRange(sent.ToArray()));
            Assert.Equal("0A0B0C0D", read.RemoteIDToString());
            Assert.Equal("01020304", read.LocalIDToString());
            Assert.Equal("FFFF0000", read.MaskIDToString());
            // A four-digit string is refused and the previous remote ID is kept.
            Assert.False(sent.SetRemoteID("0A0B"));
            Assert.Equal("0A0B0C0D", sent.RemoteIDToString());

            CanbusParameters copy = sent.Clone(), other = (CanbusParameters)((ICloneable)sent).Clone();
            Assert.True(copy.AddRange(new byte[12]) && other.AddRange(new byte[12]));
            // Zeroing both copies left sent unchanged, so each clone holds its own ID bytes.
            Assert.Equal(read.ToArray(), sent.ToArray());
            Assert.False(read.AddRange(new byte[11]));
        }

        [Fact]
        public void TcpipParametersRoundTripAndParseTheirStrings()
        {
            TcpipParameters sent = new TcpipParameters();
            Assert.Equal("192.168.1.115:49152", sent.ToString());
            // 49152 is 0xC000, stored at offsets 12 and 13 with the low byte first.
            Assert.Equal(new byte[] { 0x00, 0xC0 }, ConvertData.GetData(sent.ToArray(), 12, 2));
            Assert.True(sent.SetIP("10.0.0.7") && sent.SetMask("255.255.0.0") && sent.SetGateWay("10.0.0.1") && sent.SetMac("01-02-0A-0B-C0-FF"));
            sent.Port = 4001;
            TcpipParameters read = new TcpipParameters();
            Assert.True(read.AddRange(sent.ToArray()));
            Assert.Equal("10.0.0.7", read.IPToString());
            Assert.Equal("255.255.0.0", read.MaskToString());
            Assert.Equal("10.0.0.1", read.GateWayToString());
            Assert.Equal("01-02-0A-0B-C0-FF", read.MacToString());
            Assert.Equal(4001, read.Port);
            TcpipParameters copy = sent.Clone(), other = (TcpipParameters)((ICloneable)sent).Clone();
            // Changing the IP of either copy must not reach sent, as the next line checks.
            Assert.True(copy.AddRange(read.ToArray()) && copy.SetIP("10.9.9.9") && other.SetIP("10.8.8.8"));
            Assert.Equal("10.0.0.7", sent.IPToString());
            // A three-part address, an octet over 255 and letters are each refused.
            Assert.False(read.SetIP("10.0.0"));
            Assert.False(read.SetMask("256.0.0.0"));
            Assert.False(read.SetGateWay("a.b.c.d"));
            Assert.False(read.AddRange(new byte[19]));
        }
    }
}
