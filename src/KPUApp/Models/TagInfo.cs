using System;
using System.Linq;

namespace KPUApp.Models
{
    /// <summary>
    /// Base of the tags read from a tag file: the tag's family and the ways its bytes are shown.
    /// </summary>
    class TagInfo
    {
        public TagParser.TagType TType { get; set; }

        private readonly byte[] _payload;
        private readonly bool _showPayloadHex;

        protected TagInfo()
        {
        }

        /// <summary>
        /// Copies length bytes from buf starting at indexBuf as the payload and advances indexBuf
        /// past them; it throws if fewer than length bytes remain.
        /// </summary>
        protected TagInfo(byte[] buf, ref int indexBuf, int length, bool showHex, TagParser.TagType family)
        {
            _payload = new byte[length];
            Array.Copy(buf, indexBuf, _payload, 0, length);
            indexBuf += length;
            _showPayloadHex = showHex;
            TType = family;
        }

        /// <summary>
        /// Copies another tag's payload, so that it can be shown as hex.
        /// </summary>
        protected TagInfo(TagInfo tag, bool showHex)
        {
            _payload = tag._payload.ToArray();
            _showPayloadHex = showHex;
            TType = TagParser.TagType.none_hex;
        }

        /// <summary>
        /// The payload's bytes as decimal numbers separated by spaces, or as hex digits.
        /// </summary>
        protected string PayloadString()
        {
            if (_showPayloadHex == true)
            {
                return GetHexBytes(_payload, _payload.Length, 0);
            }
            else
                return string.Join(" ", _payload.Select(b => b.ToString()));
        }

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
