// Stand-in for the MvvmDialogs library, which no package registry here serves.
using System.ComponentModel;

namespace MvvmDialogs
{
    /// <summary>
    /// Opens dialogs on behalf of view models.
    /// </summary>
    public interface IDialogService
    {
        bool? ShowDialog(INotifyPropertyChanged ownerViewModel, IModalDialogViewModel viewModel);

        bool? ShowOpenFileDialog(INotifyPropertyChanged ownerViewModel, OpenFileDialogSettings settings);
    }
}
