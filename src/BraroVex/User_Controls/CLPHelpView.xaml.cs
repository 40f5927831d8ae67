using System.Windows.Controls;

namespace BraroVex.User_Controls
{
    /// <summary>
    /// CLP help page
    /// </summary>
    public partial class CLPHelpView : UserControl
    {
        /// <summary>
        /// Default Ctor
        /// </summary>
        public CLPHelpView()
        {
            // Loads this help page's XAML content before the control is shown.
            InitializeComponent();
        }
    }
}
