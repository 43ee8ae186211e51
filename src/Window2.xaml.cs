/*
 * Opened by Window1. Each button click shows another new Window3 modelessly, so several can be
 * open at once.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace WpfApplication1 {
    public partial class Window2 : Window {
        public Window2() {
            InitializeComponent();
        }
        
        void OpenWindow_Click(System.Object sender, System.Windows.RoutedEventArgs e) {
            new Window3().Show();
        }
    }
}
