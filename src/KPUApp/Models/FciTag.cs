/*
 * Reads one four-byte tag from a shared byte buffer and shows its CMD and Length fields as text.
 * The first constructor copies four bytes at the caller's index and advances that index, so
 * repeated calls walk the buffer tag by tag. The copy constructor shows hex by default.
 * FieldsTable, indexed through the Fields enum, gives each field's size and offset. _showHex picks
 * hex or decimal, while the AsHex properties always return hex.
 */
using System;
using System.Linq;

namespace KPUApp.Models
{
    class FciTag : TagInfo
    {
        private static readonly int _numberBytes = 4;

        private static readonly TagItemKeyData[] FieldsTable = new TagItemKeyData[]
        {
            new TagItemKeyData("CMD", 16, 2, 0),
            new TagItemKeyData("Length", 16, 2, 2)
        };

        /// <summary>
        /// The member order must match the rows of FieldsTable, because each value is cast to an
        /// index into it.
        /// </summary>
        enum Fields
        {
            eCmd,
            eLength
        };

        private byte[] _buffer;

        public static int NumberBytes() => _numberBytes;
        public int SegmentNumber { get; set; }
        /// <summary>
        /// In decimal mode each CMD byte is converted on its own and the two are joined with a
        /// space, whereas Lengthstr converts its bytes as one value.
        /// </summary>
        public string Cmdstr
        {
            get
            {
                if (_showHex == true)
                {
                    return GetHexBytes(_buffer, FieldsTable[(int)Fields.eCmd].NumberBytes, FieldsTable[(int)Fields.eCmd].IndexByte);
                }
                else
                    return ConvertBytes2Int(_buffer, 1, FieldsTable[(int)Fields.eCmd].IndexByte) + " " + ConvertBytes2Int(_buffer, 1, FieldsTable[(int)Fields.eCmd].IndexByte + 1);
            }
        }

        public string CmdstrAsHex => GetHexBytes(_buffer, FieldsTable[(int)Fields.eCmd].NumberBytes, FieldsTable[(int)Fields.eCmd].IndexByte);

        public string Lengthstr
        {
            get
            {
                if (_showHex == true)
                {
                    return GetHexBytes(_buffer, FieldsTable[(int)Fields.eLength].NumberBytes, FieldsTable[(int)Fields.eLength].IndexByte);
                }
                else
                    return ConvertBytes2Int(_buffer, FieldsTable[(int)Fields.eLength].NumberBytes, FieldsTable[(int)Fields.eLength].IndexByte);
            }
        }

        public string LengthstrAsHex => GetHexBytes(_buffer, FieldsTable[(int)Fields.eLength].NumberBytes, FieldsTable[(int)Fields.eLength].IndexByte);

        private bool _showHex = false;

        public FciTag(int num, byte[] buf, ref int indexBuf, bool showHex = false)
        {
            _buffer = new byte[_numberBytes];
            // Array.Copy throws if fewer than four bytes remain from indexBuf, and indexBuf is
            // then left unchanged.
            Array.Copy(buf, indexBuf, _buffer, 0, _numberBytes);
            _showHex = showHex;
            indexBuf += _numberBytes;

            SegmentNumber = num;

            TType = TagParser.TagType.none;

        }
        public FciTag(FciTag fTag, bool showHex = true)
        {
            // ToArray gives the new tag its own copy of the buffer instead of sharing the source's
            // array.
            _buffer = fTag._buffer.ToArray();
            _showHex = showHex;
            SegmentNumber = fTag.SegmentNumber;

            TType = TagParser.TagType.none_hex;

        }

    }
}
