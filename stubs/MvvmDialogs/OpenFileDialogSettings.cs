// Stand-in for the MvvmDialogs library, which no package registry here serves.
namespace MvvmDialogs
{
    /// <summary>
    /// What an open file dialog starts with; the chosen file comes back in FileName.
    /// </summary>
    public class OpenFileDialogSettings
    {
        public string Filter { get; set; } = string.Empty;
        public string InitialDirectory { get; set; } = string.Empty;
        public string FileName { get; set; } = string.Empty;
    }
}
