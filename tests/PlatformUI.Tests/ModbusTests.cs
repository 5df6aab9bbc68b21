/*
 * Checks the Modbus helpers' frames byte by byte against a fake device on the loopback address.
 * Crc builds expected requests and canned replies by appending the standard Modbus CRC-16, low
 * byte first. Talk binds a UDP peer, opens a ModbusUDPHelper aimed at it and runs the test's call
 * while a background task takes one request and sends the reply. It then hands back that request
 * for comparison. The failure tests feed a corrupted, misaddressed, exception or absent reply and
 * check the result code each one maps to.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using CommEnumClass;
using Xunit;
using Zalterel.Power.ProductManagementPlatform.MELRIRO;

namespace PlatformUI.Tests
{
    public class ModbusTests
    {
        /// <summary>
        /// Returns f with its CRC appended, so frames are written as payload only: Crc(1, 3, 0, 8,
        /// 0, 2) ends in 0x45, 0xC9, the bytes the serial-frame test spells out.
        /// </summary>
        static byte[] Crc(params byte[] f)
        {
            int c = 0xFFFF;
            foreach (byte b in f)
            {
                c ^= b;
                // Reflected step: the bit shifted out decides whether the shifted value is xored
                // with 0xA001.
                for (int j = 0; j < 8; j++) c = (c & 1) != 0 ? (c >> 1) ^ 0xA001 : c >> 1;
            }
            return f.Concat(new[] { (byte)c, (byte)(c >> 8) }).ToArray();
        }

        // A device on 127.0.0.1: takes one request, answers with reply (none if null), returns the request.
        static byte[] Talk(byte[] reply, Action<ModbusUDPHelper> call)
        {
            // Port 0 lets the system pick a free port, and the socket is bound here, before the
            // helper sends, so the request is queued even if the task has not reached Receive yet.
            using (var peer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                // If no request arrives within 2 s, Receive throws and t.Result rethrows it, so
                // the test fails instead of hanging.
                peer.Client.ReceiveTimeout = 2000;
                var m = new ModbusUDPHelper();
                // Local address and port (0 = any free one), then the peer's address and the port
                // it was given.
                Assert.True(m.Open("127.0.0.1", 0, "127.0.0.1", ((IPEndPoint)peer.Client.LocalEndPoint).Port));
                var t = Task.Run(() =>
                {
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] req = peer.Receive(ref from);
                    if (reply != null) peer.Send(reply, reply.Length, from);
                    return req;
                });
                // Close runs even when an assertion inside call fails.
                try { call(m); } finally { m.Close(); }
                return t.Result;
            }
        }

        // The UDP socket is never connected: opening again and closing both release it.
        [Fact]
        public void UdpReopenAndCloseSucceed()
        {
            var m = new ModbusUDPHelper();
            Assert.True(m.Open("127.0.0.1", 0, "127.0.0.1", 7));
            Assert.True(m.Open("127.0.0.1", 0, "127.0.0.1", 7));
            Assert.True(m.Close());
        }

        [Fact]
        public void SerialFrameIsBuiltWithoutPort()
        {
            // Count 1 is one 32-bit value, so the frame asks for 2 registers from address 8.
            Assert.Equal(new byte[] { 1, 3, 0, 8, 0, 2, 0x45, 0xC9 }, new ModbusSPHelper().SendRadioData(1, 8, 1));
        }

        [Fact]
        public void Fc3ReadsInt()
        {
            int[] v = new int[1];
            // Reply: id 1, function 3, byte count 4, then 0, 0, 0, 33 read big-endian as 33.
            var rq = Talk(Crc(1, 3, 4, 0, 0, 0, 33), m => Assert.Equal(ModBusReturnResult.ACK_OK, m.SendFc3(1, 8, 1, ref v)));
            Assert.Equal(new byte[] { 1, 3, 0, 8, 0, 2, 0x45, 0xC9 }, rq);
            Assert.Equal(33, v[0]);
        }

        [Fact]
        public void Fc3ReadsFloats()
        {
            float[] v = new float[2];
            // 0x41480000 is 12.5f and 0xBFA00000 is -1.25f in big-endian IEEE; two values make 8
            // data bytes and a request for 4 registers.
            var rq = Talk(Crc(1, 3, 8, 0x41, 0x48, 0, 0, 0xBF, 0xA0, 0, 0), m => Assert.Equal(ModBusReturnResult.ACK_OK, m.SendFc3(1, 10, 2, ref v)));
            Assert.Equal(Crc(1, 3, 0, 10, 0, 4), rq);
            Assert.Equal(new[] { 12.5f, -1.25f }, v);
        }

        [Fact]
        public void Fc16WritesInt()
        {
            // 0x01020304 goes out high byte first as 1, 2, 3, 4, after register count 2 and byte
            // count 4.
            var rq = Talk(Crc(1, 0x10, 0, 32, 0, 2), m => Assert.Equal(ModBusReturnResult.ACK_OK, m.SendFc16(1, 32, 1, new[] { 0x01020304 })));
            Assert.Equal(Crc(1, 0x10, 0, 32, 0, 2, 4, 1, 2, 3, 4), rq);
        }

        [Fact]
        public void Fc16WritesFloat()
        {
            var rq = Talk(Crc(1, 0x10, 0, 82, 0, 2), m => Assert.Equal(ModBusReturnResult.ACK_OK, m.SendFc16(1, 82, 1, new[] { 12.5f })));
            Assert.Equal(Crc(1, 0x10, 0, 82, 0, 2, 4, 0x41, 0x48, 0, 0), rq);
        }

        [Fact]
        public void Fc65ReadsRange()
        {
            float[] v = new float[2];
            // The request carries only the address; the reply has no byte count, just 8 data
            // bytes: 0x42A00000 = 80f, then zero.
            var rq = Talk(Crc(1, 0x41, 0x42, 0xA0, 0, 0, 0, 0, 0, 0), m => Assert.True(m.SendFc65(1, 82, ref v)));
            Assert.Equal(Crc(1, 0x41, 0, 82), rq);
            Assert.Equal(new[] { 80f, 0f }, v);
        }

        [Fact]
        public void Fc66ReadsText()
        {
            string s = null;
            var rq = Talk(Crc(1, 0x42, 3, (byte)'F', (byte)'T', (byte)'G'), m => Assert.True(m.SendFc66(1, 4, ref s)));
            Assert.Equal(Crc(1, 0x42, 0, 4), rq);
            Assert.Equal("FTG", s);
        }

        [Fact]
        public void Fc64WritesBlock()
        {
            var rq = Talk(Crc(1, 0x40, 0, 101), m => Assert.Equal(ModBusReturnResult.ACK_OK, m.SendFc64(1, 101, 3, new byte[] { 7, 8, 9 })));
            Assert.Equal(Crc(1, 0x40, 0, 101, 3, 7, 8, 9), rq);
        }

        [Fact]
        public void Fc68ReadsFifoBlock()
        {
            // An 88-byte block plus CRC makes a 90-byte reply, which d receives whole, header and
            // CRC included.
            byte[] blk = new byte[88];
            blk[0] = 1; blk[1] = 0x44; blk[11] = 33;
            byte[] reply = Crc(blk), d = null;
            var rq = Talk(reply, m => Assert.True(m.SendFc68(1, 0, ref d)));
            Assert.Equal(Crc(1, 0x44, 0, 0), rq);
            Assert.Equal(reply, d);
        }

        [Fact]
        public void IpAddressIsReadAndWrittenAsBytes()
        {
            int[] ip = new int[4];
            // Each byte of the register pair lands in its own element, in wire order.
            Talk(Crc(1, 3, 4, 1, 0, 0, 127), m => Assert.True(m.SendFcReadIpAddress(1, 176, 1, ref ip)));
            Assert.Equal(new[] { 1, 0, 0, 127 }, ip);
            var rq = Talk(Crc(1, 0x10, 0, 176, 0, 2), m => Assert.True(m.SendFcWriteAddress(1, 176, 1, ip)));
            Assert.Equal(Crc(1, 0x10, 0, 176, 0, 2, 4, 1, 0, 0, 127), rq);
        }

        [Fact]
        public void BadCrcIsRefused()
        {
            int[] v = new int[1];
            byte[] r = Crc(1, 3, 4, 0, 0, 0, 33);
            // Flipping the CRC's high byte must make the helper refuse the reply and leave v
            // unwritten.
            r[r.Length - 1] ^= 0xFF;
            Talk(r, m => Assert.Equal(ModBusReturnResult.ACK_RECE_VERIFY_ERROR, m.SendFc3(1, 8, 1, ref v)));
            Assert.Equal(0, v[0]);
        }

        [Fact]
        public void WrongServerIdIsRefused()
        {
            int[] v = new int[1];
            Talk(Crc(2, 3, 4, 0, 0, 0, 33), m => Assert.Equal(ModBusReturnResult.ACK_RECE_ID_ERROR, m.SendFc3(1, 8, 1, ref v)));
            Assert.Equal(0, v[0]);
        }

        [Fact]
        public void ExceptionReplyFailsWrite()
        {
            // 0x90 is function 0x10 with the exception bit set, followed by exception code 2.
            Talk(Crc(1, 0x90, 2), m => Assert.Equal(ModBusReturnResult.ACK_RECE_FUNC_ERROR, m.SendFc16(1, 82, 1, new[] { 1f })));
        }

        [Fact]
        public void SilentPeerTimesOut()
        {
            float[] v = new float[1];
            var sw = Stopwatch.StartNew();
            // With no reply the helper must give up on its own, after 250 ms or more and before 2
            // s; the peer still receives the request, so Talk returns.
            Talk(null, m => Assert.Equal(ModBusReturnResult.ACK_RECE_TIMEOUT, m.SendFc3(1, 10, 1, ref v)));
            Assert.InRange(sw.ElapsedMilliseconds, 250, 2000);
        }
    }
}
