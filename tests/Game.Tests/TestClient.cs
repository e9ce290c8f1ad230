using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Sproto;
using Xunit;
using C2S = SprotoType.c2s;
using S2C = SprotoType.s2c;

/// <summary>
/// A bare player for the tests: a socket to the stand-in server speaking the client's wire format
/// (the program's Protocol and SprotoType).
/// Requests with a session; replies and pushes are kept in arrival order.
/// </summary>
public class TestClient
{
    /// <summary>What runs while waiting for the server (the job tests also run frames).</summary>
    public Action Tick = () => Thread.Sleep(5);
    readonly WebSocket _socket;
    readonly List<KeyValuePair<long, SprotoTypeBase>> _replies = new List<KeyValuePair<long, SprotoTypeBase>>();
    readonly Dictionary<long, int> _tags = new Dictionary<long, int>();
    public readonly List<KeyValuePair<int, SprotoTypeBase>> Pushes = new List<KeyValuePair<int, SprotoTypeBase>>();
    public int Cursor;
    long _session;

    public TestClient(int port)
    {
        _socket = new WebSocket(new Uri("ws://127.0.0.1:" + port + "/"));
        for (System.Collections.IEnumerator connect = _socket.Connect(); connect.MoveNext();)
            Thread.Sleep(5);
    }

    public T Call<P, T>(SprotoTypeBase body) where T : SprotoTypeBase
    {
        long session = Send<P>(body);
        Receive(() => _replies.Any(r => r.Key == session));
        return (T)_replies.First(r => r.Key == session).Value;
    }

    /// <summary>
    /// Sends a request without waiting for its reply; returns its session.
    /// </summary>
    public long Send<P>(SprotoTypeBase body)
    {
        MemoryStream raw = new MemoryStream();
        long session = ++_session;
        _tags[session] = Protocol.Instance.Protocol[typeof(P)];
        byte[] header = new C2S.package { type = _tags[session], session = session }.encode();
        raw.Write(header, 0, header.Length);
        byte[] data = body != null ? body.encode() : new byte[0];
        raw.Write(data, 0, data.Length);
        _socket.Send(SprotoPack.pack(raw.ToArray()));
        return session;
    }

    /// <summary>
    /// The next push after the cursor (of tag P when given).
    /// </summary>
    public KeyValuePair<int, SprotoTypeBase> Next(Type marker = null)
    {
        int tag = null != marker ? Protocol.Instance.Protocol[marker] : -1;
        int i = -1;
        Receive(() => (i = Pushes.FindIndex(Cursor, p => tag < 0 || p.Key == tag)) >= 0);
        Cursor = i + 1;
        return Pushes[i];
    }

    public T Next<P, T>() where T : SprotoTypeBase
    {
        return (T)Next(typeof(P)).Value;
    }

    void Receive(Func<bool> done)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done())
        {
            Assert.True(watch.Elapsed < TimeSpan.FromSeconds(15), "timed out waiting for the server");
            byte[] frame = _socket.Recv();
            if (null == frame)
            {
                Tick();
                continue;
            }
            for (int pos = 0; pos < frame.Length; pos += 2 + ((frame[pos] << 8) | frame[pos + 1]))
            {
                byte[] packet = new byte[(frame[pos] << 8) | frame[pos + 1]];
                Buffer.BlockCopy(frame, pos + 2, packet, 0, packet.Length);
                byte[] unpacked = SprotoPack.unpack(packet);
                S2C.package h = new S2C.package();
                int offset = h.init(unpacked, 0);
                Array.Resize(ref unpacked, Math.Max(unpacked.Length, offset + 2));
                if (h.HasType)
                    Pushes.Add(new KeyValuePair<int, SprotoTypeBase>((int)h.type, Protocol.Instance.Protocol.GenRequest((int)h.type, unpacked, offset)));
                else
                    _replies.Add(new KeyValuePair<long, SprotoTypeBase>(h.session, Protocol.Instance.Protocol.GenResponse(_tags[h.session], unpacked, offset)));
            }
        }
    }

    public void Close()
    {
        _socket.Close();
    }
}
