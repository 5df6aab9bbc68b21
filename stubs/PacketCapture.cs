// Stand-in for the pcap-style capture file classes (no package is served): writes and reads classic
// libpcap files, little-endian: a 24-byte file header, then per record a 16-byte header (seconds,
// microseconds, captured and original length) and the data.
using System;
using System.IO;

public enum LinkLayerType { User0 = 147 }

public class PacketCapture
{
    public PacketCapture(byte[] data) { Packet = new ArraySegment<byte>(data); }
    public ArraySegment<byte> Packet { get; }
}

public class PacketCaptureWriter
{
    readonly BinaryWriter w;

    public PacketCaptureWriter(Stream stream, LinkLayerType linkType)
    {
        w = new BinaryWriter(stream);
        w.Write(0xa1b2c3d4); w.Write((ushort)2); w.Write((ushort)4); w.Write(0); w.Write(0); w.Write(65535); w.Write((int)linkType);
    }

    public void Write(PacketCapture packet)
    {
        long us = (DateTime.UtcNow.Ticks - 621355968000000000L) / 10;
        w.Write((uint)(us / 1000000)); w.Write((uint)(us % 1000000));
        w.Write(packet.Packet.Count); w.Write(packet.Packet.Count);
        w.Write(packet.Packet.Array, packet.Packet.Offset, packet.Packet.Count);
    }

    public void Flush() => w.Flush();
}

public class PacketCaptureReader
{
    readonly BinaryReader r;

    public PacketCaptureReader(Stream stream)
    {
        r = new BinaryReader(stream);
        if (r.ReadUInt32() != 0xa1b2c3d4) throw new InvalidDataException();
        r.ReadBytes(20);
    }

    // Null at the end of the file (or of a cut-off record).
    public PacketCapture Read()
    {
        byte[] head = r.ReadBytes(16);
        if (head.Length < 16) return null;
        int len = BitConverter.ToInt32(head, 8);
        byte[] data = r.ReadBytes(len);
        return data.Length < len ? null : new PacketCapture(data);
    }
}
