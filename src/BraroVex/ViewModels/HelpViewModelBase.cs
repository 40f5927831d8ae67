using KPUApp.ViewModels;
using MvvmDialogs;

namespace BraroVex.ViewModels
{
    /// <summary>
    /// Help Detail Page View Model Base
    /// </summary>
    public abstract class HelpViewModelBase : ViewModelBase
    {
        /// <summary>
        /// Choices are in the resource dictionary in SetupView.xaml
        /// </summary>
        private string detailPageName;
        /// <summary>
        /// Dialog service
        /// </summary>
        protected IDialogService dialogService;

        /// <summary>
        /// Arg Ctor
        /// </summary>
        /// <param name="detailPageName">The detail page initialization resource</param>
        /// <param name="dlgService">The Dialog Service for launching dialogs</param>
        protected HelpViewModelBase(string detailPageName, IDialogService dlgService)
        {
            // Assigned through the property so a change event can fire. The field starts null, so
            // passing null raises no event.
            DetailPageName = detailPageName;
        }
        /// <summary>
        /// Detail Page Name
        /// </summary>
        public string DetailPageName
        {
            get
            {
                return detailPageName;
            }
            set
            {
                // Equal values return early, so the bound view gets no redundant change events.
                if (value == detailPageName) return;
                detailPageName = value;
                RaisePropertyChanged(nameof(DetailPageName));
            }
        }
    }
}
