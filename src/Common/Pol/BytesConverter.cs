/*
 * Converts between byte arrays and structs by marshalling through a pinned buffer. The byte layout
 * therefore comes from each struct's layout attributes, and Marshal.SizeOf fixes the buffer
 * length.
 */
namespace ZENTANIX.Pol.Internal
{
    using System;
    using System.Runtime.InteropServices;

    public static class BytesConverter
    {
        /// <summary>The struct laid out in the bytes (missing bytes read as 0).</summary>
        public static object BytesToStuct(byte[] bytes, Type type)
        {
            byte[] buffer = new byte[Marshal.SizeOf(type)];
            // Short input leaves the tail zeroed, and bytes past the struct size are ignored.
            Array.Copy(bytes, buffer, Math.Min(bytes.Length, buffer.Length));
            // Pinning keeps the buffer's address fixed while the marshaller reads from it; the
            // finally block always releases the pin.
            GCHandle handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            try
            {
                return Marshal.PtrToStructure(handle.AddrOfPinnedObject(), type);
            }
            finally
            {
                handle.Free();
            }
        }

        public static byte[] StructToBytes(object obj)
        {
            byte[] buffer = new byte[Marshal.SizeOf(obj)];
            GCHandle handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            try
            {
                // false is passed because the buffer is new and holds no old structure to free.
                Marshal.StructureToPtr(obj, handle.AddrOfPinnedObject(), false);
                return buffer;
            }
            finally
            {
                handle.Free();
            }
        }
    }
}
