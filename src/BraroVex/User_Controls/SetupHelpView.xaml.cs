using System.Windows.Controls;

namespace BraroVex.User_Controls
{
    /// <summary>
    /// Setup help page
    /// </summary>
    public partial class SetupHelpView : UserControl
    {
        /// <summary>
        /// Default Ctor
        /// </summary>
        public SetupHelpView()
        {
            // Loads this help page's XAML content before the control is shown.
            InitializeComponent();
        }
    }
}
