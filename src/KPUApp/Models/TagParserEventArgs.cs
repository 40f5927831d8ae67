/*
 * Carries a tag-file parse's outcome to its listeners: the done arguments hold one collection per
 * tag family, each tag followed by its hex copy, and the error arguments hold the exception that
 * stopped the parse.
 */
using System;
using System.Collections.ObjectModel;

namespace KPUApp.Models
{
    public class TagParserDoneEventArgs : EventArgs
    {
        /// <summary>
        /// The collections are stored as given, not copied; a family the chosen tag type did not
        /// fill arrives empty, not null.
        /// </summary>
        internal TagParserDoneEventArgs(ObservableCollection<FciTag> fciTags, ObservableCollection<JmpsTag> jmpsTags,
            ObservableCollection<Ds100Tag> ds100Tags, ObservableCollection<MidsTag> midsTags, ObservableCollection<JtrsTag> jtrsTags)
        {
            FciTags = fciTags;
            JmpsTags = jmpsTags;
            Ds100Tags = ds100Tags;
            MidsTags = midsTags;
            JtrsTags = jtrsTags;
        }

        internal ObservableCollection<FciTag> FciTags { get; }
        internal ObservableCollection<JmpsTag> JmpsTags { get; }
        internal ObservableCollection<Ds100Tag> Ds100Tags { get; }
        internal ObservableCollection<MidsTag> MidsTags { get; }
        internal ObservableCollection<JtrsTag> JtrsTags { get; }
    }

    public class TagParserErrorEventArgs : EventArgs
    {
        public TagParserErrorEventArgs(Exception error)
        {
            TagParserError = error;
        }

        public Exception TagParserError { get; }
    }
}
