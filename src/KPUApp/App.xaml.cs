/*
 * Starts the WPF app: it configures log4net, attaches logging to three global exception events,
 * and builds the lookup lists for equipment, protocols, tasks, tag types, DS100 locations and COM
 * ports. All but the COM port list are sorted by name. The sorted lists, minus the DS100 ones, go
 * to the MainWindowViewModel, which becomes the window's DataContext. A UserPreferences object is
 * loaded to seed the data directory, tag type and COM port. The same object is written back from
 * the view model when the window closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using KPUApp.Helpers;
using KPUApp.Models;
using KPUApp.ViewModels;
using BraroVex.Helpers;
using BraroVex.Models;

namespace KPUApp {
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application {
        public static readonly log4net.ILog log = log4net.LogManager.GetLogger("Appxaml");

        private void Application_Startup(object sender, StartupEventArgs e) {
            //Log
            log4net.Config.XmlConfigurator.Configure();

            log.Debug("Starting App");

            //global unhandled exceptions
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            Application.Current.DispatcherUnhandledException += Current_DispatcherUnhandledException;
            System.Threading.Tasks.TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;

            MainWindow window = new MainWindow();

            List<EquipmentItem> eqList = EquipmentHelper.BuildEquipmentList();
            List<EquipmentItem> eqListSorted = eqList.OrderBy(o => o.EquipmentName).ToList();

            List<ProtocolItem> ptcolList = ListHelper.BuildProtocolList();
            List<ProtocolItem> ptcolListSorted = ptcolList.OrderBy(o => o.ProtocolName).ToList();

            List<TaskItem> tskList = ListHelper.BuildTaskList();
            // The COM port list is passed on in the order the helper builds it, not sorted.
            List<ComPortItem> comPortList = ListHelper.BuildComPortList();
            List<TaskItem> tskListSorted = tskList.OrderBy(o => o.TaskName).ToList();

            List<NameTypeItem> tagTypeList = ListHelper.BuildTagTypeList();
            List<NameTypeItem> tagTypeSortedList = tagTypeList.OrderBy(o => o.Name).ToList();

            List<NameTypeItem> ds100List = ListHelper.BuildDs100LocList();
            List<NameTypeItem> ds100SortedList = ds100List.OrderBy(o => o.Name).ToList();

            UsbHelper uh = new UsbHelper();

            MainWindowViewModel vm = new MainWindowViewModel(eqListSorted, ptcolListSorted, tskListSorted, tagTypeSortedList, comPortList);

            UserPreferences up = new UserPreferences();
            up.Load();
            vm.FileDirectory = up.PgrmDataDirectory;
            // Matching uses the unsorted tag type list at indexes 1 to 5, so that list needs at
            // least six entries or the indexing throws. A saved name that equals only entry 0, or
            // matches nothing, leaves SelectedTagType as the view model set it.
            if (up.PgrmTagType.Equals(tagTypeList[1].Name)) {
                vm.SelectedTagType = tagTypeList[1];
            }
            else if (up.PgrmTagType.Equals(tagTypeList[2].Name)) {
                vm.SelectedTagType = tagTypeList[2];
            }
            else if (up.PgrmTagType.Equals(tagTypeList[3].Name)) {
                vm.SelectedTagType = tagTypeList[3];
            }
            else if (up.PgrmTagType.Equals(tagTypeList[4].Name)) {
                vm.SelectedTagType = tagTypeList[4];
            }
            else if (up.PgrmTagType.Equals(tagTypeList[5].Name)) {
                vm.SelectedTagType = tagTypeList[5];
            }
            uh.RegisterManagementEventWatcherForUPhilRemoval();
            uh.RegisterManagementEventWatcherForUPhilInsertion();

            //set port
            vm.CommsPort = up.PgrmComPort;

            window.DataContext = vm;
            // The choices are kept for the next start; a tag type left unchosen is kept as blank.
            window.Closed += (s, args) => {
                up.PgrmDataDirectory = vm.FileDirectory;
                up.PgrmTagType = vm.SelectedTagType == null ? string.Empty : vm.SelectedTagType.Name;
                up.PgrmComPort = vm.CommsPort;
                up.Save();
            };
            window.Show();


        }

        /// <summary>
        /// These handlers only log. None of them marks its exception handled or observed, so each
        /// event's default outcome still follows.
        /// </summary>
        private void TaskScheduler_UnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e) {
            log.Debug(e);
        }

        private void Current_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e) {
            log.Debug(e);
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e) {
            log.Debug(e);
        }
    }
}
