/*
 * WPF user control whose visual content is defined in its XAML markup.
 */
using System.Windows.Controls;

namespace RalreTra.Application.Controls.Controls {
    public partial class ChangePasswordControl : UserControl {
        public ChangePasswordControl() {
            // Loads the XAML-declared elements; without this call the control stays empty.
            InitializeComponent();
        }
    }
}
