using System;

namespace KPUApp.Models
{
    public class TagParserDoneEventArgs : EventArgs
    {
    }

    public class TagParserErrorEventArgs : EventArgs
    {
    }
}
