/*
 * Stores a MIDS payload with its segment number, read from the file buffer with the shared index
 * moved past it, or copied from another tag to be shown as hex.
 */
namespace KPUApp.Models
{
    /// <summary>
    /// The payload of a MIDS tag file segment.
    /// </summary>
    class MidsTag : TagInfo
    {
        public int SegmentNumber { get; }
        public string Payload => PayloadString();

        public MidsTag(int num, byte[] buf, ref int indexBuf, int length, bool showHex = false)
            : base(buf, ref indexBuf, length, showHex, TagParser.TagType.mids)
        {
            SegmentNumber = num;
        }

        public MidsTag(MidsTag tag, bool showHex = true)
            : base(tag, showHex)
        {
            SegmentNumber = tag.SegmentNumber;
        }
    }
}
