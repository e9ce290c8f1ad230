// Stand-in for the Unity "simple web sockets" WebSocket wrapper (global namespace), handing on to
// System.Net.WebSockets.ClientWebSocket.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.IO;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;

public class WebSocket
{
    private readonly Uri _url;
    private readonly ClientWebSocket _socket = new ClientWebSocket();
    private readonly CancellationTokenSource _cts = new CancellationTokenSource();
    private readonly ConcurrentQueue<byte[]> _messages = new ConcurrentQueue<byte[]>();
    private readonly object _sendLock = new object();
    private Task _sending = Task.CompletedTask;

    public string error = null;

    public WebSocket(Uri url)
    {
        _url = url;
    }

    public IEnumerator Connect()
    {
        Task connect = _socket.ConnectAsync(_url, _cts.Token);
        while (!connect.IsCompleted)
            yield return null;
        if (connect.IsFaulted || connect.IsCanceled)
        {
            error = connect.Exception != null ? connect.Exception.GetBaseException().Message : "connect canceled";
            yield break;
        }
        Task.Run(ReceiveLoop);
    }

    public bool IsAlive()
    {
        return _socket.State == WebSocketState.Open;
    }

    // Sends one binary message; sends are queued so they never overlap.
    public void Send(byte[] buffer)
    {
        lock (_sendLock)
        {
            // Send returns at once, before the message is written, unlike the wrapper's
            // WebSocketSharp send, which blocks until it is. Each message is chained after the
            // previous one's task, so sends keep their order. A failure never reaches the caller
            // and only shows up later in error.
            _sending = _sending.ContinueWith(_ => SendOne(buffer)).Unwrap();
        }
    }

    // Next whole received message, or null when none is queued.
    public byte[] Recv()
    {
        byte[] message;
        return _messages.TryDequeue(out message) ? message : null;
    }

    public void Close()
    {
        try
        {
            if (_socket.State == WebSocketState.Open)
                _socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, string.Empty, CancellationToken.None).Wait(1000);
        }
        catch (Exception e)
        {
            error = e.Message;
        }
        _cts.Cancel();
        _socket.Abort();
    }

    private async Task SendOne(byte[] buffer)
    {
        try
        {
            await _socket.SendAsync(new ArraySegment<byte>(buffer), WebSocketMessageType.Binary, true, _cts.Token);
        }
        catch (Exception e)
        {
            error = e.Message;
        }
    }

    private async Task ReceiveLoop()
    {
        byte[] chunk = new byte[8192];
        MemoryStream message = new MemoryStream();
        try
        {
            while (_socket.State == WebSocketState.Open)
            {
                WebSocketReceiveResult result = await _socket.ReceiveAsync(new ArraySegment<byte>(chunk), _cts.Token);
                if (result.MessageType == WebSocketMessageType.Close)
                {
                    error = "closed by server";
                    break;
                }
                message.Write(chunk, 0, result.Count);
                if (result.EndOfMessage)
                {
                    _messages.Enqueue(message.ToArray());
                    message.SetLength(0);
                }
            }
        }
        catch (Exception e)
        {
            if (!_cts.IsCancellationRequested) error = e.Message;
        }
    }
}
