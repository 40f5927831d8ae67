/*
 * Keeps a JTRS payload and the segment it came from; reading it from the buffer moves the caller's
 * index past the payload, while the copy constructor makes a hex-display twin.
 */
namespace KPUApp.Models
{
    /// <summary>
    /// The payload of a JTRS tag file segment.
    /// </summary>
    class JtrsTag : TagInfo
    {
        public int SegmentNumber { get; }
        public string Payload => PayloadString();

        public JtrsTag(int num, byte[] buf, ref int indexBuf, int length, bool showHex = false)
            : base(buf, ref indexBuf, length, showHex, TagParser.TagType.jtrs)
        {
            SegmentNumber = num;
        }

        public JtrsTag(JtrsTag tag, bool showHex = true)
            : base(tag, showHex)
        {
            SegmentNumber = tag.SegmentNumber;
        }
    }
}
