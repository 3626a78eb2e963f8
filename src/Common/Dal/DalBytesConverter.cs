namespace ZENTANIX.Dal
{
    using System;
    using System.Text;

    public static class DalBytesConverter
    {
        internal static readonly Encoding GB2312 = Encoding.GetEncoding("GB2312");

        /// <summary>A copy of the bytes, padded with 0 or cut to len.</summary>
        public static byte[] ConvertBytesArray(byte[] bytes, int len)
        {
            byte[] result = new byte[len];
            if (bytes != null)
            {
                Array.Copy(bytes, result, Math.Min(len, bytes.Length));
            }
            return result;
        }

        /// <summary>The field under the mask, shifted down.</summary>
        internal static byte GetBits(byte packed, int mask)
        {
            int shift = 0;
            while (((mask >> shift) & 1) == 0) shift++;
            return (byte)((packed & mask) >> shift);
        }

        /// <summary>The packed byte with the field under the mask replaced by value.</summary>
        internal static byte SetBits(byte packed, int mask, int value)
        {
            int shift = 0;
            while (((mask >> shift) & 1) == 0) shift++;
            return (byte)((packed & ~mask) | ((value << shift) & mask));
        }

        internal static string GetName(byte[] bytes)
        {
            return bytes == null ? "" : GB2312.GetString(bytes).Replace("\0", "");
        }
    }
}
