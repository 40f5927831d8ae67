/*
 * Tests for smaller pieces: FciTag decoding and its hex copy, page switching in the help view
 * model, the hex text of the binary viewer, the tag type list and the ExitedAsync process
 * extension. Each test builds its object directly, and the view models get null as their first
 * constructor argument.
 */
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using BraroVex.ViewModels;
using KPUApp.Extensions;
using KPUApp.Helpers;
using KPUApp.Models;
using KPUApp.ViewModels;
using Xunit;

namespace KPUApp.Tests
{
    public class TagAndViewModelTests
    {
        [Fact]
        public void FciTagReadsCmdAndLengthAndAdvancesTheIndex()
        {
            // Traced from index 1: bytes 01 02 are the command, shown as "1 2" in decimal. Bytes
            // 0A 01 are the length, read high byte first as 10*256+1 = 2561. The index then stops
            // at 5, and the final 00 is never read.
            byte[] buf = { 0xEE, 0x01, 0x02, 0x0A, 0x01, 0x00 };
            int index = 1;

            FciTag tag = new FciTag(7, buf, ref index);
            // The copy constructor writes the same fields as hex ("0102", "0A01"), keeps segment
            // number 7 and switches the type to none_hex.
            FciTag hex = new FciTag(tag);

            Assert.Equal(5, index);
            Assert.Equal("1 2", tag.Cmdstr);
            Assert.Equal("2561", tag.Lengthstr);
            Assert.Equal(Models.TagParser.TagType.none, tag.TType);
            Assert.Equal("0102", hex.Cmdstr);
            Assert.Equal("0A01", hex.Lengthstr);
            Assert.Equal(7, hex.SegmentNumber);
            Assert.Equal(Models.TagParser.TagType.none_hex, hex.TType);
        }

        [Fact]
        public void HelpOpensOnTheMenuAndKeepsEachPage()
        {
            HelpViewModel help = new HelpViewModel(null);
            Assert.IsType<MenuViewModel>(help.CurrentDetailPage);
            Assert.Equal("Menu Help", help.DetailPageName);

            help.CLPCommand.Execute(null);
            HelpViewModelBase clp = help.CurrentDetailPage;
            Assert.IsType<CLPViewModel>(clp);
            Assert.Equal("Command Line Processing Help", help.DetailPageName);

            help.MenuCommand.Execute(null);
            help.CLPCommand.Execute(null);
            // Going back to the CLP page gives the same instance, so each page is kept and not
            // built again.
            Assert.Same(clp, help.CurrentDetailPage);
        }

        [Fact]
        public void BinaryViewerShowsTheFileBytesAsHex()
        {
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, new byte[] { 0x00, 0x7F, 0xA5 });
            try
            {
                // Each byte is written as two upper-case hex digits, with single spaces between
                // them.
                Assert.Equal("00 7F A5", new BinaryViewerViewModel(null, file).FileBytesAsHex);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void TagTypeListHoldsTheSixEntriesAppIndexes()
        {
            // Both the order and the empty first name are checked.
            Assert.Equal(new[] { "", "DS100", "JTRS", "MIDS", "JMPS", "NEWCM" },
                ListHelper.BuildTagTypeList().ConvertAll(t => t.Name));
        }

        [Fact]
        public async Task ExitedAsyncCompletesWhenTheProcessEnds()
        {
            // EnableRaisingEvents is set so that the process raises Exited. The test needs a
            // "sleep" command on the machine that runs it.
            Process p = new Process { StartInfo = new ProcessStartInfo("sleep", "0.2") { UseShellExecute = false }, EnableRaisingEvents = true };
            p.Start();

            await p.ExitedAsync();

            Assert.True(p.HasExited);
        }
    }
}
