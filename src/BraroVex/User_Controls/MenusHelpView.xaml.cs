using System.Windows.Controls;

namespace BraroVex.User_Controls
{
    /// <summary>
    /// Menus help page
    /// </summary>
    public partial class MenusHelpView : UserControl
    {
        /// <summary>
        /// Default Ctor
        /// </summary>
        public MenusHelpView()
        {
            // Loads this help page's XAML content before the control is shown.
            InitializeComponent();
        }
    }
}
