/*
 * Adapts a WebSocket connection to the INetSocket interface so that socket-style code can connect,
 * write and poll for received data. ConnectAsync creates the socket and a fresh receive stream,
 * registers Update with Loom, then runs the connect coroutine and reports the result. Read appends
 * each incoming message to a MemoryStream and drains it through separate read and write positions.
 * BeginReceive reads at once and stores the byte count, Update invokes the stored callback, and
 * EndReceive returns the count and clears the callback, so each BeginReceive needs an EndReceive
 * before the next one is accepted.
 */
using UnityEngine;
using System;
using System.IO;

public class NetWebSocket : INetSocket
{
    private WebSocket _webSocket = null; 
    private MemoryStream _recvBuffers = null; //已经接收到的数据缓存
    private long _bufferBeginPos = 0;  //缓存读取位置
    private long _bufferEndPos = 0; //缓存写入位置
    private float _lastRecvTime = 0;
    /// <summary>
    /// Minimum number of seconds, measured with Time.time, between invocations of the pending
    /// receive callback in Update.
    /// </summary>
    internal float RecvInterval = 0.1f; 
    private int _readCount = 0; //记录一次正常读取到的数据大小，并需要返回。。。若返回0则人为失败。。模拟异步返回0字节表示的关闭
    private AsyncCallback _asyncCallback = null; //异步回调

    public bool IsConnected()
    {
        // Because Update calls this every frame, a dead socket logs this error on every frame
        // until Disconnect removes Update.
        if (_webSocket != null && !_webSocket.IsAlive()) {
            DYLogger.LogError("get websocket err" + _webSocket.error);
        }
        return _webSocket != null && _webSocket.IsAlive();
    }

    public bool ConnectSync(string host, int port)
    {
        DYLogger.LogError("Not support yet!");
        return false;
    }

    public void ConnectAsync(string host, int port, Action<bool> onConnent)
    {
        _webSocket = new WebSocket(new Uri("ws://" + host + ":" + port));
        _recvBuffers = new MemoryStream();
        _bufferBeginPos = 0;
        _readCount = 0;
        _asyncCallback = null;
        Loom.Instance.RegisterUpdate(Update);
        Loom.Instance.StartCoroutine(DoConnectAsync(onConnent));
    }

    System.Collections.IEnumerator DoConnectAsync(Action<bool> onConnect)
    {
        // Waits for the connect coroutine to finish, so IsConnected reflects its outcome.
        yield return Loom.Instance.StartCoroutine(_webSocket.Connect());
        if (onConnect != null) {
            onConnect(IsConnected());
        }
    }

	public void Disconnect()
	{
        if (_webSocket != null) {
            _webSocket.Close();
        }
        if (_recvBuffers != null) {
            _recvBuffers.Close();
        }
        _webSocket = null;
        _recvBuffers = null;
        _bufferBeginPos = 0;
        _bufferEndPos = 0;
        _lastRecvTime = 0;
        Loom.Instance.RemoveUpdate(Update);
    }

    public void ResetClient()
    {
        Disconnect();
    }

    public bool CanRead()
    {
        return _recvBuffers != null && _recvBuffers.CanRead;
    }

    // 读取可以读到的数据，非阻塞式读取
    public int Read(byte[] buffer, int offset, int size)
    {
        int readBytes = 0;
        // Recv yields one message or null. On null nothing is read, even if earlier bytes are
        // still buffered, and 0 is returned.
        byte[] recvBytes = _webSocket.Recv();
        if (recvBytes != null) {
            //移动可写位置并写入新收到的数据
            _recvBuffers.Position = _bufferEndPos;
            _recvBuffers.Write(recvBytes, 0, recvBytes.Length);
            _bufferEndPos += recvBytes.Length;
            // 读取想要的数据，并移动可读位置
            _recvBuffers.Position = _bufferBeginPos;
            readBytes = _recvBuffers.Read(buffer, offset, size);
            _bufferBeginPos += readBytes;
            
            //判断缓存是否都读完，是则清空缓存，针对长时间处理则会一直分片接收数据，一直清理不掉
            if (_bufferBeginPos >= _bufferEndPos) {
                _bufferBeginPos = 0;
                _bufferEndPos = 0;
                _recvBuffers.SetLength(0);
            }
        }

        return readBytes;
    }

    //由于webSocket协议层每次发生的数据包和C端每次发送的不对应，所以这里WebSocket客户端需要做和服务器相同的缓冲写入设置
    public void Write(byte[] buffer, int offset, int size)
    {
        // Copies exactly size bytes starting at offset into a new array before sending.
        MemoryStream writeBuffer = new MemoryStream(buffer, offset, size);
        byte[] writeBytes = writeBuffer.ToArray();
        _webSocket.Send(writeBytes);
    }

    // 重写INetSocket接口是send为size-2才是真正发送的数据大小
    public int Send(byte[] buffer, int size) {
        // Skips the first two bytes, so a size of 10 sends 8 bytes, yet the full size is returned.
        Write(buffer, 2, size - 2);
        return size;
    }

    /// <summary>
    /// Result handed to the callback. It is always marked complete and carries no state or wait
    /// handle.
    /// </summary>
    protected struct NullAr : IAsyncResult
    {
        public object AsyncState
        {
            get { return null; }
        }

        public System.Threading.WaitHandle AsyncWaitHandle
        {
            get { return null; }
        }

        public bool CompletedSynchronously
        {
            get { return false; }
        }

        public bool IsCompleted
        {
            get { return true; }
        }
    }
    private NullAr _nullAr = new NullAr();

    public IAsyncResult BeginReceive(byte[] buffer, int pos, int size, AsyncCallback callback)
    {
        // Only one receive may be pending; a second call before EndReceive is rejected.
        if(_asyncCallback != null) {
            DYLogger.LogError("尚未结束上次开始接收!!");
            return null;
        }
        byte[] recvBuff = new byte[size];
        int readBytes = Read(recvBuff, 0, size);
        // The whole size-byte array is copied, so unread positions past readBytes overwrite buffer
        // with zeros.
        recvBuff.CopyTo(buffer, pos);
        _readCount = readBytes;
        _asyncCallback = callback;
        return null;
    }
    
    public int EndReceive(IAsyncResult ar)
    {
        int readCount = _readCount;
        _readCount = 0;
        _asyncCallback = null;
        return readCount;
    }

    void Update() {
        if (!IsConnected()) {
            return;
        }
        if (Time.time - _lastRecvTime > RecvInterval) {
            if (_asyncCallback != null) {
                _asyncCallback(_nullAr);
            }
            _lastRecvTime = Time.time;
        }
    }
}
