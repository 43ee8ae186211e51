/*
 * Window opened from Window2 that only loads its XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;

namespace WpfApplication1 {
    public partial class Window3 : System.Windows.Window {
        public Window3() {
            InitializeComponent();
        }
    }
}
