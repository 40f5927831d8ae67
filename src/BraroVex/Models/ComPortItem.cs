namespace BraroVex.Models
{
    /// <summary>
    /// A serial port by its name, such as COM3.
    /// </summary>
    public class ComPortItem
    {
        public string ComPortName { get; set; }

        public ComPortItem(string name)
        {
            ComPortName = name;
        }
    }
}
