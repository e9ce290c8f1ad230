// Stand-in for the game server (not rebuilt): one client link. Incoming: one WebSocket binary
// frame per packet, no length prefix. Outgoing: packets each preceded by a 2-byte big-endian
// length; everything produced while handling one request (the reply first, then the pushes) goes
// out in one frame. A packet is SprotoPack.pack(package header ++ body).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;
using Sproto;

namespace GameServer
{
    public class Connection
    {
        public const int HeartbeatSeconds = 10;
        private const int MaxFrameSize = 64 * 1024;

        private readonly Server _server;
        private readonly System.Net.WebSockets.WebSocket _socket;
        private readonly object _sendLock = new object();
        private readonly List<byte[]> _outgoing = new List<byte[]>();
        private Timer _heartbeat;

        public Player Player;

        public Server Server
        {
            get { return _server; }
        }

        public Connection(Server server, System.Net.WebSockets.WebSocket socket)
        {
            _server = server;
            _socket = socket;
        }

        public async Task Run()
        {
            Log.Info("client connected");
            byte[] chunk = new byte[8192];
            MemoryStream message = new MemoryStream();
            try
            {
                while (_socket.State == WebSocketState.Open)
                {
                    WebSocketReceiveResult result = await _socket.ReceiveAsync(new ArraySegment<byte>(chunk), CancellationToken.None);
                    if (result.MessageType == WebSocketMessageType.Close)
                        break;
                    message.Write(chunk, 0, result.Count);
                    if (!result.EndOfMessage)
                        continue;
                    byte[] packet = message.ToArray();
                    message.SetLength(0);
                    HandlePacket(packet);
                }
            }
            catch (Exception e)
            {
                Log.Info("link error: {0}", e.Message);
            }
            Close();
            Log.Info("client disconnected{0}", Player != null ? " (" + Player.Account + ")" : string.Empty);
        }

        public void Close()
        {
            if (_heartbeat != null)
            {
                _heartbeat.Dispose();
                _heartbeat = null;
            }
            _server.Remove(this);
            Relation.Leave(this);
            try
            {
                if (_socket.State == WebSocketState.Open)
                    _socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, string.Empty, CancellationToken.None).Wait(1000);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Pushes heartbeat now and every HeartbeatSeconds from now on.
        /// </summary>
        public void StartHeartbeat()
        {
            if (_heartbeat != null)
                return;
            Push<Protocol.s2c.heartbeat>(null);
            _heartbeat = new Timer(_ =>
            {
                Push<Protocol.s2c.heartbeat>(null);
                Flush();
            }, null, HeartbeatSeconds * 1000, HeartbeatSeconds * 1000);
        }

        /// <summary>
        /// Queues a push (T = Protocol.s2c.X marker); it goes out with the current request's reply,
        /// or at the next Flush.
        /// </summary>
        public void Push<T>(SprotoTypeBase body)
        {
            int tag = Protocol.Instance.Protocol[typeof(T)];
            SprotoType.s2c.package header = new SprotoType.s2c.package();
            header.type = tag;
            Log.Message("push", tag, body);
            Queue(Pack(header, body), -1);
        }

        private void HandlePacket(byte[] packet)
        {
            byte[] data = SprotoPack.unpack(packet);
            SprotoType.c2s.package header = new SprotoType.c2s.package();
            int offset = header.init(data, 0);
            if (data.Length - offset < 2)
                Array.Resize(ref data, offset + 2);
            int tag = (int)header.type;
            SprotoTypeBase request = Protocol.Instance.Protocol.GenRequest(tag, data, offset);
            Log.Message("recv", tag, request);

            int replyIndex;
            lock (_sendLock)
            {
                replyIndex = _outgoing.Count;
            }
            SprotoTypeBase response = null;
            RequestHandler handler = Handlers.Get(tag);
            if (handler != null)
            {
                try
                {
                    response = handler(this, request);
                }
                catch (Exception e)
                {
                    Log.Info("handler for {0} failed: {1}", Log.TagName(tag), e);
                }
            }
            else if (tag != Protocol.c2s.ack_hb.Tag)
            {
                Log.Info("no handler for {0}, empty reply", Log.TagName(tag));
            }

            if (header.HasSession)
            {
                // Every request with a session is answered, an unknown one with an empty body.
                if (response == null && Protocol.Instance.Protocol.HasResponse(tag))
                    response = Protocol.Instance.Protocol.GenResponse(tag, new byte[2], 0);
                SprotoType.s2c.package reply = new SprotoType.s2c.package();
                reply.session = header.session;
                Log.Message("reply", tag, response);
                Queue(Pack(reply, response), replyIndex);
            }
            Flush();
        }

        private void Queue(byte[] packet, int index)
        {
            lock (_sendLock)
            {
                if (index < 0 || index > _outgoing.Count)
                    _outgoing.Add(packet);
                else
                    _outgoing.Insert(index, packet);
            }
        }

        /// <summary>
        /// Sends the queued packets, as few frames as fit in MaxFrameSize.
        /// </summary>
        public void Flush()
        {
            lock (_sendLock)
            {
                MemoryStream frame = new MemoryStream();
                foreach (byte[] packet in _outgoing)
                {
                    if (frame.Length > 0 && frame.Length + packet.Length > MaxFrameSize)
                    {
                        SendFrame(frame.ToArray());
                        frame.SetLength(0);
                    }
                    frame.Write(packet, 0, packet.Length);
                }
                _outgoing.Clear();
                if (frame.Length > 0)
                    SendFrame(frame.ToArray());
            }
        }

        private void SendFrame(byte[] frame)
        {
            if (_socket.State != WebSocketState.Open)
                return;
            try
            {
                _socket.SendAsync(new ArraySegment<byte>(frame), WebSocketMessageType.Binary, true, CancellationToken.None).Wait();
            }
            catch (Exception e)
            {
                Log.Info("send failed: {0}", e.Message);
            }
        }

        private static byte[] Pack(SprotoTypeBase header, SprotoTypeBase body)
        {
            MemoryStream raw = new MemoryStream();
            byte[] h = header.encode();
            raw.Write(h, 0, h.Length);
            if (body != null)
            {
                byte[] b = body.encode();
                raw.Write(b, 0, b.Length);
            }
            byte[] packed = SprotoPack.pack(raw.ToArray());
            if (packed.Length > 0xffff)
                throw new InvalidOperationException("packet too large: " + packed.Length);
            byte[] packet = new byte[packed.Length + 2];
            packet[0] = (byte)(packed.Length >> 8);
            packet[1] = (byte)(packed.Length & 0xff);
            Buffer.BlockCopy(packed, 0, packet, 2, packed.Length);
            return packet;
        }
    }
}
