/*
 * Decodes values in sequence from a byte array, advancing a cursor and throwing
 * IndexOutOfRangeException when fewer bytes remain than a value needs. Integers and length
 * prefixes are big-endian, while floats, doubles and booleans are in host byte order, and 64-bit
 * integers use a word-swapped layout. Each read mirrors the matching StreamWriter write. Bind
 * swaps in a new array and rewinds the cursor, so one reader can serve many buffers.
 */
using System;
using System.Net;
using System.Text;
using UnityEngine;

namespace Sylania.Net
{
    public class StreamReader
    {
        private int _pos;
        private byte[] _data;
        private Encoding _encode;

        /// <summary>
        /// Leaves the array null, so Bind must be called before any read or length query.
        /// </summary>
        public StreamReader() : this(null,Encoding.UTF8) { }
        public StreamReader(byte[] data):this(data,Encoding.UTF8) { }

        public StreamReader(byte[] data,Encoding encode){
            _data = data;
            _pos = 0;
            _encode = encode;
        }
        public int remain { get { return _data.Length-_pos; } }
        public int position { get { return _pos; } }
        public int length { get { return _data.Length; } }
        /// <summary>
        /// Keeps the encoding chosen at construction.
        /// </summary>
        public void Bind(byte[] data){
            _data = data;
            _pos = 0;
        }
        public byte ReadByte()
        {
            if (remain < 1)
                throw new IndexOutOfRangeException(string.Format("size {0} pos {1}",_data.Length,_pos));
            var i_v = _data[_pos];
            _pos += 1;
            return i_v;
        }
        public sbyte ReadSByte()
        {
            if (remain < 1)
                throw new IndexOutOfRangeException(string.Format("size {0} pos {1}",_data.Length,_pos));
            var i_v = (sbyte)_data[_pos];
            _pos += 1;
            return i_v;
        }
        /// <summary>
        /// Reads a 16-bit big-endian length, then that many bytes. A zero length yields null, so an
        /// empty array written by StreamWriter comes back as null.
        /// </summary>
        public byte[] ReadBytes()
        {
            var size = ReadInt16();
            if (size == 0)
                return null;
            return _ReadBytes(size);
        }

        public byte[] ReadLargeBytes()
        {
            var size = ReadInt32();
            if (size == 0)
                return null;
            return _ReadBytes(size);
        }
        /// <summary>
        /// Checks the whole span before copying. If the span is short, the cursor is left just past
        /// the length prefix.
        /// </summary>
        private byte[] _ReadBytes(int size)
        {
            if (remain < size)
                throw new IndexOutOfRangeException(string.Format("read {0} size {1} pos {2}",size,_data.Length,_pos));
            var bytes = new byte[size];
            Array.Copy(_data, _pos, bytes, 0, size);
            _pos += size;
            return bytes;
        }

        public Boolean ReadBoolean()
        {
            if (remain < 1)
                throw new IndexOutOfRangeException(string.Format("size {0} pos {1}",_data.Length,_pos));
            // Any nonzero byte reads as true.
            var i_v = BitConverter.ToBoolean(_data,_pos);
            _pos += 1;
            return i_v;
        }
        /// <summary>
        /// Arguments are evaluated left to right, so components are read in x, y, z, w order,
        /// matching StreamWriter.
        /// </summary>
        public Vector2 ReadVector2()
        {
            return new Vector2(ReadSingle(),ReadSingle());
        }
        public Vector3 ReadVector3()
        {
            return new Vector3(ReadSingle(),ReadSingle(),ReadSingle());
        }
        public Quaternion ReadQuaternion()
        {
            return new Quaternion(ReadSingle(),ReadSingle(),ReadSingle(),ReadSingle());
        }
        public Single ReadSingle()
        {
            if (remain < 4)
                throw new IndexOutOfRangeException(string.Format("size {0} pos {1}",_data.Length,_pos));
            var i_v = BitConverter.ToSingle(_data, _pos);
            _pos += 4;
            return i_v;
        }
        public Double ReadDouble()
        {
            if (remain < 8)
                throw new IndexOutOfRangeException(string.Format("size {0} pos {1}",_data.Length,_pos));
            var i_v = BitConverter.ToDouble(_data, _pos);
            _pos += 8;
            return i_v;
        }
        public String ReadString()
        {
            if (remain < 2)
                throw new IndexOutOfRangeException(string.Format("size {0} pos {1}",_data.Length,_pos));
            // The length prefix is a big-endian count of encoded bytes, not of characters.
            var len = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(_data, _pos));
            _pos += 2;
            if (remain < len)
                throw new IndexOutOfRangeException(string.Format("size {0} pos {1}",_data.Length,_pos));
            // A zero length gives an empty string, so a null string written by StreamWriter reads
            // back as empty.
            if(len == 0)
                return string.Empty;
            var str = _encode.GetString(_data, _pos, len);
            _pos += len;
            return str;
        }
        public Int16 ReadInt16()
        {
            if (remain < 2)
                throw new IndexOutOfRangeException(string.Format("size {0} pos {1}",_data.Length,_pos));
            var i_v = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(_data, _pos));
            _pos += 2;
            return i_v;
        }
        public UInt16 ReadUInt16()
        {
            if (remain < 2)
                throw new IndexOutOfRangeException(string.Format("size {0} pos {1}",_data.Length,_pos));
            // The short is sign-extended into uint and then truncated, so bytes FF FF give 65535.
            var i_v = (uint)IPAddress.NetworkToHostOrder(BitConverter.ToInt16(_data, _pos));
            _pos += 2;
            return (UInt16)i_v;
        }
        public Int32 ReadInt32()
        {
            if (remain < 4)
                throw new IndexOutOfRangeException(string.Format("size {0} pos {1}",_data.Length,_pos));
            var i_v = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(_data, _pos));
            _pos += 4;
            return i_v;
        }
        public UInt32 ReadUInt32()
        {
            if (remain < 4)
                throw new IndexOutOfRangeException(string.Format("size {0} pos {1}",_data.Length,_pos));
            var i_v = (uint)IPAddress.NetworkToHostOrder(BitConverter.ToInt32(_data, _pos));
            _pos += 4;
            return i_v;
        }
        public Int64 ReadInt64()
        {
            if (remain < 8)
                throw new IndexOutOfRangeException(string.Format("size {0} pos {1}",_data.Length,_pos));
            // After the big-endian conversion the two 32-bit halves are swapped, so the wire holds
            // the low word first, each word big-endian. For example, bytes 00 00 00 02 00 00 00 01
            // read as 0x0000000100000002.
            var i_v = (ulong)IPAddress.NetworkToHostOrder(BitConverter.ToInt64(_data, _pos));
            _pos += 8;

            var ms = i_v >> 32 & uint.MaxValue;
            var ls = i_v << 32 & (ulong)uint.MaxValue << 32;
            var val = ms | ls;
            return (Int64)val;
        }
        public UInt64 ReadUInt64()
        {
            if (remain < 8)
                throw new IndexOutOfRangeException(string.Format("size {0} pos {1}",_data.Length,_pos));
            // Same word-swapped layout as ReadInt64.
            var i_v = (ulong)IPAddress.NetworkToHostOrder(BitConverter.ToInt64(_data, _pos));
            _pos += 8;

            var ms = i_v >> 32 & uint.MaxValue;
            var ls = i_v << 32 & (ulong)uint.MaxValue << 32;
            return ms | ls;
        }

        public override string ToString()
        {
            return ConvertUtils.Dump(_data);
        }
    }
}
