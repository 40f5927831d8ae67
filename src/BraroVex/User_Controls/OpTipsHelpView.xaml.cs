using System.Windows.Controls;

namespace BraroVex.User_Controls
{
    /// <summary>
    /// Operating tips help page
    /// </summary>
    public partial class OpTipsHelpView : UserControl
    {
        /// <summary>
        /// Default Ctor
        /// </summary>
        public OpTipsHelpView()
        {
            // Loads this help page's XAML content before the control is shown.
            InitializeComponent();
        }
    }
}
