using System;
using System.Collections.ObjectModel;
using System.IO;

namespace KPUApp.Models.TagParser
{
    /// <summary>
    /// Reads a tag file: a run of segments, each an FCI tag followed by Length bytes of payload.
    /// </summary>
    class TagParser
    {
        public event TagParserDoneEventHandler TagParserDoneEvent;
        private void TagParserDone(TagParserDoneEventArgs e)
        {
            TagParserDoneEvent(e);
        }

        public event TagParserErrorEventHandler TagParserErrorEvent;
        private void TagParserError(Exception e)
        {
            TagParserErrorEvent(new TagParserErrorEventArgs(e));
        }

        private static void AddWithHexCopy<T>(ObservableCollection<T> tags, T tag, Func<T, T> hexCopy)
        {
            tags.Add(tag);
            tags.Add(hexCopy(tag));
        }

        /// <summary>
        /// Gives each segment's FCI tag and its payload as a tag of the family that tagType names
        /// (DS100, JTRS, MIDS or JMPS), each followed by its hex copy; for any other tag type the
        /// payload is passed over. Failures are passed to the error event and not thrown.
        /// </summary>
        public void ParseTagFile(string filename, string tagType)
        {
            try
            {
                byte[] buf = File.ReadAllBytes(filename);

                if (buf.Length == 0) { throw new Exception("Specified file does not contain any data."); }

                ObservableCollection<FciTag> fciTags = new ObservableCollection<FciTag>();
                ObservableCollection<JmpsTag> jmpsTags = new ObservableCollection<JmpsTag>();
                ObservableCollection<Ds100Tag> ds100Tags = new ObservableCollection<Ds100Tag>();
                ObservableCollection<MidsTag> midsTags = new ObservableCollection<MidsTag>();
                ObservableCollection<JtrsTag> jtrsTags = new ObservableCollection<JtrsTag>();

                int index = 0;
                int segment = 1;

                while (index < buf.Length)
                {
                    FciTag fci = new FciTag(segment, buf, ref index);
                    fciTags.Add(fci);
                    fciTags.Add(new FciTag(fci));

                    int length = int.Parse(fci.Lengthstr);

                    switch (tagType)
                    {
                        case "DS100":
                            AddWithHexCopy(ds100Tags, new Ds100Tag(segment, buf, ref index, length), tag => new Ds100Tag(tag));
                            break;
                        case "JTRS":
                            AddWithHexCopy(jtrsTags, new JtrsTag(segment, buf, ref index, length), tag => new JtrsTag(tag));
                            break;
                        case "MIDS":
                            AddWithHexCopy(midsTags, new MidsTag(segment, buf, ref index, length), tag => new MidsTag(tag));
                            break;
                        case "JMPS":
                            AddWithHexCopy(jmpsTags, new JmpsTag(segment, buf, ref index, length), tag => new JmpsTag(tag));
                            break;
                        default:
                            // NEWCM and a blank tag type have no tag of their own.
                            index += length;
                            break;
                    }

                    segment++;
                }

                TagParserDone(new TagParserDoneEventArgs(fciTags, jmpsTags, ds100Tags, midsTags, jtrsTags));
            }

            catch (Exception ex)
            {
                TagParserError(ex);
            }
        }
    }
}
