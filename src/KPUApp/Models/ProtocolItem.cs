namespace KPUApp.Models
{
    /// <summary>
    /// Pairs a protocol's display name with the code the command line takes and a numeric id.
    /// </summary>
    public class ProtocolItem
    {
        public string ProtocolName { get; set; }
        public string ProtocolCode { get; set; }
        public int ProtocolId { get; set; }

        public ProtocolItem(string name, string code, int id)
        {
            ProtocolName = name;
            ProtocolCode = code;
            ProtocolId = id;
        }
    }
}
