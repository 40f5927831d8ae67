/*
 * Holds a JMPS payload with its segment number; it is built either by reading from the file
 * buffer, which advances the shared index, or by copying a tag for hex display.
 */
namespace KPUApp.Models
{
    /// <summary>
    /// The payload of a JMPS tag file segment.
    /// </summary>
    class JmpsTag : TagInfo
    {
        public int SegmentNumber { get; }
        public string Payload => PayloadString();

        public JmpsTag(int num, byte[] buf, ref int indexBuf, int length, bool showHex = false)
            : base(buf, ref indexBuf, length, showHex, TagParser.TagType.jmps)
        {
            SegmentNumber = num;
        }

        public JmpsTag(JmpsTag tag, bool showHex = true)
            : base(tag, showHex)
        {
            SegmentNumber = tag.SegmentNumber;
        }
    }
}
