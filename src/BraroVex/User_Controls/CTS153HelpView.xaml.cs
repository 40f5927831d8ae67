using System.Windows.Controls;

namespace BraroVex.User_Controls
{
    /// <summary>
    /// CTS153 help page
    /// </summary>
    public partial class CTS153HelpView : UserControl
    {
        /// <summary>
        /// Default Ctor
        /// </summary>
        public CTS153HelpView()
        {
            // Loads this help page's XAML content before the control is shown.
            InitializeComponent();
        }
    }
}
