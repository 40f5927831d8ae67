namespace KPUApp.Models
{
    class MidsTag : TagInfo
    {
    }
}
