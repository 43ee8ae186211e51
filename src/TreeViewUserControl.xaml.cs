/*
 * Cancels a tree view drag when the right mouse button is pressed anywhere in the hosting window.
 * Drag start and end handlers toggle a flag. A window-level handler, registered once the
 * application is idle, cancels the drag only while that flag is set.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;
using System.Windows.Media.Animation;
using Telerik.Windows.Controls.DragDrop;

namespace WpfApplication1 {
    public partial class TreeViewUserControl : UserControl {
        private bool dragStarted;

        public TreeViewUserControl() {
            this.InitializeComponent();
            // Deferred until idle, after the control has been placed in its window, so the parent
            // lookup can find it.
            this.Dispatcher.BeginInvoke((Action)(() => {
                Window parentWindow = this.ParentOfType<Window>();
                if (parentWindow != null) {
                    // Passing true also delivers clicks that child controls already handled.
                    parentWindow.AddHandler(Window.MouseRightButtonDownEvent, new MouseButtonEventHandler(TreeViewUserControl_MouseRightButtonDown), true); 
                } else {
                    MessageBox.Show("Error! Missing parent window!");
                }
            }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
        }

        void TreeViewUserControl_MouseRightButtonDown(object sender, MouseButtonEventArgs e) {
            if (this.dragStarted)
            {
                RadDragAndDropManager.CancelDrag();
            }
        }

        void treeView1_DragStarted(object sender, RadTreeViewDragEventArgs e) {
            dragStarted = true;
        }

        void treeView1_DragEnded(object sender, RadTreeViewDragEndedEventArgs e) {
            dragStarted = false;
        }
    }
}
