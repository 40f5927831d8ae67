namespace KPUApp.Models
{
    /// <summary>
    /// A pick list entry that is only a name.
    /// </summary>
    public class NameTypeItem
    {
        public string Name { get; set; }

        public NameTypeItem(string name)
        {
            Name = name;
        }
    }
}
