/*
 * Builds a message in a growable MemoryStream using the byte layout StreamReader expects:
 * big-endian integers and length prefixes, host-order floats and booleans, and word-swapped 64-bit
 * integers. To frame a message, reserve four bytes at the start, write the body, then call
 * WriteLength to store the total size there before taking the bytes with ToArray. Clear empties
 * the stream so the writer can be reused.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using UnityEngine;

namespace Sylania.Net
{
    public class StreamWriter
    {
        private int _pos;
        private MemoryStream _ms;
        private Encoding _encode;

        public StreamWriter(int capacity) : this(capacity,Encoding.UTF8) { }
        public StreamWriter(int capacity, Encoding encode){
            _encode = encode;
            _ms = new MemoryStream(capacity);
            _pos = 0;
        }
        public Int64 length { get { return _ms.Length; } }
        public void WriteByte(byte data)
        {
            _ms.WriteByte(data);
            _pos += 1;
        }
        public void WriteSByte(sbyte data)
        {
            _ms.WriteByte((byte)data);
            _pos += 1;
        }
        /// <summary>
        /// Writes the bytes with no length prefix; null or empty writes nothing.
        /// </summary>
        public void WriteRawBytes(byte[] data)
        {
            if (data == null || data.Length == 0)
                return;
            var len = data.Length;
            _ms.Write(data, 0, len);
            _pos += len;
        }

        public void WriteBytes(byte[] data)
        {
            if (data == null || data.Length == 0)
                WriteInt16(0);
            else
            {
                int len = data.Length;
                // The prefix is a signed 16-bit value, so at most 32767 bytes fit. Null and empty
                // both write a zero prefix, which the reader turns back into null.
                if (len > Int16.MaxValue)
                    throw new OverflowException("byte[] too long: " + len);
                WriteInt16((short)len);
                _ms.Write(data, 0, len);
                _pos += len;
            }
        }

        public void WriteLargeBytes(byte[] data)
        {
            if (data == null || data.Length == 0)
                WriteInt32(0);
            else
            {
                int len = data.Length;
                if (len > Int32.MaxValue)
                    throw new OverflowException("byte[] too long: " + len);
                WriteInt32(len);
                _ms.Write(data, 0, len);
                _pos += len;
            }
        }
        public void WriteBoolean(Boolean value)
        {
            // BitConverter gives one byte here: 1 for true, 0 for false.
            var bytes = BitConverter.GetBytes(value);
            var len = bytes.Length;
            _ms.Write(bytes, 0, len);
            _pos += len;
        }
        public void WriteInt16(Int16 value)
        {
            var bytes = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(value));
            var len = bytes.Length;
            _ms.Write(bytes, 0, len);
            _pos += len;
        }
        public void WriteUInt16(UInt16 value)
        {
            // In an unchecked cast 65535 becomes -1 and is written as FF FF.
            var bytes = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int16)value));//从32->16的隐式转换会丢失符号位，直接从正转负（见微软文档IPAddress.HostToNetworkOrder）
            var len = bytes.Length;
            _ms.Write(bytes, 0, len);
            _pos += len;
        }
        public void WriteInt32(Int32 value)
        {
            var bytes = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(value));
            var len = bytes.Length;
            _ms.Write(bytes, 0, len);
            _pos += len;
        }
        public void WriteUInt32(UInt32 value)
        {
            var bytes = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int32)value));//从64->32的隐式转换会丢失符号位，直接从正转负（见微软文档IPAddress.HostToNetworkOrder）
            var len = bytes.Length;
            _ms.Write(bytes, 0, len);
            _pos += len;
        }
        public void WriteInt64(Int64 value)
        {
            var i_v = (ulong)IPAddress.HostToNetworkOrder(value);

            // Swaps the 32-bit halves after the big-endian conversion, so 0x0000000100000002 goes
            // out as 00 00 00 02 00 00 00 01, the layout ReadInt64 reverses.
            var ms = i_v >> 32 & uint.MaxValue;
            var ls = i_v << 32 & (ulong)uint.MaxValue << 32;
            var val = ms | ls;

            var bytes = BitConverter.GetBytes(val);
            var len = bytes.Length;
            _ms.Write(bytes, 0, len);
            _pos += len;
        }
        public void WriteUInt64(UInt64 value)
        {
            var i_v = (ulong)IPAddress.HostToNetworkOrder((Int64)value);

            var ms = i_v >> 32 & uint.MaxValue;
            var ls = i_v << 32 & (ulong)uint.MaxValue << 32;
            var val = ms | ls;

            var bytes = BitConverter.GetBytes(val);
            var len = bytes.Length;
            _ms.Write(bytes, 0, len);
            _pos += len;
        }
        public void WriteVector2(Vector2 v2)
        {
            WriteSingle(v2.x);
            WriteSingle(v2.y);
        }
        public void WriteVector3(Vector3 v3)
        {
            WriteSingle(v3.x);
            WriteSingle(v3.y);
            WriteSingle(v3.z);
        }
        public void WriteQuaternion(Quaternion q)
        {
            WriteSingle(q.x);
            WriteSingle(q.y);
            WriteSingle(q.z);
            WriteSingle(q.w);
        }
        public void WriteSingle(Single value)
        {
            var bytes = BitConverter.GetBytes(value);
            var len = bytes.Length;
            _ms.Write(bytes, 0, len);
            _pos += len;
        }
        public void WriteDouble(Double value)
        {
            var bytes = BitConverter.GetBytes(value);
            var len = bytes.Length;
            _ms.Write(bytes, 0, len);
            _pos += len;
        }
        public void WriteString(String value)
        {
            if(string.IsNullOrEmpty(value))
                WriteInt16(0);
            else{
                // The prefix counts encoded bytes, not characters. Null and empty both write zero,
                // which reads back as an empty string.
                var bytes = _encode.GetBytes(value);
                var len = bytes.Length;
                WriteInt16((Int16)len);
                if (len != 0)
                {
                    _ms.Write(bytes, 0, len);
                    _pos += len;
                }
            }
        }

        /// <summary>
        /// Truncating to zero length also makes ToArray return null until something is written
        /// again.
        /// </summary>
        public void Clear()
        {
            _ms.Seek(0, SeekOrigin.Begin);
            _ms.SetLength(0);
            _pos = 0;
        }

        /// <summary>
        /// Overwrites rather than inserts: the first four bytes are replaced with the total length
        /// including themselves. For example, a reserved Int32 plus 6 body bytes becomes 00 00 00
        /// 0A. The stream is then put back at its end for further writes.
        /// </summary>
        public void WriteLength()
        {
            _ms.Seek(0, SeekOrigin.Begin);
            WriteInt32((int)_ms.Length);
            _ms.Seek(0, SeekOrigin.End);
        }
        public byte[] ToArray()
        {
            // A position of zero means nothing has been written since construction or Clear, and
            // yields null rather than an empty array.
            if (_ms.Position == 0)
                return null;
            _ms.Flush();
            // Copies the whole stream regardless of position.
            return _ms.ToArray();
        }
    }
}
