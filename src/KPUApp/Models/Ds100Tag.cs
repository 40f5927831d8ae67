namespace KPUApp.Models
{
    class Ds100Tag : TagInfo
    {
    }
}
