/*
 * Window whose button handler creates and shows a new Window2 on every click, without blocking
 * this one.
 */
namespace WpfApplication1 {
    public partial class Window1 : System.Windows.Window {
        public Window1() {
            InitializeComponent();
        }
        
        void OpenWindow_Click(System.Object sender, System.Windows.RoutedEventArgs e) {
            new Window2().Show();
        }
    }
}
