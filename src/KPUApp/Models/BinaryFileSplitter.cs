/*
 * Turns an input file into one or more .bdf text files in the same folder and reports the outcome
 * through two events. BinarySplitter writes the whole file as hex in groups of four digits.
 * TextSplitter checks for the [PRIMARY_SENDER_DATA] header and writes one output file per "Key="
 * value. Both write the same three fixed lines and 23 zero lines, then one token per line, and
 * both send any exception, including their own validation failures, to the error event instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace KPUApp.Models
{
    class BinaryFileSplitter
    {
        public event BinaryFileSplitterDoneEventHandler BinaryFileSplitterDoneEvent;
        /// <summary>
        /// Raises the done event with the input path it was given, not the path of the .bdf file
        /// written.
        /// </summary>
        private void BinaryFileSplitterDone(string filename)
        {
            BinaryFileSplitterDoneEvent(new BinaryFileSplitterDoneEventArgs(filename));
        }

        public event BinaryFileSplitterErrorEventHandler BinaryFileSplitterErrorEvent;
        private void BinaryFileSplitterError(Exception e)
        {
            BinaryFileSplitterErrorEvent(new BinaryFileSplitterErrorEventArgs(e));
        }

        public void BinarySplitter(string filename)
        {
            try
            {
                byte[] result = File.ReadAllBytes(filename);

                string fileName;
                // BitConverter gives uppercase byte pairs separated by dashes, so removing the
                // dashes leaves two hex digits per byte: bytes 0x01 0xAB become "01AB".
                string hexS = BitConverter.ToString(result).Replace("-", string.Empty);

                // An empty file gives an empty string, and this throw is caught below and reported
                // through the error event.
                if (hexS.Length == 0) { throw new Exception("Specified file does not contain any data."); }

                // Puts a space before every fourth digit after the first, making groups of two
                // bytes: "0102030405" becomes "0102 0304 05", so an odd byte count leaves a
                // two-digit last group.
                string hex = new string(hexS
                .Select((x, i) => (i > 0 && i % 4 == 0) ? new char[] { ' ', x } : new char[] { x })
                .SelectMany(x => x)
                .ToArray());

                // Build output file name with .bdf extension
                fileName = Path.Combine(Path.GetDirectoryName(filename), string.Format("{0}.bdf", Path.GetFileNameWithoutExtension(filename)));

                using (StreamWriter writetext = new StreamWriter(fileName))
                {
                    writetext.WriteLine("205");
                    writetext.WriteLine("1e5");
                    writetext.WriteLine("9");

                    for (int i = 0; i < 23; i++) { writetext.WriteLine("0"); }

                    string[] tagParams = hex.Trim().Split(' ');

                    foreach (var param in tagParams) { writetext.WriteLine(param); }
                }

                BinaryFileSplitterDone(filename);
                
            }

            catch (Exception ex)
            {
                BinaryFileSplitterError(ex);
            }

        }

        public void TextSplitter(string filename)
        {
            try
            {
                string fileName;
                int counter = 0;
                int i = 0;
                string readOut = string.Empty;
                string keyValue = string.Empty;

                List<string> cmdFiles = new List<string>();

                string[] txtLines = File.ReadAllLines(filename, Encoding.UTF8);

                if (txtLines.Length == 0) { throw new Exception("Specified file does not contain any data."); }

                readOut = txtLines[0];

                // The match ignores case but must cover the whole first line, so a header with
                // leading spaces or extra text fails validation.
                if (string.Compare("[PRIMARY_SENDER_DATA]", readOut, true) != 0) { throw new Exception("Specified file is not valid."); }

                foreach (string line in txtLines)
                {
                    // Contains finds "Key=" anywhere in the line, and the Replace below removes
                    // every occurrence, so "AKey=1 2" yields "A1 2".
                    if (!string.IsNullOrEmpty(line) && line.Contains("Key="))
                    {
                        // counter holds the position of line in txtLines, so this reads the same
                        // line again, trimmed.
                        readOut = txtLines[counter].Trim();

                        keyValue = readOut.Replace("Key=", string.Empty);

                        // A line holding only "Key=" adds nothing, so no file is made for an empty
                        // value.
                        if (!string.IsNullOrEmpty(keyValue))
                        {
                            cmdFiles.Add(keyValue);
                            keyValue = string.Empty;
                        }

                        readOut = string.Empty;
                    }

                    counter++;
                }

                foreach (string s in cmdFiles)
                {
                    // With more than one value, each file gets a two-digit suffix from i: three
                    // values give name_00.bdf, name_01.bdf and name_02.bdf. A single value keeps
                    // the plain name, the same one BinarySplitter would use.
                    if (cmdFiles.Count > 1)
                    {
                        fileName = Path.Combine(Path.GetDirectoryName(filename), string.Format("{0}_{1}.bdf", Path.GetFileNameWithoutExtension(filename), i.ToString("D2")));
                    }
                    else
                    {
                        fileName = Path.Combine(Path.GetDirectoryName(filename), string.Format("{0}.bdf", Path.GetFileNameWithoutExtension(filename)));
                    }

                    using (StreamWriter writetext = new StreamWriter(fileName))
                    {
                        writetext.WriteLine("205");
                        writetext.WriteLine("1e5");
                        writetext.WriteLine("9");

                        for (int j = 0; j < 23; j++) { writetext.WriteLine("0"); }

                        // Splitting on single spaces means two spaces in a row produce an empty
                        // output line.
                        string[] tagParams = s.Trim().Split(' ');

                        foreach (var param in tagParams) { writetext.WriteLine(param); }
                    }

                    i++;
                }


                // Also reached when no "Key=" value was found, and then no file has been written.
                BinaryFileSplitterDone(filename);

            }

            catch (Exception ex)
            {
                BinaryFileSplitterError(ex);
            }
        }
    }

    public class BinaryFileSplitterDoneEventArgs : EventArgs
    {
        public BinaryFileSplitterDoneEventArgs(string filename)
        {
            File = filename;
        }

        public string File { get; }
    }

    public class BinaryFileSplitterErrorEventArgs : EventArgs
    {
        public BinaryFileSplitterErrorEventArgs(Exception error)
        {
            BinaryFileSplitterError = error;
        }

        public Exception BinaryFileSplitterError { get; }
    }
}
