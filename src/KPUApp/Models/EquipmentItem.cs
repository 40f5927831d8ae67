/*
 * Pairs an equipment name with its numeric id, both settable after construction.
 */
namespace KPUApp.Models
{
    public class EquipmentItem
    {
        public string EquipmentName { get; set; }
        public int EquipmentId { get; set; }

        public EquipmentItem(string name, int id)
        {
            EquipmentName = name;
            EquipmentId = id;
        }
    }
}
