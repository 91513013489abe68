/*
 * Checks that a frame packed by DataToUSB decodes unchanged from the report's first 64 bytes. It
 * also checks that a bad checksum, or a length reaching past the end, decodes to an empty array.
 */
using System.Linq;
using WPFPriviRel;
using Xunit;

namespace WPFPriviRel.Tests
{
    public class UsbDataTransferTests
    {
        [Fact]
        public void LiveFrameComesBackWholeFromTheRobotsRead()
        {
            byte[] frame = new byte[27];
            frame[0] = 0x1B;
            frame[1] = 0x01;
            for (int i = 0; i < 24; i++)
                frame[i + 2] = (byte)(100 + i * 5);
            frame[26] = 40;

            byte[] report = UsbDataTransfer.DataToUSB(frame);
            Assert.Equal(65, report.Length);
            Assert.Equal(0, report[0]);
            Assert.Equal(27, report[1]);
            // The checksum sits right after the 27 data bytes, at index 2 + 27.
            Assert.Equal((byte)frame.Sum(b => b), report[29]);

            // Dropping the report's last byte still leaves the checksum, so decoding still works.
            byte[] read = report.Take(64).ToArray();
            Assert.Equal(frame, UsbDataTransfer.USBToData(read));
        }

        [Fact]
        public void PoseReplyDecodesToTheTwentySixBytesFreeModeAccepts()
        {
            byte[] reply = new byte[26];
            reply[0] = 0x02;
            reply[1] = 0x0A;
            for (int i = 0; i < 24; i++)
                reply[i + 2] = (byte)(250 - i);
            byte[] read = UsbDataTransfer.DataToUSB(reply).Take(64).ToArray();

            byte[] payload = UsbDataTransfer.USBToData(read);
            Assert.Equal(26, payload.Length);
            Assert.Equal(reply, payload);
        }

        [Fact]
        public void WrongChecksumOrLengthPastTheEndDecodesToEmpty()
        {
            byte[] read = UsbDataTransfer.DataToUSB(new byte[] { 0x02, 0x0A, 7 }).Take(64).ToArray();
            // Index 5 is the third data byte, so the stored checksum no longer matches.
            read[5]++;
            Assert.Empty(UsbDataTransfer.USBToData(read));

            byte[] tooLong = new byte[64];
            // A length of 62 puts the checksum at index 64, one past the end of a 64-byte read.
            tooLong[1] = 62;
            Assert.Empty(UsbDataTransfer.USBToData(tooLong));
        }
    }
}
