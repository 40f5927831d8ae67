using System.Windows.Controls;

namespace BraroVex.User_Controls
{
    /// <summary>
    /// System requirements help page
    /// </summary>
    public partial class SysReqHelpView : UserControl
    {
        /// <summary>
        /// Default Ctor
        /// </summary>
        public SysReqHelpView()
        {
            // Loads this help page's XAML content before the control is shown.
            InitializeComponent();
        }
    }
}
