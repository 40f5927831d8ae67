using System.Windows;

namespace BraroVex.Views
{
    /// <summary>
    /// Parse results window
    /// </summary>
    public partial class ParseResultView : Window
    {
        /// <summary>
        /// Default Ctor
        /// </summary>
        public ParseResultView()
        {
            // Builds the tabbed grids from XAML; they bind to the DataContext.
            InitializeComponent();
        }
    }
}
