/*
 * Callback signatures for splitter completion and error events, one argument each.
 */
namespace KPUApp.Models
{
    public delegate void BinaryFileSplitterDoneEventHandler(BinaryFileSplitterDoneEventArgs e);

    public delegate void BinaryFileSplitterErrorEventHandler(BinaryFileSplitterErrorEventArgs e);
}
