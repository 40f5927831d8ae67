using System;

namespace KPUApp.Models
{
    /// <summary>
    /// Base of the tags read from a tag file: the tag's family and the ways its bytes are shown.
    /// </summary>
    class TagInfo
    {
        public TagParser.TagType TType { get; set; }

        /// <summary>
        /// The bytes as hex digits with no separator, such as "0A1B".
        /// </summary>
        protected static string GetHexBytes(byte[] buf, int numberBytes, int indexByte)
        {
            return BitConverter.ToString(buf, indexByte, numberBytes).Replace("-", string.Empty);
        }

        /// <summary>
        /// The bytes read big-endian as an unsigned number, written in decimal.
        /// </summary>
        protected static string ConvertBytes2Int(byte[] buf, int numberBytes, int indexByte)
        {
            ulong value = 0;
            for (int i = 0; i < numberBytes; i++)
            {
                value = (value << 8) | buf[indexByte + i];
            }
            return value.ToString();
        }
    }
}
