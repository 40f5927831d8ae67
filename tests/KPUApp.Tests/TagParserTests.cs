/*
 * Runs TagParser over small byte files and checks, through ParseResultsViewModel, which tag lists
 * a given tag type fills and that bad input reaches the error event. Each test instance gets one
 * temporary file from GetTempFileName. The helpers overwrite it, and Dispose deletes it.
 */
using System;
using System.IO;
using System.Linq;
using BraroVex.ViewModels;
using KPUApp.Models;
using KPUApp.Models.TagParser;
using Xunit;

namespace KPUApp.Tests
{
    public class TagParserTests : IDisposable
    {
        private readonly string file = Path.GetTempFileName();

        public void Dispose()
        {
            File.Delete(file);
        }

        private Exception ParseForError(byte[] content)
        {
            File.WriteAllBytes(file, content);
            Exception error = null;
            TagParser parser = new TagParser();
            parser.TagParserDoneEvent += e => Assert.Fail("done");
            parser.TagParserErrorEvent += e => error = e.TagParserError;
            // Every error case is parsed as DS100.
            parser.ParseTagFile(file, "DS100");
            return error;
        }

        private ParseResultsViewModel Parse(string tagType)
        {
            // Traced: segment one is command 01 02, length 00 02 and payload 0A FF. Segment two is
            // command 03 04, length 00 01 and payload 07. The lengths are read high byte first,
            // just as FciTag reads them.
            File.WriteAllBytes(file, new byte[] { 0x01, 0x02, 0x00, 0x02, 0x0A, 0xFF, 0x03, 0x04, 0x00, 0x01, 0x07 });
            TagParserDoneEventArgs done = null;
            TagParser parser = new TagParser();
            parser.TagParserDoneEvent += e => done = e;
            parser.TagParserErrorEvent += e => throw e.TagParserError;
            parser.ParseTagFile(file, tagType);
            // The view model is built from the five lists the done event carries, and the _Hex
            // lists checked below are read from it.
            return new ParseResultsViewModel(done.FciTags, done.JmpsTags, done.Ds100Tags, done.MidsTags, done.JtrsTags);
        }

        [Fact]
        public void TwoDs100SegmentsGiveTheirTagsAndHexCopies()
        {
            ParseResultsViewModel results = Parse("DS100");

            Assert.Equal(new[] { "1 2", "3 4" }, results.FciTags.Select(t => t.Cmdstr));
            Assert.Equal(new[] { "2", "1" }, results.FciTags.Select(t => t.Lengthstr));
            Assert.Equal(new[] { "0102", "0304" }, results.FciTags_Hex.Select(t => t.Cmdstr));
            // Segment numbers count from 1 in file order.
            Assert.Equal(new[] { 1, 2 }, results.Ds100Tags.Select(t => t.SegmentNumber));
            // Payload bytes read as decimal values separated by spaces, "10 255", while the hex
            // copy joins them as "0AFF".
            Assert.Equal(new[] { "10 255", "7" }, results.Ds100Tags.Select(t => t.Payload));
            Assert.Equal(new[] { "0AFF", "07" }, results.Ds100Tags_Hex.Select(t => t.Payload));
            Assert.Empty(results.JtrsTags.Concat<TagInfo>(results.JmpsTags).Concat(results.MidsTags));
        }

        [Fact]
        public void NewcmPassesThePayloadOver()
        {
            // With NEWCM the FCI tags are still filled, but the payload gives no DS100 tags.
            ParseResultsViewModel results = Parse("NEWCM");

            Assert.Equal(new[] { "1 2", "3 4" }, results.FciTags.Select(t => t.Cmdstr));
            Assert.Empty(results.Ds100Tags);
        }

        [Fact]
        public void ATruncatedOrEmptyFileReachesTheErrorEvent()
        {
            // The length says 5 bytes but only one follows, so the error event carries an
            // ArgumentException. An empty file gets the same message the binary splitter uses.
            Assert.IsType<ArgumentException>(ParseForError(new byte[] { 0x01, 0x02, 0x00, 0x05, 0x0A }));
            Assert.Equal("Specified file does not contain any data.", ParseForError(new byte[0]).Message);
        }
    }
}
