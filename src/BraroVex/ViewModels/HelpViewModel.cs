/*
 * Modal help dialog that switches between six detail pages: command line processing, menu,
 * operating tips, setup, system requirements and CTS-153. Each command runs a handler that creates
 * its page on first use and keeps it in a field for reuse. The handler then copies that page's
 * DetailPageName and makes the page CurrentDetailPage, raising notifications the view can bind to.
 * The constructor opens the dialog on the menu page, and DialogResult carries the outcome exposed
 * through IModalDialogViewModel.
 */
using System.Windows.Input;
using log4net;
using MvvmDialogs;
using KPUApp;

namespace BraroVex.ViewModels
{
    public class HelpViewModel : KPUApp.ViewModels.ViewModelBase, IModalDialogViewModel
    {
        public static readonly ILog log = LogManager.GetLogger("HelpViewModel");

        /// <summary>
        /// Every detail page this dialog creates receives this service, so it must be set before
        /// any page is built.
        /// </summary>
        private readonly IDialogService _dlgService;
        /// <summary>
        /// Assigning this public field directly skips the DialogResult change notification.
        /// </summary>
        public bool? dialogResult = null;

        /// <summary>
        /// The service is assigned before MenuClicked runs because the menu page is built with it,
        /// so a new dialog always starts on the menu page.
        /// </summary>
        public HelpViewModel(IDialogService dService)
        {
            _dlgService = dService;

            MenuClicked();
        }

        public bool? DialogResult
        {
            get { return dialogResult; }
            set
            {
                if (dialogResult != value)
                {
                    dialogResult = value;
                    RaisePropertyChanged("DialogResult");
                }
            }
        }

        /// <summary>
        /// Each page field stays null until its command first runs, then the same instance is
        /// reused. A page therefore keeps its state when the user switches away and back.
        /// </summary>
        private HelpViewModelBase currentDetailPage;
        private CTS153ViewModel cts153Page = null;
        private CLPViewModel clpPage = null;
        private MenuViewModel menuPage = null;
        private OpTipsViewModel optipsPage = null;
        private SetupViewModel setupPage = null;
        private SysReqViewModel sysreqPage = null;

        private string detailPageName;
       
        public string DetailPageName
        {
            get { return detailPageName; }
            set
            {
                // An unchanged name raises no notification.
                if (value == detailPageName)
                    return;
                detailPageName = value;
                RaisePropertyChanged("DetailPageName");
            }
        }

        public HelpViewModelBase CurrentDetailPage
        {
            get { return currentDetailPage; }
            set
            {
                // Selecting the page that is already shown raises no notification.
                if (value == currentDetailPage)
                    return;
                currentDetailPage = value;
                RaisePropertyChanged("CurrentDetailPage");
            }
        }

        public ICommand CLPCommand
        {
            // Each read of a command property builds a new RelayCommand, and the command argument
            // is ignored.
            get { return new RelayCommand(arg => CLPClicked()); }
        }
        public ICommand MenuCommand
        {
            get { return new RelayCommand(arg => MenuClicked()); }
        }
        public ICommand OpTipsCommand
        {
            get { return new RelayCommand(arg => OpTipsClicked()); }
        }
        public ICommand SetupCommand
        {
            get { return new RelayCommand(arg => SetupClicked()); }
        }
        public ICommand SysReqCommand
        {
            get { return new RelayCommand(arg => SysReqClicked()); }
        }
        public ICommand CTS153Command
        {
            get { return new RelayCommand(arg => CTS153Clicked()); }
        }

        private void CLPClicked()
        {
            if (clpPage == null)
                clpPage = new CLPViewModel("Command Line Processing Help",_dlgService);
            // The name is set before the page, so the DetailPageName notification fires before the
            // CurrentDetailPage notification.
            DetailPageName = clpPage.DetailPageName;
            CurrentDetailPage = clpPage;
        }

        private void MenuClicked()
        {
            if (menuPage == null)
                menuPage = new MenuViewModel("Menu Help", _dlgService);
            DetailPageName = menuPage.DetailPageName;
            CurrentDetailPage = menuPage;
        }

        private void OpTipsClicked()
        {
            if (optipsPage == null)
                optipsPage = new OpTipsViewModel("Operating Tips Help", _dlgService);
            DetailPageName = optipsPage.DetailPageName;
            CurrentDetailPage = optipsPage;
        }

        private void SetupClicked()
        {
            if (setupPage == null)
                setupPage = new SetupViewModel("Setup Steps Help", _dlgService);
            DetailPageName = setupPage.DetailPageName;
            CurrentDetailPage = setupPage;
        }

        private void SysReqClicked()
        {
            if (sysreqPage == null)
                sysreqPage = new SysReqViewModel("System Requirements Help", _dlgService);
            DetailPageName = sysreqPage.DetailPageName;
            CurrentDetailPage = sysreqPage;
        }

        private void CTS153Clicked()
        {
            // This follows the same pattern as the other handlers: create the page once, then set
            // the name and then the page.
            if (cts153Page == null)
                cts153Page = new CTS153ViewModel("CTS-153 Help", _dlgService);
            DetailPageName = cts153Page.DetailPageName;
            CurrentDetailPage = cts153Page;
        }

    }
}
