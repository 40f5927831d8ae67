using System.Collections.Generic;
using System.Collections.ObjectModel;
using BraroVex.Models;
using KPUApp.Models;

namespace KPUApp.ViewModels {
    /// <summary>
    /// The main window's choices, the names of the files a task writes, and the results it shows.
    /// </summary>
    public class MainWindowViewModel : ViewModelBase {
        private EquipmentItem selectedEquipment;
        private ProtocolItem selectedProtocol;
        private TaskItem selectedTask;
        private NameTypeItem selectedTagType;
        private string commsPort = string.Empty;
        private string fileDirectory = string.Empty;
        private string secondaryAddress = string.Empty;
        private string equipBusAddress = string.Empty;
        private string day = string.Empty;
        private string month = string.Empty;
        private string year = string.Empty;
        private string keySegmentFile = string.Empty;
        private string file8727 = string.Empty;
        private string serialPortFile = string.Empty;
        private string parsedFile = string.Empty;
        private string resultsFile = string.Empty;

        public MainWindowViewModel(List<EquipmentItem> equipment, List<ProtocolItem> protocols, List<TaskItem> tasks, List<NameTypeItem> tagTypes, List<ComPortItem> comPorts) {
            EquipmentList = equipment;
            ProtocolList = protocols;
            TaskList = tasks;
            TagTypeList = tagTypes;
            ComPortList = comPorts;
        }

        public List<EquipmentItem> EquipmentList { get; }
        public List<ProtocolItem> ProtocolList { get; }
        public List<TaskItem> TaskList { get; }
        public List<NameTypeItem> TagTypeList { get; }
        public List<ComPortItem> ComPortList { get; }

        /// <summary>
        /// The lines that the main window lists, newest last.
        /// </summary>
        public ObservableCollection<string> Results { get; } = new ObservableCollection<string>();

        public EquipmentItem SelectedEquipment {
            get { return selectedEquipment; }
            set {
                if (value == selectedEquipment) { return; }
                selectedEquipment = value;
                RaisePropertyChanged("SelectedEquipment");
            }
        }

        public ProtocolItem SelectedProtocol {
            get { return selectedProtocol; }
            set {
                if (value == selectedProtocol) { return; }
                selectedProtocol = value;
                RaisePropertyChanged("SelectedProtocol");
            }
        }

        public TaskItem SelectedTask {
            get { return selectedTask; }
            set {
                if (value == selectedTask) { return; }
                selectedTask = value;
                RaisePropertyChanged("SelectedTask");
            }
        }

        public NameTypeItem SelectedTagType {
            get { return selectedTagType; }
            set {
                if (value == selectedTagType) { return; }
                selectedTagType = value;
                RaisePropertyChanged("SelectedTagType");
            }
        }

        /// <summary>
        /// The name of the chosen port, such as COM3.
        /// </summary>
        public string CommsPort {
            get { return commsPort; }
            set {
                if (value == commsPort) { return; }
                commsPort = value;
                RaisePropertyChanged("CommsPort");
            }
        }

        public string FileDirectory {
            get { return fileDirectory; }
            set {
                if (value == fileDirectory) { return; }
                fileDirectory = value;
                RaisePropertyChanged("FileDirectory");
            }
        }

        public string SecondaryAddress {
            get { return secondaryAddress; }
            set {
                if (value == secondaryAddress) { return; }
                secondaryAddress = value;
                RaisePropertyChanged("SecondaryAddress");
            }
        }

        public string EquipBusAddress {
            get { return equipBusAddress; }
            set {
                if (value == equipBusAddress) { return; }
                equipBusAddress = value;
                RaisePropertyChanged("EquipBusAddress");
            }
        }

        public string Day {
            get { return day; }
            set {
                if (value == day) { return; }
                day = value;
                RaisePropertyChanged("Day");
            }
        }

        public string Month {
            get { return month; }
            set {
                if (value == month) { return; }
                month = value;
                RaisePropertyChanged("Month");
            }
        }

        public string Year {
            get { return year; }
            set {
                if (value == year) { return; }
                year = value;
                RaisePropertyChanged("Year");
            }
        }

        public string KeySegmentFile {
            get { return keySegmentFile; }
            set {
                if (value == keySegmentFile) { return; }
                keySegmentFile = value;
                RaisePropertyChanged("KeySegmentFile");
            }
        }

        public string File8727 {
            get { return file8727; }
            set {
                if (value == file8727) { return; }
                file8727 = value;
                RaisePropertyChanged("File8727");
            }
        }

        public string SerialPortFile {
            get { return serialPortFile; }
            set {
                if (value == serialPortFile) { return; }
                serialPortFile = value;
                RaisePropertyChanged("SerialPortFile");
            }
        }

        public string ParsedFile {
            get { return parsedFile; }
            set {
                if (value == parsedFile) { return; }
                parsedFile = value;
                RaisePropertyChanged("ParsedFile");
            }
        }

        public string ResultsFile {
            get { return resultsFile; }
            set {
                if (value == resultsFile) { return; }
                resultsFile = value;
                RaisePropertyChanged("ResultsFile");
            }
        }
    }
}
