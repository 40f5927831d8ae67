/*
 * Tests for the KPUApp file tools: BinaryFileSplitter, which turns a binary file or a key text
 * file into .bdf files, and Zeroize, which removes a file. Each test works in its own temporary
 * folder, which the constructor creates and Dispose deletes with everything in it. The tools
 * report back through done and error events, so each test hooks these before it calls the tool,
 * then checks what the events carried and which files are on disk.
 */
using System;
using System.IO;
using System.Linq;
using KPUApp.Models;
using Xunit;

namespace KPUApp.Tests
{
    public class FileToolTests : IDisposable
    {
        /// <summary>
        /// The folder gets a new GUID name for each instance, and xUnit builds one instance per
        /// test, so tests never see each other's files.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public FileToolTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// The 26 lines every .bdf output is expected to start with: three fixed values and then 23
        /// lines of "0".
        /// </summary>
        private static string[] Header()
        {
            string[] header = new string[26];
            header[0] = "205";
            header[1] = "1e5";
            header[2] = "9";
            for (int i = 3; i < 26; i++) { header[i] = "0"; }
            return header;
        }

        /// <summary>
        /// The events are reduced to the path or the exception alone, so each test only passes
        /// lambdas that record the value, rethrow it or fail.
        /// </summary>
        private static BinaryFileSplitter Splitter(Action<string> done, Action<Exception> error)
        {
            BinaryFileSplitter splitter = new BinaryFileSplitter();
            splitter.BinaryFileSplitterDoneEvent += e => done(e.File);
            splitter.BinaryFileSplitterErrorEvent += e => error(e.BinaryFileSplitterError);
            return splitter;
        }

        [Fact]
        public void BinarySplitterWritesHeaderThenHexWordsWithOddByteLast()
        {
            string input = Path.Combine(dir, "key.bin");
            File.WriteAllBytes(input, new byte[] { 0x0A, 0x1B, 0x2C, 0x3D, 0xFF });
            string done = null;

            // Rethrowing in the error handler turns a reported error into an exception instead of
            // letting it pass unseen.
            Splitter(f => done = f, e => throw e).BinarySplitter(input);

            Assert.Equal(input, done);
            // The output takes the input's name and folder, with the extension changed to .bdf.
            string[] lines = File.ReadAllLines(Path.Combine(dir, "key.bdf"));
            Assert.Equal(Header(), lines.Take(26));
            // The five bytes 0A 1B 2C 3D FF become upper-case hex words of two bytes each, in file
            // order: "0A1B", "2C3D", and then the odd fifth byte alone as "FF".
            Assert.Equal(new[] { "0A1B", "2C3D", "FF" }, lines.Skip(26));
        }

        [Fact]
        public void BinarySplitterReportsAnEmptyFile()
        {
            string input = Path.Combine(dir, "empty.bin");
            File.WriteAllBytes(input, new byte[0]);
            Exception error = null;

            Splitter(f => Assert.Fail("done"), e => error = e).BinarySplitter(input);

            Assert.Equal("Specified file does not contain any data.", error.Message);
            // An empty input gives the error and writes no output file at all.
            Assert.False(File.Exists(Path.Combine(dir, "empty.bdf")));
        }

        [Fact]
        public void TextSplitterWritesOneNumberedFilePerKey()
        {
            string input = Path.Combine(dir, "keys.txt");
            // Traced: "Key=01 02" gives keys_00.bdf with one line per value. "Other=5" is ignored.
            // The empty "Key=" takes no number, because "Key=03" goes on to keys_01.
            File.WriteAllLines(input, new[] { "[primary_sender_data]", "Key=01 02", "Other=5", "Key=", "Key=03" });

            Splitter(f => { }, e => throw e).TextSplitter(input);

            Assert.Equal(new[] { "01", "02" }, File.ReadAllLines(Path.Combine(dir, "keys_00.bdf")).Skip(26));
            Assert.Equal(new[] { "03" }, File.ReadAllLines(Path.Combine(dir, "keys_01.bdf")).Skip(26));
            // When a file has more than one key, only the numbered files exist and the plain name
            // is not written.
            Assert.False(File.Exists(Path.Combine(dir, "keys.bdf")));
        }

        [Fact]
        public void TextSplitterGivesASingleKeyThePlainName()
        {
            string input = Path.Combine(dir, "one.txt");
            // The section header is in upper case here and in lower case in the test above, so its
            // match ignores case.
            File.WriteAllLines(input, new[] { "[PRIMARY_SENDER_DATA]", "Key=0A" });

            Splitter(f => { }, e => throw e).TextSplitter(input);

            Assert.Equal(Header(), File.ReadAllLines(Path.Combine(dir, "one.bdf")).Take(26));
            Assert.False(File.Exists(Path.Combine(dir, "one_00.bdf")));
        }

        [Fact]
        public void TextSplitterRefusesAWrongFirstLine()
        {
            string input = Path.Combine(dir, "bad.txt");
            // Anything other than the section header on the first line is refused with this
            // message.
            File.WriteAllLines(input, new[] { "[OTHER]", "Key=0A" });
            Exception error = null;

            Splitter(f => Assert.Fail("done"), e => error = e).TextSplitter(input);

            Assert.Equal("Specified file is not valid.", error.Message);
        }

        [Fact]
        public void ZeroizeDeletesTheFileAndRaisesDone()
        {
            string input = Path.Combine(dir, "secret.bin");
            File.WriteAllBytes(input, new byte[1000]);
            // The read-only attribute is set, and the test still expects the file to be deleted
            // and the done event to carry its path.
            File.SetAttributes(input, FileAttributes.ReadOnly);
            string done = null;
            Zeroize zeroize = new Zeroize();
            zeroize.ZeroizeDoneEvent += e => done = e.File;
            zeroize.ZeroizeErrorEvent += e => throw e.ZeroizeError;

            zeroize.ZeroizeFile(input);

            Assert.Equal(input, done);
            Assert.False(File.Exists(input));
        }

        [Fact]
        public void ZeroizeOfAMissingFileRaisesNothing()
        {
            bool raised = false;
            Zeroize zeroize = new Zeroize();
            zeroize.ZeroizeDoneEvent += e => raised = true;
            zeroize.ZeroizeErrorEvent += e => raised = true;

            // For a missing file neither event fires, so a caller that waits on these events gets
            // no answer.
            zeroize.ZeroizeFile(Path.Combine(dir, "missing.bin"));

            Assert.False(raised);
        }
    }
}
