using System.Windows;

namespace BraroVex.Views
{
    /// <summary>
    /// Text display window
    /// </summary>
    public partial class TextView : Window
    {
        /// <summary>
        /// Default Ctor
        /// </summary>
        public TextView()
        {
            // Builds the XAML whose title and text bind to DataContext.
            InitializeComponent();
        }
    }
}
