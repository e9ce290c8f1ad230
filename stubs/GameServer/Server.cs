// Stand-in for the game server (not rebuilt): the listener. One HttpListener on http://host:port/
// takes WebSocket upgrades at "/" (one Connection each) and serves resource files under /res/.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.WebSockets;
using System.Threading.Tasks;

namespace GameServer
{
    public class Server : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly List<Connection> _connections = new List<Connection>();
        private readonly string _host;
        private readonly int _port;

        public readonly Players Players = new Players();
        public readonly ResourceFiles Resources;

        public Server(string host, int port, string resDir)
        {
            _host = host;
            _port = port;
            Resources = new ResourceFiles(resDir);
            _listener.Prefixes.Add(string.Format("http://{0}:{1}/", host, port));
        }

        public void Start()
        {
            _listener.Start();
            Log.Info("server started on {0}:{1}, resources {2}", _host, _port, Resources.Root);
            Task.Run(AcceptLoop);
        }

        public void Dispose()
        {
            List<Connection> connections;
            lock (_connections)
            {
                connections = new List<Connection>(_connections);
            }
            foreach (Connection c in connections)
                c.Close();
            try
            {
                _listener.Stop();
                _listener.Close();
            }
            catch (ObjectDisposedException)
            {
            }
            Log.Info("server on port {0} stopped", _port);
        }

        internal void Remove(Connection connection)
        {
            lock (_connections)
            {
                _connections.Remove(connection);
            }
        }

        private async Task AcceptLoop()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(() => Handle(context));
            }
        }

        private async Task Handle(HttpListenerContext context)
        {
            try
            {
                if (context.Request.IsWebSocketRequest)
                {
                    HttpListenerWebSocketContext ws = await context.AcceptWebSocketAsync(null);
                    Connection connection = new Connection(this, ws.WebSocket);
                    lock (_connections)
                    {
                        _connections.Add(connection);
                    }
                    await connection.Run();
                    return;
                }
                Resources.Serve(context);
            }
            catch (Exception e)
            {
                Log.Info("request failed: {0}", e.Message);
                try
                {
                    context.Response.Abort();
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
