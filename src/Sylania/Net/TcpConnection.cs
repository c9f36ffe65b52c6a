using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using SLua;

namespace Sylania.Net
{
    /// <summary>
    /// A TCP client for frames [int32 total length, including these 4 bytes][body], big-endian, as
    /// StreamWriter.WriteLength writes them; a body is read as a StreamPacket. The socket works on
    /// its own threads; Update, once a frame on the main thread, raises Received for each packet
    /// and Closed once the connection failed or ended.
    /// </summary>
    [CustomLuaClass]
    public class TcpConnection
    {
        private object _lock = new object();
        private TcpClient _client;
        private NetworkStream _stream;
        private List<byte[]> _unsent = new List<byte[]>();
        private byte[] _buffer = new byte[4096];
        private MemoryStream _input = new MemoryStream();
        private Queue<StreamPacket> _packets = new Queue<StreamPacket>();
        private volatile bool _broken;
        private bool _closed;

        public event Action Closed;
        public event Action<int, byte[]> Received;

        public void BeginConnect(string host, int port)
        {
            _client = new TcpClient();
            try
            {
                _client.BeginConnect(host, port, _OnConnected, _client);
            }
            catch (Exception)
            {
                _broken = true;
            }
        }

        /// <summary>
        /// Sends one frame; frames sent before the connection is up go out once it is.
        /// </summary>
        public void Send(byte[] frame)
        {
            try
            {
                lock (_lock)
                {
                    if (_stream == null)
                        _unsent.Add(frame);
                    else
                        _stream.Write(frame, 0, frame.Length);
                }
            }
            catch (Exception)
            {
                _broken = true;
            }
        }

        public void Update()
        {
            while (true)
            {
                StreamPacket packet;
                lock (_lock)
                {
                    if (_packets.Count == 0)
                        break;
                    packet = _packets.Dequeue();
                }
                if (Received != null)
                    Received(packet.cmd, packet.data);
            }

            if (_broken)
                Close();
        }

        /// <summary>
        /// Drops the packets not yet handed out and the frames not yet sent.
        /// </summary>
        public void Clear()
        {
            lock (_lock)
            {
                _packets.Clear();
                _unsent.Clear();
            }
        }

        /// <summary>
        /// Closes the socket and raises Closed, once.
        /// </summary>
        public void Close()
        {
            if (_client != null)
            {
                _client.Close();
                _client = null;
            }
            if (!_closed)
            {
                _closed = true;
                if (Closed != null)
                    Closed();
            }
        }

        private void _OnConnected(IAsyncResult result)
        {
            try
            {
                TcpClient client = (TcpClient)result.AsyncState;
                client.EndConnect(result);
                lock (_lock)
                {
                    _stream = client.GetStream();
                    foreach (byte[] frame in _unsent)
                        _stream.Write(frame, 0, frame.Length);
                    _unsent.Clear();
                }
                _stream.BeginRead(_buffer, 0, _buffer.Length, _OnRead, _stream);
            }
            catch (Exception)
            {
                _broken = true;
            }
        }

        private void _OnRead(IAsyncResult result)
        {
            try
            {
                NetworkStream stream = (NetworkStream)result.AsyncState;
                int count = stream.EndRead(result);
                if (count <= 0)
                {
                    _broken = true;
                    return;
                }
                lock (_lock)
                {
                    _input.Write(_buffer, 0, count);
                    byte[] data = _input.GetBuffer();
                    int length = (int)_input.Length;
                    int offset = 0;
                    while (length - offset >= 4)
                    {
                        int size = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(data, offset));
                        if (size < 4)
                            throw new InvalidDataException("bad frame length " + size);
                        if (length - offset < size)
                            break;
                        StreamPacket packet = new StreamPacket();
                        packet.InputBytes(data, offset + 4, size - 4);
                        _packets.Enqueue(packet);
                        offset += size;
                    }
                    // The unfinished frame moves to the front and is completed by the next read.
                    Buffer.BlockCopy(data, offset, data, 0, length - offset);
                    _input.SetLength(length - offset);
                    _input.Position = _input.Length;
                }
                stream.BeginRead(_buffer, 0, _buffer.Length, _OnRead, stream);
            }
            catch (Exception)
            {
                _broken = true;
            }
        }
    }
}
