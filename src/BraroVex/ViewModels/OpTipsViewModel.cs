/*
 * Help page for operating tips. It passes its page name and the dialog service to
 * HelpViewModelBase and adds a DialogResult property that notifies listeners only when the value
 * actually changes.
 */
using log4net;
using MvvmDialogs;

namespace BraroVex.ViewModels
{
    public class OpTipsViewModel : HelpViewModelBase
    {
        public static readonly ILog log = LogManager.GetLogger("OpTipsViewModel");

        private readonly IDialogService _dlgService;
        /// <summary>
        /// Assigning this public field directly skips the DialogResult change notification.
        /// </summary>
        public bool? dialogResult = null;

        public OpTipsViewModel(string detailPageName, IDialogService dService)
            : base(detailPageName, dService)
        {
            _dlgService = dService;
        }

        public bool? DialogResult
        {
            get { return dialogResult; }
            set
            {
                // If the value is unchanged, it returns without raising PropertyChanged.
                if (dialogResult != value)
                {
                    dialogResult = value;
                    RaisePropertyChanged("DialogResult");
                }
            }
        }

    }
}
