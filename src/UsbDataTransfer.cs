/*
 * Wraps a payload into a 65-byte HID output report, and checks and unwraps reports read back; both
 * directions use a one-byte additive checksum.
 */
using System;

namespace WPFPriviRel
{
    /// <summary>
    /// 机器人USB数据帧的打包与解包
    /// 输出报告共65字节：报告号0，数据长度，数据，校验（数据各字节之和的低8位）
    /// </summary>
    public static class UsbDataTransfer
    {
        public const int ReportLength = 65;

        /// <summary>
        /// 把要发送的数据打包成一个输出报告
        /// </summary>
        public static byte[] DataToUSB(byte[] payload)
        {
            byte[] report = new byte[ReportLength];
            report[0] = 0;
            // The payload must fit in front of the checksum: with more than 62 bytes, the copy or
            // the checksum write throws.
            report[1] = (byte)payload.Length;
            payload.CopyTo(report, 2);
            report[2 + payload.Length] = Checksum(payload, 0, payload.Length);
            return report;
        }

        /// <summary>
        /// 从读到的报告（报告号在前）取出数据；长度或校验不对时返回空数组
        /// </summary>
        public static byte[] USBToData(byte[] report)
        {
            if (report == null || report.Length < 3)
                return new byte[0];
            int length = report[1];
            // The checksum byte must lie inside the read, so a 64-byte read carries at most 61
            // data bytes.
            if (2 + length >= report.Length)
                return new byte[0];
            if (Checksum(report, 2, length) != report[2 + length])
                return new byte[0];
            byte[] payload = new byte[length];
            Array.Copy(report, 2, payload, 0, length);
            return payload;
        }

        private static byte Checksum(byte[] data, int offset, int count)
        {
            int sum = 0;
            for (int i = offset; i < offset + count; i++)
                sum += data[i];
            // The sum wraps modulo 256, so bytes 200 and 100 give 44.
            return (byte)(sum & 0xFF);
        }
    }
}
