using KPUApp.Helpers;

namespace KPUApp.Models
{
    /// <summary>
    /// Pairs a task's display name with the code the command line takes and its task id.
    /// </summary>
    public class TaskItem
    {
        public string TaskName { get; set; }
        public string TaskCode { get; set; }
        public ListHelper.TasksEnum TaskId { get; set; }

        public TaskItem(string name, string code, ListHelper.TasksEnum id)
        {
            TaskName = name;
            TaskCode = code;
            TaskId = id;
        }
    }
}
