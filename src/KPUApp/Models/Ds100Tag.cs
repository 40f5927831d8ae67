/*
 * Holds a DS100 payload and its segment number; one constructor reads the payload from the file
 * buffer and moves the shared index past it, the other copies a tag for hex display.
 */
namespace KPUApp.Models
{
    /// <summary>
    /// The payload of a DS100 tag file segment.
    /// </summary>
    class Ds100Tag : TagInfo
    {
        public int SegmentNumber { get; }
        public string Payload => PayloadString();

        public Ds100Tag(int num, byte[] buf, ref int indexBuf, int length, bool showHex = false)
            : base(buf, ref indexBuf, length, showHex, TagParser.TagType.ds100)
        {
            SegmentNumber = num;
        }

        public Ds100Tag(Ds100Tag tag, bool showHex = true)
            : base(tag, showHex)
        {
            SegmentNumber = tag.SegmentNumber;
        }
    }
}
