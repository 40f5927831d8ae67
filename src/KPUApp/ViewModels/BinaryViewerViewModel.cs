/*
 * View model for a modal dialog that shows one file's bytes as hex text. The file path is given at
 * construction. FileBytesAsHex reads the whole file each time it is read, so it shows the file as
 * it is at that moment.
 */
using log4net;
using MvvmDialogs;
using MvvmDialogs.Behaviors;
using System;
using System.IO;

namespace KPUApp.ViewModels {
    public class BinaryViewerViewModel : ViewModelBase, IModalDialogViewModel {
        public static readonly ILog log = LogManager.GetLogger("BinaryViewerViewModel");
        /// <summary>
        /// Assigning this public field directly skips the change notification that the DialogResult
        /// setter raises.
        /// </summary>
        public bool? dialogResult = null;
        private string fileToView = string.Empty;
        private readonly IDialogService dlgService;

        public BinaryViewerViewModel(IDialogService dService, string ftv) {
            dlgService = dService;
            FileToView = ftv;
        }

        public Boolean? DialogResult {
            get {
                return dialogResult;
            }
            set {
                // A notification is raised only on a real change, so setting the same value again
                // does nothing.
                if (dialogResult != value) {
                    dialogResult = value;
                    RaisePropertyChanged("DialogResult");
                }
            }
        }

        public string FileToView {
            get {
                return fileToView;
            }
            set {
                if (value == fileToView) { return; }
                fileToView = value;
                RaisePropertyChanged("FileToView");
            }
        }

        /// <summary>
        /// FileToView's bytes as hex, two digits a byte and a space between bytes.
        /// </summary>
        public string FileBytesAsHex {
            get {
                // For example, bytes 0x0A and 0xFF become "0A-FF" and then "0A FF". An empty file
                // gives an empty string.
                return BitConverter.ToString(File.ReadAllBytes(FileToView)).Replace("-", " ");
            }
        }

    }
}
