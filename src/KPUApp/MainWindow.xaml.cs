using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace KPUApp {
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window {
        /// <summary>
        /// Every item added to lbResults is scrolled into view, so the newest result stays visible.
        /// </summary>
        public MainWindow() {
            InitializeComponent();

            ((INotifyCollectionChanged)lbResults.Items).CollectionChanged += Results_CollectionChanged;
        }

        private void Results_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            if (e.Action == NotifyCollectionChangedAction.Add) {
                // Only the first new item is brought into view when several are added at once.
                lbResults.ScrollIntoView(e.NewItems[0]);
            }
        }

        private void OnPreviewTextInput(object sender, TextCompositionEventArgs e) {
            e.Handled = !IsTextAllowed(e.Text);
        }

        private bool IsTextAllowed(string text) {
            // Control characters are allowed so editing keys such as backspace still pass.
            return Array.TrueForAll(text.ToCharArray(), c => char.IsDigit(c) || char.IsControl(c));
        }

        private void TextBox_Pasting(object sender, DataObjectPastingEventArgs e) {
            // Pasted data that is not a string is always refused.
            if (e.DataObject.GetDataPresent(typeof(String))) {
                String text = (String)e.DataObject.GetData(typeof(String));
                if (!IsTextAllowed(text)) {
                    e.CancelCommand();
                }
            }
            else {
                e.CancelCommand();
            }
        }

        private void SecondaryAddressTextInput(object sender, TextCompositionEventArgs e) {
            var textBox = (TextBox)sender;
            // The check takes the text as it will be once the typed character replaces the selection
            // at the caret. For example, "25" plus "6" at the end gives 256 and is rejected.
            var fullText = textBox.Text.Remove(textBox.SelectionStart, textBox.SelectionLength).Insert(textBox.SelectionStart, e.Text);
            e.Handled = !IsValid(fullText);
        }

        private bool IsValid(string str) {
            int i;
            return (int.TryParse(str, out i) && i >= 0 && i <= 255);
        }
        private bool IsDayValid(string strDay) {
            int i;
            // "3" plus "2" gives 32 and is rejected. A leading "0" gives 0 and is refused.
            return (int.TryParse(strDay, out i) && i >= 1 && i <= 31);
        }
        private bool IsMonthValid(string strMonth) {
            int i;
            return (int.TryParse(strMonth, out i) && i >= 1 && i <= 12);
        }
        private bool IsYearValid(string strYear) {
            int i;
            // A year is typed a digit at a time, so a shorter entry passes while it can still become a
            // year from 1900 to 2200: "2" and "20" pass, "3" and "23" do not.
            int scale = (int)Math.Pow(10, Math.Max(0, 4 - strYear.Length));
            return (int.TryParse(strYear, out i) && i >= 1900 / scale && i <= 2200 / scale);
        }

        private void DayPreviewTextInput(object sender, TextCompositionEventArgs e) {
            var textBox = (TextBox)sender;
            var fullText = textBox.Text.Remove(textBox.SelectionStart, textBox.SelectionLength).Insert(textBox.SelectionStart, e.Text);
            e.Handled = !IsDayValid(fullText);
        }

        private void MonthPreviewTextInput(object sender, TextCompositionEventArgs e) {
            var textBox = (TextBox)sender;
            var fullText = textBox.Text.Remove(textBox.SelectionStart, textBox.SelectionLength).Insert(textBox.SelectionStart, e.Text);
            e.Handled = !IsMonthValid(fullText);
        }

        private void YearPreviewTextInput(object sender, TextCompositionEventArgs e) {
            var textBox = (TextBox)sender;
            var fullText = textBox.Text.Remove(textBox.SelectionStart, textBox.SelectionLength).Insert(textBox.SelectionStart, e.Text);
            e.Handled = !IsYearValid(fullText);
        }

        private void EquipBusAddressPreviewTextInput(object sender, TextCompositionEventArgs e) {
            var textBox = (TextBox)sender;
            var fullText = textBox.Text.Remove(textBox.SelectionStart, textBox.SelectionLength).Insert(textBox.SelectionStart, e.Text);
            e.Handled = !IsValid(fullText);
        }

        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e) {

        }

        private void BaseFileNameKeyUp(object sender, KeyEventArgs e) {
            // Handled at KeyUp, when the text box already holds the edited base name, so a letter, a
            // digit, backspace or shift leaves the derived names matching it: "run" gives "runKeySeg.bin".
            string t = tbBaseFileName.Text;

            tbKeySegmentFile.Text = t + "KeySeg.bin";
            tb8727File.Text = t + "8727.bin";
            tbSerialPortFile.Text = t + "SerialPort.bin";
            tbParsedFile.Text = t + "Parsed.txt";
            tbResultsFile.Text = t + "Results.txt";


        }
    }
}
