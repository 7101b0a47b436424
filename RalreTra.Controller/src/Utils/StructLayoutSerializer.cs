using System;
using System.Runtime.InteropServices;

namespace RalreTra.Controller.Utils
{
    public class StructLayoutSerializer
    {
        #region Struct to Byte Array convertor(s)
        /// <summary>
        /// Copies a struct into a byte array
        /// </summary>
        /// <param name="anything"></param>
        /// <returns></returns>
        public static byte[] RawSerialize(object anything)
        {
            // The argument must be a type with marshalable layout; the byte count is its unmanaged
            // size, not its managed size.
            int rawSize = Marshal.SizeOf(anything);
            IntPtr buffer = Marshal.AllocHGlobal(rawSize);
            // Mono leaves the bytes after a char array's text unwritten, so they must start as zeros.
            Marshal.Copy(new byte[rawSize], 0, buffer, rawSize);
            Marshal.StructureToPtr(anything, buffer, false);
            byte[] rawDatas = new byte[rawSize];
            Marshal.Copy(buffer, rawDatas, 0, rawSize);
            // The unmanaged buffer is freed only when the copy does not throw.
            Marshal.FreeHGlobal(buffer);
            return rawDatas;
        }

        public static object RawDeserialize(byte[] rawdatas, Type anytype)
        {
            int rawSize = Marshal.SizeOf(anytype);
            // Returns null for input shorter than the struct; extra trailing bytes are ignored.
            if (rawSize > rawdatas.Length)
                return null;
            IntPtr buffer = Marshal.AllocHGlobal(rawSize);
            Marshal.Copy(rawdatas, 0, buffer, rawSize);
            object retobj = Marshal.PtrToStructure(buffer, anytype);
            Marshal.FreeHGlobal(buffer);
            return retobj;
        }

        /// <summary>
        /// Custom made for BasicConfigurator, handle its 408 size deserialization
        /// </summary>
        /// <param name="rawdatas"></param>
        /// <param name="anytype"></param>
        /// <returns></returns>
        public static object RawDeserializeBasicConfiguratorResponseObject(byte[] rawdatas, Type anytype)
        {
            int rawSize = Marshal.SizeOf(anytype);

            // Return null for a short array that is not of a known response length
            if (rawSize > rawdatas.Length && rawdatas.Length != 356 && rawdatas.Length != 407 && rawdatas.Length != 408)
                return null;

            var x = rawdatas.Length;

            // Pad anything less than 408 bytes
            if (rawdatas.Length < 408)
                Array.Resize(ref rawdatas, 408);
            
            IntPtr buffer = Marshal.AllocHGlobal(rawSize);
            // Assumes the struct is at most 408 bytes; a larger one would copy past the end of the
            // array.
            Marshal.Copy(rawdatas, 0, buffer, rawSize);
            object retobj = Marshal.PtrToStructure(buffer, anytype);
            Marshal.FreeHGlobal(buffer);
            return retobj;
        }
        #endregion Struct to Byte Array convertor(s)
    }
}
