/*
 * Splits one framed message into a 2-byte command, a 4-byte field and the remaining payload. It
 * reads either from a MemoryStream at its current position or from a byte array at an offset, and
 * both integers are big-endian.
 */
using System;
using System.IO;
using System.Net;

namespace Sylania.Net
{
    public struct StreamPacket
    {
        /// <summary>
        /// Static scratch buffers shared by every packet for the stream overload's reads.
        /// </summary>
        public static byte[] ushort_conv = new Byte[2];
        public static byte[] int_conv = new Byte[4];

        public static readonly StreamPacket Empty = new StreamPacket();

        public int cmd;
        public int unused;
        public Byte[] data;
        public int size { get { return data.Length; } }
        /// <summary>
        /// A fresh packet, Empty included, keeps data null until InputBytes gets a size of 6 or
        /// more, and reading size on it throws.
        /// </summary>
        public bool isEmpty { get { return data == null; } }
        public void InputBytes(MemoryStream ms,int size){
            var available = size - 2;
            // With size under 2 nothing is read. With size under 6 only cmd is set; with 6 the payload is empty.
            if(available >= 0){
                ms.Read(ushort_conv,0,2);
                // Cast through ushort so a command of FF FF reads as 65535 rather than -1.
                cmd = (ushort)IPAddress.NetworkToHostOrder(BitConverter.ToInt16(ushort_conv,0));
                available -= 4;
                if(available >= 0){
                    ms.Read(int_conv,0,4);
                    unused = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(int_conv,0));
                    if(available > 0){
                        var bytes = new Byte[available];
                            ms.Read(bytes,0,available);
                        data = bytes;
                    }else{
                        data = new Byte[0];
                    }
                }
            }
        }
        public void InputBytes(Byte[] data,int offset,int size){
            // Same layout as the stream overload, with offset pointing at the command and size
            // counted from there: size 10 gives a 4-byte payload copied from offset+6.
            var available = size - 2;
            if(available >= 0){
                cmd = (ushort)IPAddress.NetworkToHostOrder(BitConverter.ToInt16(data,offset));
                available -= 4;
                if(available >= 0){
                    unused = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(data,offset+2));
                    if(available > 0){
                        var bytes = new Byte[available];
                            Array.Copy(data,offset+2+4,bytes,0,available);
                        this.data = bytes;
                    }else{
                        this.data = new Byte[0];
                    }
                }
            }
        }
    }
}
