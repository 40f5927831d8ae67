using log4net;
using log4net.Config;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace KPUApp.Models
{
    class Zeroize
    {
        /// <summary>
        /// Overwrites a file to zeroize it (make it unrecoverable) before deleting
        /// </summary>
        /// <param name="filename">The full path to the file</param>
        public void ZeroizeFile(string filename)
        {
            FileStream inputStream = null;
            // A missing file raises neither event.
            try
            {
                //check if file exists
                if (File.Exists(filename))
                {
                    // Clearing the attributes first lets a read-only file be opened for writing
                    // and then deleted.
                    File.SetAttributes(filename, FileAttributes.Normal);
                    // An empty file gives 0 sectors, so nothing is written or checked before it is
                    // deleted.
                    double sectors = Math.Ceiling(new FileInfo(filename).Length / 512.0);
                    byte[] dummyBuffer = new byte[512];
                    byte[] newBuffer = new byte[512];
                    RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
                    inputStream = new FileStream(filename, FileMode.Open);
                    //overwrite the file 3 times, twice with random data and then with byte values of 255
                    for (int i = 0; i < 3; i++)
                    {
                        // Each pass must restart at offset 0, or it would append after the
                        // previous pass instead of overwriting it.
                        inputStream.Position = 0;
                        switch (i)
                        {
                            case 0:
                                rng.GetBytes(dummyBuffer);
                                break;
                            case 1:
                                rng.GetBytes(dummyBuffer);
                                break;
                            case 2:
                                for (int j = 0; j < 512; j++)
                                    dummyBuffer[j] = 255;
                                break;
                            default:
                                for (int j = 0; j < 512; j++)
                                    dummyBuffer[j] = 255;
                                break;
                        }
                        // Each pass writes whole 512-byte blocks, so the file grows to a multiple
                        // of 512; for example, a 1000-byte file gives 2 sectors and ends at 1024
                        // bytes.
                        for (int j = 0; j < sectors; j++)
                            inputStream.Write(dummyBuffer, 0, dummyBuffer.Length);
                    }
                    //read in file to check if it exists as all dummy data, byte values of 255
                    for (int j = 0; j < 2; j++)
                    {
                        inputStream.Position = 0;
                        for (int i = 0; i < sectors; i++)
                        {
                            // The read-back compares against dummyBuffer, which still holds the
                            // all-ones pattern from the last pass, so this check only holds
                            // because the 255 pass runs last.
                            inputStream.Read(newBuffer, 0, 512);
                            for (int k = 0; k < 512; k++)
                            {
                                if (dummyBuffer[k] != newBuffer[k])
                                    throw new ArgumentException("File overwrite failed", "original");
                            }
                        }
                    }
                    // The stream has to be closed before File.Delete, or the open handle blocks
                    // the delete.
                    inputStream.Close();
                    //delete file
                    File.Delete(filename);
                    ZeroizeDone(filename);
                }
            }
            catch (Exception error)
            {
                // Every failure, including a failed check, is reported through this event rather
                // than thrown to the caller. A failed write or check closes the stream first.
                inputStream?.Close();
                ZeroizeError(error);
            }
        }

        /// <summary>
        /// event signalling that the zeroize is complete
        /// </summary>
        public event ZeroizeDoneEventHandler ZeroizeDoneEvent;

        /// <summary>
        /// Raises the event when the file zeroize is done
        /// </summary>
        /// <param name="filename">The full path to the zeroized file</param>
        private void ZeroizeDone(string filename)
        {
            // This throws when no handler is attached, and the catch then reports it as an error.
            ZeroizeDoneEvent(new ZeroizeDoneEventArgs(filename));
        }

        public event ZeroizeErrorEventHandler ZeroizeErrorEvent;

        private void ZeroizeError(Exception e)
        {
            ZeroizeErrorEvent(new ZeroizeErrorEventArgs(e));
        }
    }

    public class ZeroizeDoneEventArgs : EventArgs
    {
        public ZeroizeDoneEventArgs(string filename)
        {
            File = filename;
        }
        public string File { get; }
    }

    public class ZeroizeErrorEventArgs : EventArgs
    {
        public ZeroizeErrorEventArgs(Exception error)
        {
            ZeroizeError = error;
        }
        public Exception ZeroizeError { get; }
    }
}
