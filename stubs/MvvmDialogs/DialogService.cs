// Stand-in for the MvvmDialogs library, which no package registry here serves.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Microsoft.Win32;
using MvvmDialogs.Behaviors;

namespace MvvmDialogs
{
    /// <summary>
    /// Finds a dialog's view by the name of its view model: Xxx.ViewModels.NameViewModel is shown
    /// by Xxx.Views.NameView from the same assembly.
    /// </summary>
    public class DialogService : IDialogService
    {
        /// <summary>
        /// An owner view model that is the DataContext of no registered view gives a null owner in
        /// this stub, unlike MvvmDialogs, which throws.
        /// </summary>
        public bool? ShowDialog(INotifyPropertyChanged ownerViewModel, IModalDialogViewModel viewModel)
        {
            Type viewModelType = viewModel.GetType();
            string viewName = viewModelType.FullName.Replace(".ViewModels.", ".Views.");
            viewName = viewName.Substring(0, viewName.Length - "ViewModel".Length) + "View";

            Window dialog = (Window)Activator.CreateInstance(viewModelType.Assembly.GetType(viewName, true));
            dialog.DataContext = viewModel;
            dialog.Owner = FindOwnerWindow(ownerViewModel);
            return dialog.ShowDialog();
        }

        public bool? ShowOpenFileDialog(INotifyPropertyChanged ownerViewModel, OpenFileDialogSettings settings)
        {
            OpenFileDialog dialog = new OpenFileDialog
            {
                Filter = settings.Filter,
                InitialDirectory = settings.InitialDirectory,
                FileName = settings.FileName
            };
            bool? result = dialog.ShowDialog(FindOwnerWindow(ownerViewModel));
            settings.FileName = dialog.FileName;
            return result;
        }

        private static Window FindOwnerWindow(INotifyPropertyChanged ownerViewModel)
        {
            FrameworkElement view = DialogServiceViews.Views.FirstOrDefault(v => v.DataContext == ownerViewModel);
            return view == null ? null : Window.GetWindow(view);
        }
    }
}
