namespace KPUApp.Models
{
    /// <summary>
    /// Data event of parser for supplying entire tag file data.
    /// </summary>
    public delegate void TagParserDoneEventHandler(TagParserDoneEventArgs e);
}
