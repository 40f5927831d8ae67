/*
 * Holds what the main window binds to: the pick lists, the selections, the address, date and
 * file-name fields, and the Results lines. Run turns those fields into name=value arguments for
 * the external KPU program and streams its output lines into Results on the dispatcher's thread.
 * The file tools each ask for a file starting in FileDirectory, then split, zeroize, view or parse
 * it, and report the outcome in Results or in a window of their own.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using BraroVex.Models;
using BraroVex.ViewModels;
using BraroVex.Views;
using KPUApp.Extensions;
using KPUApp.Helpers;
using KPUApp.Models;
using KPUApp.Models.TagParser;
using log4net;
using MvvmDialogs;

namespace KPUApp.ViewModels {
    /// <summary>
    /// The main window's choices, the names of the files a task writes, and the results it shows.
    /// </summary>
    public class MainWindowViewModel : ViewModelBase {
        /// <summary>
        /// Records the full exception when Run fails; Results only gets its message.
        /// </summary>
        public static readonly ILog log = LogManager.GetLogger("MainWindowViewModel");
        /// <summary>
        /// Open-file dialog filters are description|pattern pairs; this one offers a single choice
        /// of every file.
        /// </summary>
        private const string AllFiles = "All files (*.*)|*.*";
        /// <summary>
        /// Offers .txt files first, with every file as the second choice.
        /// </summary>
        private const string TextFiles = "Text files (*.txt)|*.txt|All files (*.*)|*.*";

        /// <summary>
        /// Opens every dialog this view model shows: help, binary viewer and open-file.
        /// </summary>
        private readonly IDialogService dialogService = new DialogService();
        private EquipmentItem selectedEquipment;
        private ProtocolItem selectedProtocol;
        private TaskItem selectedTask;
        private NameTypeItem selectedTagType;
        /// <summary>
        /// The text fields start empty rather than null, so an untouched field becomes an empty
        /// value in KpuArguments and Path.Combine in QuotedPath gets a string it accepts.
        /// </summary>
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

        /// <summary>
        /// The lists are kept as given and exposed by reference through get-only properties;
        /// nothing here adds to them.
        /// </summary>
        public MainWindowViewModel(List<EquipmentItem> equipment, List<ProtocolItem> protocols, List<TaskItem> tasks, List<NameTypeItem> tagTypes, List<ComPortItem> comPorts) {
            EquipmentList = equipment;
            ProtocolList = protocols;
            TaskList = tasks;
            TagTypeList = tagTypes;
            ComPortList = comPorts;
        }

        public ICommand RunCommand {
            // Each read builds a new command; RelayCommand can always execute, so nothing disables
            // it.
            get { return new RelayCommand(arg => Run()); }
        }
        public ICommand HelpCommand {
            get { return new RelayCommand(arg => dialogService.ShowDialog(this, new HelpViewModel(dialogService))); }
        }
        public ICommand SplitBinaryFileCommand {
            // A new splitter per use, so its event handlers are attached once and never pile up
            // across runs.
            get { return FileToolCommand(AllFiles, file => Splitter().BinarySplitter(file)); }
        }
        public ICommand SplitTextFileCommand {
            get { return FileToolCommand(TextFiles, file => Splitter().TextSplitter(file)); }
        }
        public ICommand ZeroizeFileCommand {
            get { return FileToolCommand(AllFiles, ZeroizeFile); }
        }
        public ICommand ViewBinaryFileCommand {
            get { return FileToolCommand(AllFiles, file => dialogService.ShowDialog(this, new BinaryViewerViewModel(dialogService, file))); }
        }
        public ICommand ViewTextFileCommand {
            get { return FileToolCommand(TextFiles, ViewTextFile); }
        }
        public ICommand ParseTagFileCommand {
            get { return FileToolCommand(AllFiles, ParseTagFile); }
        }

        /// <summary>
        /// Runs the selected task through the KPU program, listing each line it writes and then
        /// its exit code.
        /// </summary>
        private async void Run() {
            // Any exception, including a missing selection that makes KpuArguments fail, ends here
            // and is listed instead of escaping the async void method.
            try {
                UIServices.SetBusyState();
                Process kpu = new Process();
                // The program path comes from the KpuProgram app setting; redirecting both streams
                // requires UseShellExecute to be false.
                kpu.StartInfo = new ProcessStartInfo(ConfigurationManager.AppSettings["KpuProgram"], KpuArguments()) {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true
                };
                // Without this the process never raises Exited.
                kpu.EnableRaisingEvents = true;
                // Both streams share one handler, so error lines are mixed into Results in the
                // order they arrive.
                kpu.OutputDataReceived += KpuDataReceived;
                kpu.ErrorDataReceived += KpuDataReceived;
                kpu.Start();
                // Asynchronous line reading can begin only after Start, and each stream then
                // raises its handler once per line.
                kpu.BeginOutputReadLine();
                kpu.BeginErrorReadLine();
                await kpu.ExitedAsync();
                // Exited can come before the last lines are read; this waits for the end of both
                // streams off the dispatcher's thread, which the lines are added on.
                await Task.Run(() => kpu.WaitForExit());
                // The continuation resumes on the thread that ran the command, so this add needs
                // no dispatcher.
                Results.Add("KPU program exited with code " + kpu.ExitCode);
            }
            catch (Exception ex) {
                log.Error(ex);
                Results.Add(ex.Message);
            }
        }

        /// <summary>
        /// The task's arguments, each name=value, with the file paths quoted.
        /// </summary>
        private string KpuArguments() {
            // Joins thirteen arguments with spaces in a fixed order; with Day, Month and Year
            // empty the date argument is "date=//". Every selection must be set, since a null one
            // throws NullReferenceException here, which Run catches and lists.
            return string.Join(" ",
                "task=" + SelectedTask.TaskCode,
                "protocol=" + SelectedProtocol.ProtocolCode,
                "equipment=" + SelectedEquipment.EquipmentId,
                "port=" + CommsPort,
                "tagtype=" + SelectedTagType.Name,
                "secondaryaddress=" + SecondaryAddress,
                "busaddress=" + EquipBusAddress,
                "date=" + Day + "/" + Month + "/" + Year,
                "keysegfile=" + QuotedPath(KeySegmentFile),
                "file8727=" + QuotedPath(File8727),
                "serialportfile=" + QuotedPath(SerialPortFile),
                "parsedfile=" + QuotedPath(ParsedFile),
                "resultsfile=" + QuotedPath(ResultsFile));
        }

        /// <summary>
        /// Joins the name onto FileDirectory and wraps it in quotes so a path with spaces stays one
        /// argument: directory C:\Kpu Data and file keys.bin give "C:\Kpu Data\keys.bin". An
        /// absolute file name replaces FileDirectory, and an empty one gives just the quoted
        /// directory.
        /// </summary>
        private string QuotedPath(string file) {
            return "\"" + Path.Combine(FileDirectory, file) + "\"";
        }

        private void KpuDataReceived(object sender, DataReceivedEventArgs e) {
            // Data is null once the stream has ended.
            if (e.Data != null) {
                // Output events come on a background thread while Results is bound to the UI;
                // Invoke waits until the line is added, so lines keep their order.
                Application.Current.Dispatcher.Invoke(() => Results.Add(e.Data));
            }
        }

        /// <summary>
        /// A command that asks for a file in FileDirectory and, unless the user cancels, runs the
        /// tool on it with the busy cursor shown.
        /// </summary>
        private ICommand FileToolCommand(string filter, Action<string> tool) {
            return new RelayCommand(arg => {
                OpenFileDialogSettings settings = new OpenFileDialogSettings { Filter = filter, InitialDirectory = FileDirectory };
                // The dialog returns a nullable bool; both a cancel (false) and no answer (null)
                // stop here without running the tool.
                if (dialogService.ShowOpenFileDialog(this, settings) != true) { return; }
                UIServices.SetBusyState();
                tool(settings.FileName);
            });
        }

        private BinaryFileSplitter Splitter() {
            BinaryFileSplitter splitter = new BinaryFileSplitter();
            // Success lists the split file's name; failure lists only the message.
            splitter.BinaryFileSplitterDoneEvent += e => Results.Add("Split " + e.File);
            splitter.BinaryFileSplitterErrorEvent += e => Results.Add(e.BinaryFileSplitterError.Message);
            return splitter;
        }

        private void ZeroizeFile(string file) {
            Zeroize zeroize = new Zeroize();
            zeroize.ZeroizeDoneEvent += e => Results.Add("Zeroized " + e.File);
            zeroize.ZeroizeErrorEvent += e => Results.Add(e.ZeroizeError.Message);
            zeroize.ZeroizeFile(file);
        }

        private void ViewTextFile(string file) {
            // Reads the whole file into memory before showing it in a window owned by the main
            // window, which Show leaves usable.
            TextView view = new TextView {
                DataContext = new TextViewModel(Path.GetFileName(file), File.ReadAllText(file)),
                Owner = Application.Current.MainWindow
            };
            view.Show();
        }

        private void ParseTagFile(string file) {
            TagParser parser = new TagParser();
            // Success opens a modeless results window with every tag collection; failure lists the
            // message in Results instead.
            parser.TagParserDoneEvent += e => new ParseResultView {
                DataContext = new ParseResultsViewModel(e.FciTags, e.JmpsTags, e.Ds100Tags, e.MidsTags, e.JtrsTags),
                Owner = Application.Current.MainWindow
            }.Show();
            parser.TagParserErrorEvent += e => Results.Add(e.TagParserError.Message);
            // With no tag type selected, null is passed and the parser skips every payload, so
            // only the FCI tags and their hex copies are shown.
            parser.ParseTagFile(file, SelectedTagType?.Name);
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

        /// <summary>
        /// Setters return early on an unchanged value, so no PropertyChanged is raised and bound
        /// controls are not told to refresh.
        /// </summary>
        public EquipmentItem SelectedEquipment {
            get { return selectedEquipment; }
            set {
                if (value == selectedEquipment) { return; }
                selectedEquipment = value;
                RaisePropertyChanged("SelectedEquipment");
            }
        }

        /// <summary>
        /// ProtocolItem defines no == of its own, so this compares references: a new item with the
        /// same fields still counts as a change.
        /// </summary>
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

        /// <summary>
        /// The chosen Name is both the tagtype argument and what ParseTagFile hands the parser,
        /// where DS100, JTRS, MIDS and JMPS pick a tag family.
        /// </summary>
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
                // Strings compare by value here, so setting the same port name again raises
                // nothing.
                if (value == commsPort) { return; }
                commsPort = value;
                RaisePropertyChanged("CommsPort");
            }
        }

        /// <summary>
        /// The starting folder of every open-file dialog and the folder that QuotedPath joins each
        /// file name onto.
        /// </summary>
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

        /// <summary>
        /// Day, Month and Year are passed as typed, joined by slashes; nothing here checks them.
        /// </summary>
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

        /// <summary>
        /// The five file-name properties hold names that QuotedPath joins onto FileDirectory.
        /// </summary>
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
