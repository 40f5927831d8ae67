namespace KPUApp.Models
{
    class JtrsTag : TagInfo
    {
    }
}
