/*
 * Keeps one TCP connection to a game server and exchanges protobuf messages framed with a two-byte
 * length and a two-byte command number. Socket callbacks run off the main thread and only queue
 * delegates through PostNotification. Update drains that queue, so connect results, error
 * callbacks and registered handlers all run on the main thread. Handlers registered with
 * AddHandler are looked up by command number once a full packet has arrived. Update also times out
 * requests awaiting an answer command, and it drives a heartbeat that closes the socket after two
 * unanswered probes.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;

using UnityEngine;

using ProtoBuf;
using ProtoBuf.Meta;

using protocol.v2;

using DG.Tweening;

using PriteNor;

public class NetworkLayer : MonoBehaviour {
    /// <summary>
    /// Filled by the Socket getter from a DNS lookup of host and passed to BeginConnect; only the
    /// first entry decides the socket's address family.
    /// </summary>
    public IPAddress[] address;

    private Socket socket;

    /// <summary>
    /// Lazily builds the socket: resolves host, creates an IPv6 or IPv4 TCP socket to match the
    /// first resolved address, disables Nagle batching so small frames go out at once, and sets a
    /// 64 KiB receive buffer. After Close or Reconnect sets the field to null, the next access
    /// resolves host again and makes a fresh socket.
    /// </summary>
    public Socket Socket {
        get {
            if (socket == null) {
                address = Dns.GetHostAddresses(host);
                foreach (IPAddress ip in address)
                {
                    Debug.Log(ip);
                }
                if (address[0].AddressFamily == AddressFamily.InterNetworkV6)
                {
                    Debug.Log("Connect InterNetworkV6");
                    socket = new Socket(AddressFamily.InterNetworkV6, SocketType.Stream, ProtocolType.Tcp);
                }
                else
                {
                    Debug.Log("Connect InterNetwork");
                    socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                }
                socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                socket.SetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.NoDelay, true);
                socket.ReceiveBufferSize = 65536;
            }
            return socket;
        }
    }

    /// <summary>
    /// Returns the local address the socket is bound to, or an empty string before any socket
    /// exists.
    /// </summary>
    public string IP {
        get {
            if (socket != null) {
                return ((IPEndPoint) socket.LocalEndPoint).Address.ToString();
            }
            else {
                return string.Empty;
            }
        }
    }

    public string host { get; set; }
    public int port { get; set; }
    public TypeModel serializer { get; set; }

    public System.Action<bool> connectCallback { get; set; }
    public System.Action<string> networkErrorCallback { get; set; }

    public System.Action showWaitingHandle;
    public System.Action<bool> successWaitingHandle;

    /// <summary>
    /// Maps an answer command ID to the Time.time deadline by which its reply must arrive; Send
    /// fills it, and HandlePacket on reply or updateWaitAnswer on timeout clears it.
    /// </summary>
    private Dictionary<CommandID, float> waitMaps  = new Dictionary<CommandID, float>();

    /// <summary>
    /// An answerCommandID of -1 means no reply is awaited; otherwise the waiting handle is raised
    /// until that command arrives or waitTime seconds pass.
    /// </summary>
    public void Send<T>(CommandID cmd, T msg, int answerCommandID = -1, float waitTime = 10) where T : IExtensible {
        Send((int)cmd, msg, answerCommandID, waitTime);
    }

    /// <summary>
    /// Sends a frame with no body, so the length field is 2 and only the command number follows it.
    /// </summary>
    public void Send(CommandID cmd, int answerCommandID = -1) {
        Send((int)cmd, null, answerCommandID);
    }

    /// <summary>
    /// Registers the body type and a wrapper that casts the decoded object back to T; registering
    /// the same command again replaces both.
    /// </summary>
    public void AddHandler<T>(CommandID cmd, Action<T> handler) where T : IExtensible {
        cmd2type[cmd] = typeof(T);
        handlerDict[cmd] = (obj) => {
            handler((T) obj);
        };
    }

    /// <summary>
    /// Both dictionaries are keyed by command: HandlePacket needs the type to deserialize and then
    /// the handler to call.
    /// </summary>
    private Dictionary<CommandID, Action<object>> handlerDict = new Dictionary<CommandID, Action<object>>();
    private Dictionary<CommandID, Type> cmd2type = new Dictionary<CommandID, Type>();
    /// <summary>
    /// Holds delegates queued from socket threads and run by Notify on the main thread; both
    /// PostNotification and Notify lock on this queue.
    /// </summary>
    private Queue<Notification> notifications = new Queue<Notification>();
    /// <summary>
    /// Receive buffer for the two-byte length prefix, reused for every frame.
    /// </summary>
    private byte[] header = new byte[headerSize];

    private byte[] Pack(object msg) {
        MemoryStream stream = new MemoryStream();
        serializer.Serialize(stream, msg);
        return stream.ToArray();
    }

    /// <summary>
    /// Skips the first headerSize bytes of a packet body, which hold the command number, and
    /// deserializes the rest as the given type.
    /// </summary>
    private object Unpack(Type type, byte[] data) {
        object msg = null;
        using (MemoryStream stream = new MemoryStream(data, headerSize, data.Length - headerSize)) {
            msg = serializer.Deserialize(stream, null, type);
        }
        return msg;
    }

    /// <summary>
    /// Writes the low 16 bits of a value big-endian; for example 300 becomes bytes 0x01, 0x2C. Used
    /// for both the length and the command fields, so each field holds 16 bits.
    /// </summary>
    private byte[] PackHeader(int header) {
        var headerBytes = new byte[headerSize];
        headerBytes[0] = (byte)((header >> 8) & 0xff);
        headerBytes[1] = (byte)(header & 0xff);
        return headerBytes;
    }

    /// <summary>
    /// Reads the big-endian length prefix as an unsigned value from 0 to 65535.
    /// </summary>
    private int UnpackHeader(byte[] buff) {
        int SizeHeader = 0;
        SizeHeader |= (buff[0] << 8) & 0xff00;
        SizeHeader |= buff[1] & 0xff;
        return SizeHeader;
    }

    /// <summary>
    /// Reads the command as a signed 16-bit value, so the -30000 written by SendHeart comes back as
    /// -30000 rather than 35536.
    /// </summary>
    private int UnpackCmd(byte[] buff) {
        short cmd = (short)((buff[0] << 8) + buff[1]);
        return cmd;
    }

    /// <summary>
    /// Header bytes gathered so far, since one receive may return fewer than two bytes.
    /// </summary>
    private int readHeaderSize = 0;

    /// <summary>
    /// Frame layout: two-byte length, two-byte command, then the serialized body; the length counts
    /// the command field plus the body. The four zero bytes reserve room so the body can be
    /// serialized first and the header written over them afterwards.
    /// </summary>
    private void Send(int cmd, object msg, int answerCommandID = -1, float waitTime = 10) {
        using (MemoryStream ms = new MemoryStream()) {
            ms.WriteByte((byte)0);
            ms.WriteByte((byte)0);
            ms.WriteByte((byte)0);
            ms.WriteByte((byte)0);

            if (msg != null) {
                serializer.Serialize(ms, msg);
            }

            // Example: a 10-byte body leaves ms.Length at 14, so the length field is 12, which is
            // exactly what the receiver reads after the prefix.
            var lenBytes = PackHeader((int)(ms.Length - headerSize));
            var cmdBytes = PackHeader(cmd);
            // Rewinds to overwrite the reserved bytes; ms.Length stays unchanged.
            ms.Seek(0, SeekOrigin.Begin);
            ms.Write(lenBytes, 0, headerSize);
            ms.Write(cmdBytes, 0, headerSize);
            if (socket != null && socket.Connected) {
                socket.BeginSend(ms.ToArray(), 0, (int)ms.Length, SocketFlags.None, OnSendResult, socket);
                // An answer already being waited for keeps its first deadline and does not raise
                // the waiting handle again.
                if (answerCommandID != -1 && !waitMaps.ContainsKey((CommandID)answerCommandID)){
                    waitMaps.Add((CommandID)answerCommandID,Time.time +waitTime);
                    showWaitingHandle();
                }
            }
            else {
                // Sending on a missing or disconnected socket stops the heartbeat and reports
                // through the error callback on the next Update.
                startHeartBeat = false;
                Close(socket);
                PostNotification(delegate {
                    networkErrorCallback("socket closed...");
                });
            }
        }
    }

    /// <summary>
    /// host is stored before the Socket getter runs because that getter resolves it; the getter
    /// also runs before address is read as an argument, so address is filled. Errors thrown while
    /// starting are only logged, and connectCallback is not called for them.
    /// </summary>
    public void Connect(string host, int port, System.Action<bool> connectCallback) {
        this.host = host;
        this.port = port;
        // A null callback becomes a no-op so later invocations need no null check.
        this.connectCallback = connectCallback ?? NullConnectCallback;
        try {
            Debugger.Log("connecting ...{0}:{1}", host, port);
            Socket.BeginConnect(address, this.port, new AsyncCallback(OnConnectResult), Socket);
            lastNetworkStatus = Application.internetReachability;
        }
        catch (Exception ex) {
            Debugger.LogException(ex);
        }
    }

    /// <summary>
    /// Does nothing while the socket is still connected. Otherwise the old socket is closed and
    /// dropped so the Socket getter re-resolves host and builds a new one, reusing the stored port.
    /// </summary>
    public void Reconnect(System.Action<bool> reconnectCallback) {
        connectCallback = reconnectCallback ?? NullConnectCallback;
        try {
            bool isConnected = Socket.Connected;
            if(!isConnected)
            {
                socket.Close();
                socket = null;
                Debugger.Log ("start reconnecting...");
                Socket.BeginConnect(address, this.port, new AsyncCallback(OnConnectResult),Socket);
            }
        }
        catch (SocketException ex) {
            Debugger.LogException (ex);
        }
        catch (Exception ex) {
            Debugger.LogException(ex);
        }
    }

    public void Close() {
        // Swapping in the logging-only callback keeps a deliberate close from reaching the app's
        // error handler when pending callbacks fail afterwards.
        networkErrorCallback = NullErrorCallback;
        Close(socket);
        socket = null;
    }

    /// <summary>
    /// Shuts down and closes only a connected socket; a socket already disconnected is left as is
    /// and the heartbeat flag is untouched.
    /// </summary>
    private void Close(Socket socket) {
        try {
            if (socket != null) {
                if (socket.Connected)
                {
                    socket.Shutdown(SocketShutdown.Both);
                    socket.Close();
                    startHeartBeat = false;
                }
            }
        }
        catch (Exception ex) {
            Debugger.LogException(ex);
        }
    }

    /// <summary>
    /// Runs on a socket thread. On success the callback is queued, the receive loop starts and the
    /// heartbeat begins; on a socket error the socket is closed and the callback is queued with
    /// false.
    /// </summary>
    private void OnConnectResult(IAsyncResult result) {
        Socket _socket = (Socket) result.AsyncState;
        try {
            _socket.EndConnect(result);
            PostNotification(delegate {
                connectCallback(true);
            });
            raiseDisconnectEvent = true;
            RecievePacket(_socket);
            startHeartBeat = true;
        }
        catch (SocketException ex) {
            Close(_socket);
            PostNotification(delegate {
                connectCallback(false);
            });
            Debugger.LogException(ex);
        }
        catch (Exception ex) {
            Debugger.LogException(ex);
        }
    }

    /// <summary>
    /// Completes an asynchronous send; a socket error closes the socket and queues the error
    /// message for the main thread.
    /// </summary>
    private void OnSendResult(IAsyncResult result) {
        Socket _socket = result.AsyncState as Socket;
        try
        {
            if (_socket == null)
            {
                return;
            }
            var bytesSend = _socket.EndSend(result);
        }
        catch (SocketException ex)
        {
            Close(_socket);
            PostNotification(() => networkErrorCallback(ex.Message));
            Debugger.LogException(ex);
        }
        catch (Exception ex)
        {
            Debugger.LogException(ex);
        }
    }

    /// <summary>
    /// Starts reading the next frame's length prefix into the shared header buffer, resetting the
    /// partial count.
    /// </summary>
    private void RecievePacket(Socket sock) {
        try {
            readHeaderSize = 0;
            sock.BeginReceive(header, 0, header.Length, SocketFlags.None, OnRecieveHeader, sock);
        }
        catch (Exception ex) {
            Debugger.LogException(ex);
        }
    }

    /// <summary>
    /// First step of each frame: gathers the two length bytes, then allocates a body buffer of that
    /// size and hands it to OnRecievePacket.
    /// </summary>
    private void OnRecieveHeader(IAsyncResult result) {
        Socket _socket = result.AsyncState as Socket;
        try {
            int bytesCount = _socket.EndReceive (result);
            readHeaderSize += bytesCount;
            // Zero bytes means the peer closed the connection; with raiseDisconnectEvent set, the
            // thrown SocketException reaches the catch below, which closes and reports, and
            // otherwise the loop just stops.
            if (bytesCount == 0) {
                if (raiseDisconnectEvent) {
                    throw new SocketException(10054);
                }
                return;
            }
            // A short read re-issues the receive for the remaining byte at the current offset.
            if (readHeaderSize < headerSize) {
                _socket.BeginReceive(header, readHeaderSize, headerSize - readHeaderSize, SocketFlags.None, OnRecieveHeader, _socket);
                return;
            }
            var buffSize = UnpackHeader(header);
            SocketState state = new SocketState();
            state.socket = _socket;
            state.buffer = new byte[buffSize];
            // Example: header bytes 0x00, 0x0C give a 12-byte body, two command bytes plus ten
            // payload bytes.
            _socket.BeginReceive(state.buffer, 0, buffSize, SocketFlags.None, OnRecievePacket, state);
        }
        catch (SocketException ex) {
            Close(_socket);
            PostNotification(delegate {
                networkErrorCallback(ex.Message);
            });
            Debugger.LogException(ex);
        }
        catch {
        }
    }

    /// <summary>
    /// Fills the body buffer across as many receives as needed, tracking progress in currBytes.
    /// </summary>
    private void OnRecievePacket(IAsyncResult result) {
        SocketState socketObject = result.AsyncState as SocketState;
        try {
            int bytesCount = socketObject.socket.EndReceive(result);
            if (bytesCount == 0) {
                if (raiseDisconnectEvent) {
                    throw new SocketException(10054);
                }
                return;
            }
            socketObject.currBytes = socketObject.currBytes + bytesCount;
            if(socketObject.currBytes < socketObject.buffer.Length)
            {
                socket.BeginReceive(socketObject.buffer, socketObject.currBytes, socketObject.buffer.Length - socketObject.currBytes, SocketFlags.None, OnRecievePacket, socketObject);
            }
            else
            {
                // The command is read here, but decoding and dispatch are queued for the main
                // thread; each frame gets a new buffer, so the queued one is not overwritten by
                // the next read.
                var cmd = UnpackCmd(socketObject.buffer);
                PostNotification(delegate {
                    HandlePacket(cmd, socketObject.buffer);
                });

                // Restarting the header read keeps the loop going for the next frame.
                RecievePacket(socketObject.socket);

            }
        }
        catch (SocketException ex) {
            Close(socketObject.socket);
            PostNotification(delegate {
                networkErrorCallback(ex.Message);
            });
            Debugger.LogException(ex);
        }
        catch (Exception ex) {
            Debugger.LogException(ex);
        }
    }

    delegate void Notification();

    /// <summary>
    /// Callable from any thread; the delegate runs on the next Update.
    /// </summary>
    private void PostNotification(Notification handler) {
        lock (notifications) {
            notifications.Enqueue(handler);
        }
    }

    /// <summary>
    /// Dequeues one delegate at a time under the lock and runs it outside the lock, so a handler
    /// may post further notifications, which run in the same pass. An exception in one handler is
    /// logged and the rest still run. Returns how many ran.
    /// </summary>
    private int Notify() {
        int count = 0;
        while (true) {
            Notification handler = null;
            lock (notifications) {
                if (notifications.Count > 0) {
                    handler = notifications.Dequeue();
                }
            }
            if (handler == null) {
                break;
            }
            count++;
            try {
                handler();
            }
            catch (Exception ex) {
                Debug.LogException(ex);
            }
        }
        return count;
    }

    /// <summary>
    /// Per frame: queued socket events first, then answer timeouts, then heartbeat checks.
    /// </summary>
    void Update() {
        Notify ();
        updateWaitAnswer();
        UpdaeHeartBeat();
    }
    /// <summary>
    /// Set after a successful connect and cleared on close or heartbeat timeout; UpdaeHeartBeat
    /// does nothing while it is false.
    /// </summary>
    private bool startHeartBeat = false;
    /// <summary>
    /// Time of the last heartbeat sent or answered, also reset by pause and by timeouts.
    /// </summary>
    private DateTime beginHeartBeatDateTime = new DateTime();
    /// <summary>
    /// True while a sent heartbeat has not yet been answered.
    /// </summary>
    private bool initiativeRequestReceiveHeartBeat = false;
    /// <summary>
    /// Unanswered heartbeat retries since the last answer.
    /// </summary>
    int waitTimes = 0;

    private NetworkReachability lastNetworkStatus;

    /// <summary>
    /// When true, a zero-byte read is reported as a disconnect; when false the read loop ends
    /// silently.
    /// </summary>
    public bool raiseDisconnectEvent = true;

    #region UpdaeHeartBeat
    /// <summary>
    /// Sends a heartbeat once more than 28 seconds have passed since the last one or its answer.
    /// While unanswered, each gap of over 4 seconds counts one miss and resends; the second miss
    /// closes the socket and reports. Example: sent at t=0, resent after t=4 with waitTimes 1,
    /// closed after t=8. An answer handled in HandlePacket clears the flag and the count.
    /// </summary>
    private void UpdaeHeartBeat() {
        if (startHeartBeat == false)
            return;
        if (socket == null)
            return;
        if (socket.Connected == false)
            return;
        
        if ((DateTime.UtcNow - beginHeartBeatDateTime).TotalSeconds > 28) {
            beginHeartBeatDateTime = DateTime.UtcNow;
            initiativeRequestReceiveHeartBeat = true;
            SendHeart();
            Debugger.Log ("UpdaeHeartBeat");
        }
        if (initiativeRequestReceiveHeartBeat) {
            if ((DateTime.UtcNow - beginHeartBeatDateTime).TotalSeconds > 4) {
                waitTimes++;
                if (waitTimes >= 2) {
                    Debugger.Log ("initiativeRequestReceiveHeartBeat");
                    initiativeRequestReceiveHeartBeat = false;
                    startHeartBeat = false;
                    waitTimes = 0;
                    beginHeartBeatDateTime = DateTime.UtcNow;
                    Close(socket);
                    PostNotification(delegate {
                        networkErrorCallback("socket closed...");
                    });
                } else {
                    Debugger.Log("waitTimes:" + waitTimes);
                    beginHeartBeatDateTime = DateTime.UtcNow;
                    SendHeart();
                }

            }
        }

    }

    /// <summary>
    /// Builds a bodyless frame with command -30000, so the length field is 2.
    /// </summary>
    private void SendHeart() {
        using (MemoryStream ms = new MemoryStream()) {
            ms.WriteByte((byte)0);
            ms.WriteByte((byte)0);
            ms.WriteByte((byte)0);
            ms.WriteByte((byte)0);
            var lenBytes = PackHeader((int)(ms.Length - headerSize));
            var cmdBytes = PackHeader(-30000);
            ms.Seek(0, SeekOrigin.Begin);
            ms.Write(lenBytes, 0, headerSize);
            ms.Write(cmdBytes, 0, headerSize);
            socket.BeginSend(ms.ToArray(), 0, (int)ms.Length, SocketFlags.None, HeartBeatCallBack, socket);
        }
    }

    /// <summary>
    /// Ends a heartbeat send; a socket error closes the socket and reports.
    /// </summary>
    private void HeartBeatCallBack(IAsyncResult result) {
        Socket _socket = result.AsyncState as Socket;
        try
        {
            var bytesSend = _socket.EndSend(result);
        }
        catch (SocketException ex )
        {
            Close(_socket);
            PostNotification(delegate {
                networkErrorCallback(ex.Message);
            });
            Debugger.LogException (ex);
        }
        catch (Exception ex)
        {
            Debugger.LogException(ex);
        }
    }
    #endregion

    /// <summary>
    /// Reports each answer whose deadline has passed with successWaitingHandle(false) and drops it;
    /// keys are collected first because removing from a dictionary while enumerating it throws.
    /// </summary>
    void updateWaitAnswer()
    {
        if(waitMaps.Count == 0)
        {
            return;
        }
        
        List<CommandID> removeCommandIDs = new List<CommandID>();
        foreach (CommandID key in waitMaps.Keys) {
            float cmdValue;
            waitMaps.TryGetValue(key,out cmdValue);
            if(Time.time > cmdValue)
            {
                successWaitingHandle(false);
                removeCommandIDs.Add(key);
            }
        }
        if(removeCommandIDs.Count > 0)
        {
            foreach (CommandID cmdID in removeCommandIDs)
            {
                waitMaps.Remove(cmdID);
            }
        }
    }

    /// <summary>
    /// Disabling or destroying the component closes the connection, with later errors only logged.
    /// </summary>
    private void OnDisable() {
        Close();
    }

	/// <summary>
	/// Runs on the main thread. Decodes the body with the registered type, clears any pending wait
	/// for this command with successWaitingHandle(true), then calls the handler. Command -30000 is
	/// handled only when no type is registered for it, and it resets the heartbeat state.
	/// </summary>
	private void HandlePacket(int cmd, byte[] data) {
		Debugger.Log("PROCESS COMMAND: <color=grey>{0}</color>", (CommandID)cmd);
		Type type;
		if (cmd2type.TryGetValue((CommandID)cmd, out type)) {
			object msg = Unpack (type, data);
			Action<object> action;
			if (handlerDict.TryGetValue ((CommandID)cmd, out action)) {

                if (waitMaps.ContainsKey ((CommandID)cmd)) {
                    if(successWaitingHandle != null)
                    {
                        successWaitingHandle(true);
                    }
                    waitMaps.Remove ((CommandID)cmd);
				}
				action (msg);
			} else {
				Debugger.LogError ("handler for cmd {0} not set.", (CommandID)cmd);
			}
		} else {
            if(cmd == -30000)
            {
                beginHeartBeatDateTime = DateTime.UtcNow;
                initiativeRequestReceiveHeartBeat = false;
                waitTimes = 0;
            }else
            {
                Debugger.LogError("cmd not found: {0}", (CommandID)cmd);
            }
		}
	}

    private void NullConnectCallback(bool success) { }

    public void NullErrorCallback(string error) {
        Debugger.LogError("network error:{0}", error);
    }

    /// <summary>
    /// Width of each header field: the length prefix and the command number are two bytes each.
    /// </summary>
    private const int headerSize = 2;

    #region Network 静态方法
    /// <summary>
    /// Creates the component on a new GameObject kept across scene loads, with a logging-only error
    /// callback; a null serializer is replaced with ProtocolV2Serializer.
    /// </summary>
    public static NetworkLayer Create(string host = "203.0.113.240",int port = 8080, TypeModel serializer = null) {
        if (serializer == null) {
			serializer = new ProtocolV2Serializer ();
        }
        var go = new GameObject("Protocol");
        DontDestroyOnLoad(go);
        var ret = go.AddComponent<NetworkLayer>();
        ret.serializer = serializer;
        ret.host = host;
        ret.port = port;
        ret.networkErrorCallback = ret.NullErrorCallback;
        return ret;
    }

    private static NetworkLayer instance = null;

    /// <summary>
    /// Creates the shared instance on first access with the built-in host and port; instances made
    /// directly through Create are not stored here.
    /// </summary>
    public static NetworkLayer Instance
    {
        get
        {
            if (instance == null)
            {
                instance = Create("203.0.113.240", 8080, null);
            }
            return instance;
        }
    }
    #endregion

    /// <summary>
    /// Pausing restarts the heartbeat clock and forgets any unanswered probe; resuming moves the
    /// clock back a day, so the next Update sends a heartbeat at once.
    /// </summary>
    private void OnApplicationPause(bool isPause)
    {
        if (isPause)
        {
            beginHeartBeatDateTime = DateTime.UtcNow;
            initiativeRequestReceiveHeartBeat = false;
            waitTimes = 0;
        }
        else
        {
            beginHeartBeatDateTime = beginHeartBeatDateTime.AddDays(-1);
        }
    }

    /// <summary>
    /// Per-frame receive state: the socket, a body buffer sized from the length prefix, and how
    /// many bytes have filled it.
    /// </summary>
    private class SocketState
    {
        public Socket socket { get; set; }
        public byte[] buffer { get; set; }

        public int currBytes { get; set; }
    }


}
