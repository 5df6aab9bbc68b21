// Stand-in for the pcap-style capture classes that the data files use (no package serves
// them): writes and reads classic libpcap files, one record per packet.
using System;
using System.IO;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    public enum LinkLayerType : uint
    {
        User0 = 147
    }

    public class PacketCapture
    {
        public PacketCapture(byte[] packet)
        {
            Packet = new ArraySegment<byte>(packet);
        }

        public ArraySegment<byte> Packet { get; private set; }
    }

    public class PacketCaptureWriter
    {
        readonly BinaryWriter writer;

        public PacketCaptureWriter(Stream stream, LinkLayerType linkType)
        {
            writer = new BinaryWriter(stream);
            writer.Write(0xA1B2C3D4u);
            writer.Write((ushort)2);
            writer.Write((ushort)4);
            writer.Write(0);
            writer.Write(0u);
            writer.Write(65535u);
            writer.Write((uint)linkType);
        }

        public void Write(PacketCapture packet)
        {
            TimeSpan t = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            writer.Write((uint)t.TotalSeconds);
            writer.Write((uint)(t.Ticks % TimeSpan.TicksPerSecond / 10));
            writer.Write((uint)packet.Packet.Count);
            writer.Write((uint)packet.Packet.Count);
            writer.Write(packet.Packet.Array, packet.Packet.Offset, packet.Packet.Count);
        }

        public void Flush()
        {
            writer.Flush();
        }
    }

    public class PacketCaptureReader
    {
        readonly BinaryReader reader;
        readonly bool swapped;

        public PacketCaptureReader(Stream stream)
        {
            reader = new BinaryReader(stream);
            uint magic = reader.ReadUInt32();
            if (magic != 0xA1B2C3D4u && magic != 0xD4C3B2A1u)
                throw new InvalidDataException("not a capture file");
            swapped = magic == 0xD4C3B2A1u;
            reader.ReadBytes(20);
        }

        public PacketCapture Read()
        {
            byte[] head = reader.ReadBytes(16);
            if (head.Length < 16)
                return null;
            if (swapped)
                Array.Reverse(head, 8, 4);
            int length = BitConverter.ToInt32(head, 8);
            byte[] data = reader.ReadBytes(length);
            return data.Length < length ? null : new PacketCapture(data);
        }
    }
}
