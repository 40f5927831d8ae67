using System.Windows;

namespace KPUApp.Views
{
    /// <summary>
    /// Binary file display window
    /// </summary>
    public partial class BinaryViewerView : Window
    {
        /// <summary>
        /// Default Ctor
        /// </summary>
        public BinaryViewerView()
        {
            // Builds the XAML whose title and hex text bind to DataContext.
            InitializeComponent();
        }
    }
}
