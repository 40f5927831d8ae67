// Stand-in for the MvvmDialogs library, which no package registry here serves.
using System.ComponentModel;

namespace MvvmDialogs
{
    /// <summary>
    /// A view model shown as a modal dialog.
    /// </summary>
    public interface IModalDialogViewModel : INotifyPropertyChanged
    {
        bool? DialogResult { get; }
    }
}
