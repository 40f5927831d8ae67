using System.Windows;

namespace BraroVex.Views
{
    /// <summary>
    /// Window1
    /// </summary>
    public partial class Window1 : Window
    {
        /// <summary>
        /// Default Ctor
        /// </summary>
        public Window1()
        {
            // Must run first; it creates the content declared in XAML.
            InitializeComponent();
        }
    }
}
