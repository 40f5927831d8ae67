namespace KPUApp.Models.TagParser
{
    /// <summary>
    /// The family a parsed tag belongs to; none_hex marks a tag copied to be shown as hex.
    /// </summary>
    public enum TagType
    {
        none,
        none_hex,
        jmps,
        ds100,
        mids,
        jtrs
    };
}
