// Stand-in for the Telerik UI for WPF members that src/ uses, written from those callers,
// since the licensed assemblies can't be had here; where they can be had, they take its place.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using Telerik.Windows.Controls.DragDrop;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]

namespace Telerik.Windows.Controls {
    /// <summary>
    /// The drag event args carry no data in this stub, unlike Telerik's, which expose the dragged
    /// items and the drop target.
    /// </summary>
    public class RadTreeViewDragEventArgs : EventArgs {}

    public class RadTreeViewDragEndedEventArgs : EventArgs {}

    public class RadTreeViewItem : TreeViewItem {}

    public class RadTreeView : TreeView {
        private Point start;
        private TreeViewItem pressed, dragged;

        public bool IsDragDropEnabled { get; set; }

        public event EventHandler<RadTreeViewDragEventArgs> DragStarted;

        public event EventHandler<RadTreeViewDragEndedEventArgs> DragEnded;

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e) {
            base.OnPreviewMouseLeftButtonDown(e);
            this.pressed = ItemAt(e.OriginalSource);
            this.start = e.GetPosition(this);
        }

        protected override void OnPreviewMouseMove(MouseEventArgs e) {
            base.OnPreviewMouseMove(e);
            Vector moved = e.GetPosition(this) - this.start;
            if (this.IsDragDropEnabled && this.pressed != null && this.dragged == null && e.LeftButton == MouseButtonState.Pressed
                && (Math.Abs(moved.X) >= SystemParameters.MinimumHorizontalDragDistance || Math.Abs(moved.Y) >= SystemParameters.MinimumVerticalDragDistance)) {
                this.dragged = this.pressed;
                this.CaptureMouse();
                RadDragAndDropManager.DragSource = this;
                this.DragStarted?.Invoke(this, new RadTreeViewDragEventArgs());
            }
        }

        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e) {
            base.OnPreviewMouseLeftButtonUp(e);
            TreeViewItem target = ItemAt(this.InputHitTest(e.GetPosition(this)));
            this.pressed = null;
            // A drop here always appends the dragged item as the last child of the target, unlike
            // Telerik's RadTreeView, which can also place it before or after the target.
            if (this.dragged != null && target != null && !this.dragged.IsAncestorOf(target)) {
                ItemsControl.ItemsControlFromItemContainer(this.dragged).Items.Remove(this.dragged);
                target.Items.Add(this.dragged);
            }
            this.EndDrag();
        }

        internal void EndDrag() {
            if (this.dragged == null) {
                return;
            }
            this.dragged = null;
            RadDragAndDropManager.DragSource = null;
            this.ReleaseMouseCapture();
            this.DragEnded?.Invoke(this, new RadTreeViewDragEndedEventArgs());
        }

        private static TreeViewItem ItemAt(object source) {
            return source as TreeViewItem ?? (source as DependencyObject)?.ParentOfType<TreeViewItem>();
        }
    }

    public static class ParentOfTypeExtensions {
        public static T ParentOfType<T>(this DependencyObject element) where T : DependencyObject {
            DependencyObject parent = element;
            do {
                parent = (parent is Visual || parent is Visual3D ? VisualTreeHelper.GetParent(parent) : null) ?? LogicalTreeHelper.GetParent(parent);
            } while (parent != null && !(parent is T));
            return (T)parent;
        }
    }
}

namespace Telerik.Windows.Controls.DragDrop {
    public static class RadDragAndDropManager {
        internal static RadTreeView DragSource;

        public static void CancelDrag() {
            DragSource?.EndDrag();
        }
    }
}
