namespace KPUApp.Models
{
    class JmpsTag : TagInfo
    {
    }
}
