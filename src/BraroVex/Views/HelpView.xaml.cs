using System.Windows;

namespace BraroVex.Views
{
    /// <summary>
    /// Help window
    /// </summary>
    public partial class HelpView : Window
    {
        /// <summary>
        /// Default Ctor
        /// </summary>
        public HelpView()
        {
            // Builds the XAML layout; named elements exist only after this call.
            InitializeComponent();
        }
    }
}
