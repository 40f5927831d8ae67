namespace KPUApp.Models
{
    /// <summary>
    /// Describes one field of a tag: its name, its size in bits and bytes, and where it starts.
    /// </summary>
    class TagItemKeyData
    {
        public string Name { get; }
        public int Bits { get; }
        public int NumberBytes { get; }
        public int IndexByte { get; }

        public TagItemKeyData(string name, int bits, int numberBytes, int indexByte)
        {
            Name = name;
            Bits = bits;
            NumberBytes = numberBytes;
            IndexByte = indexByte;
        }
    }
}
