using System.ComponentModel;

namespace KPUApp.ViewModels {
    /// <summary>
    /// Base of the view models that tell their views when a property changes.
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            // A view model is often changed before any view binds to it.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
