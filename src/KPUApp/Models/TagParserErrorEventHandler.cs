namespace KPUApp.Models
{
    /// <summary>
    /// Data event of parser for supplying errors of tag file parsing.
    /// </summary>
    public delegate void TagParserErrorEventHandler(TagParserErrorEventArgs e);
}
