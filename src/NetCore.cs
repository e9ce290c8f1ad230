using System;
using System.Collections.Generic;
using System.IO;
using Sproto;

/// <summary>
/// 网络核心：连接、分包与协议派发
/// The link runs through NetWebSocket on the main thread (Loom update): outgoing packets get a
/// 2-byte big-endian length in front (NetWebSocket.Send strips it again), incoming bytes are a
/// stream of length-prefixed packets. Whole packets are handed over under a lock and decoded by
/// Dispatch on NetworkManager's looper thread. A packet is SprotoPack.pack(package header ++ body);
/// a header with a type is a push (or, from the client, a request), one with only a session is the
/// reply to that session.
/// </summary>
public static class NetCore
{
    public const int RECEIVE_BUFFER_SIZE = 128 * 1024;
    public const int PACKET_HEADER_SIZE = 2;
    public const int MAX_PACKET_SIZE = 0xffff;

    /// <summary>
    /// Set by NetworkManager once a connect attempt has finished; Dispatch only decodes while it is
    /// true.
    /// </summary>
    public static bool enabled;

    private static readonly object _lock = new object();
    private static INetSocket _socket;
    private static byte[] _recvBuffer = new byte[RECEIVE_BUFFER_SIZE];
    private static MemoryStream _recvStream = new MemoryStream();
    private static Queue<byte[]> _recvPackets = new Queue<byte[]>();

    public static void Init()
    {
    }

    /// <summary>
    /// Any earlier link is closed first, so Disconnect then Connect (or Connect again) starts
    /// clean. Must be called on the main thread; the callback also runs there.
    /// </summary>
    public static void Connect(string host, int port, SocketConnected callback)
    {
        Disconnect();
        NetWebSocket socket = new NetWebSocket();
        lock (_lock)
        {
            _socket = socket;
        }
        DYLogger.LogFormat("[NetCore] connect {0}:{1}", host, port);
        socket.ConnectAsync(host, port, connected =>
        {
            // A callback of a link that was replaced or closed meanwhile is ignored.
            if (_socket != socket)
                return;
            DYLogger.LogFormat("[NetCore] connect {0}:{1} {2}", host, port, connected ? "succeeded" : "failed");
            if (connected)
            {
                BeginReceive(socket);
            }
            if (callback != null)
            {
                callback(connected);
            }
        });
    }

    public static void Disconnect()
    {
        INetSocket socket;
        lock (_lock)
        {
            socket = _socket;
            _socket = null;
            _recvPackets.Clear();
        }
        _recvStream.SetLength(0);
        if (socket != null)
        {
            socket.Disconnect();
            DYLogger.Log("[NetCore] disconnected");
        }
    }

    public static bool IsConnected()
    {
        lock (_lock)
        {
            return _socket != null && _socket.IsConnected();
        }
    }

    /// <summary>
    /// Decodes the packets received so far and hands them on: replies to NetSender's callbacks,
    /// pushes to NetReceiver's handlers. Called on the looper thread.
    /// </summary>
    public static void Dispatch()
    {
        if (!enabled)
            return;
        while (true)
        {
            byte[] packet;
            lock (_lock)
            {
                if (_recvPackets.Count == 0)
                    return;
                packet = _recvPackets.Dequeue();
            }
            try
            {
                DispatchPacket(packet);
            }
            catch (Exception e)
            {
                DYLogger.LogException(e);
            }
        }
    }

    /// <summary>
    /// Sends header ++ body as one packet. Returns false when there is no link.
    /// </summary>
    public static bool Send(SprotoTypeBase header, SprotoTypeBase body)
    {
        byte[] headerBytes = header.encode();
        byte[] bodyBytes = body != null ? body.encode() : null;
        int bodyLength = bodyBytes != null ? bodyBytes.Length : 0;
        byte[] raw = new byte[headerBytes.Length + bodyLength];
        Buffer.BlockCopy(headerBytes, 0, raw, 0, headerBytes.Length);
        if (bodyLength > 0)
        {
            Buffer.BlockCopy(bodyBytes, 0, raw, headerBytes.Length, bodyLength);
        }
        byte[] packed = SprotoPack.pack(raw);
        if (packed.Length > MAX_PACKET_SIZE)
        {
            DYLogger.LogErrorFormat("[NetCore] packet too large: {0}", packed.Length);
            return false;
        }
        byte[] buffer = new byte[PACKET_HEADER_SIZE + packed.Length];
        buffer[0] = (byte)(packed.Length >> 8);
        buffer[1] = (byte)(packed.Length & 0xff);
        Buffer.BlockCopy(packed, 0, buffer, PACKET_HEADER_SIZE, packed.Length);

        lock (_lock)
        {
            if (_socket == null || !_socket.IsConnected())
            {
                DYLogger.LogWarning("[NetCore] send without connection, packet dropped");
                return false;
            }
            _socket.Send(buffer, buffer.Length);
        }
        return true;
    }

    static void BeginReceive(INetSocket socket)
    {
        socket.BeginReceive(_recvBuffer, 0, _recvBuffer.Length, ar => OnReceive(socket, ar));
    }

    /// <summary>
    /// Main thread (NetWebSocket's update). NetWebSocket reports 0 bytes whenever no frame came in
    /// since the last poll, so 0 only means closed when the socket says so too.
    /// </summary>
    static void OnReceive(INetSocket socket, IAsyncResult ar)
    {
        if (_socket != socket)
            return;
        int count = socket.EndReceive(ar);
        if (count > 0)
        {
            ReadPackets(_recvBuffer, count);
        }
        else if (!socket.IsConnected())
        {
            DYLogger.LogWarning("[NetCore] connection closed");
            return;
        }
        BeginReceive(socket);
    }

    static void ReadPackets(byte[] data, int count)
    {
        _recvStream.Position = _recvStream.Length;
        _recvStream.Write(data, 0, count);
        byte[] buffer = _recvStream.GetBuffer();
        int length = (int)_recvStream.Length;
        int pos = 0;
        while (length - pos >= PACKET_HEADER_SIZE)
        {
            int size = (buffer[pos] << 8) | buffer[pos + 1];
            if (length - pos - PACKET_HEADER_SIZE < size)
                break;
            byte[] packet = new byte[size];
            Buffer.BlockCopy(buffer, pos + PACKET_HEADER_SIZE, packet, 0, size);
            pos += PACKET_HEADER_SIZE + size;
            lock (_lock)
            {
                _recvPackets.Enqueue(packet);
            }
        }
        // Keeps only the bytes of a packet that is not complete yet.
        int rest = length - pos;
        if (rest > 0 && pos > 0)
        {
            Buffer.BlockCopy(buffer, pos, buffer, 0, rest);
        }
        _recvStream.SetLength(rest);
    }

    static void DispatchPacket(byte[] packet)
    {
        byte[] data = SprotoPack.unpack(packet);
        SprotoType.s2c.package header = new SprotoType.s2c.package();
        int offset = header.init(data, 0);
        // An absent body decodes as an empty struct.
        if (data.Length - offset < 2)
        {
            Array.Resize(ref data, offset + 2);
        }

        if (header.HasType)
        {
            int tag = (int)header.type;
            if (tag == Protocol.s2c.heartbeat.Tag)
            {
                SprotoType.c2s.package ack = new SprotoType.c2s.package();
                ack.type = Protocol.c2s.ack_hb.Tag;
                Send(ack, null);
            }
            RpcReqHandler handler = NetReceiver.GetHandler(tag);
            if (handler == null)
            {
                DYLogger.LogWarningFormat("[NetCore] no handler for push {0}, dropped", tag);
                return;
            }
            handler(Protocol.Instance.Protocol.GenRequest(tag, data, offset));
        }
        else if (header.HasSession)
        {
            NetSender.OnResponse(header.session, data, offset);
        }
        else
        {
            DYLogger.LogWarning("[NetCore] packet without type and session, dropped");
        }
    }
}
