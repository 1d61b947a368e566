using System;
using System.Runtime.CompilerServices;
using Microsoft.Windows.Controls;
using System.Windows;

namespace PrireZa.FirefoxLikeSearch.Infrastructure
{
    /// <summary>Provides extenders for WPF Toolkit DataGrid</summary>
    class DataGridExtenders : DependencyObject
    {
        /// <summary>
        /// Attached flag; setting it true on a DataGrid scrolls the selected row into view whenever
        /// the current item changes.
        /// </summary>
        public static readonly DependencyProperty IsAutoScrollProperty =
            DependencyProperty.RegisterAttached("IsAutoScroll", typeof(bool), typeof(DataGridExtenders), new UIPropertyMetadata(false, OnIsAutoScrollChanged));

        /// <summary>The one auto-scroll handler of each grid, so that it can be detached again.</summary>
        private static readonly ConditionalWeakTable<DataGrid, EventHandler> _autoScrollHandlers = new ConditionalWeakTable<DataGrid, EventHandler>();

        public static bool GetIsAutoScroll(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsAutoScrollProperty);
        }

        public static void SetIsAutoScroll(DependencyObject obj, bool value)
        {
            obj.SetValue(IsAutoScrollProperty, value);
        }

        /// <summary>
        /// Any object other than a DataGrid is ignored.
        /// </summary>
        public static void OnIsAutoScrollChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var grid = o as DataGrid;
            if (null == grid)
                return;
            
            // The grid's handler is made once and kept, so the false branch detaches the one added earlier.
            EventHandler eventHandler = _autoScrollHandlers.GetValue(grid, key => delegate
            {
                if (null == grid.SelectedItem)
                    return;

                // Layout is updated first so the selection that follows the current item is
                // settled before scrolling.
                grid.UpdateLayout();
                grid.ScrollIntoView(grid.SelectedItem);
            });

            if ((bool)e.NewValue)
                grid.Items.CurrentChanged += eventHandler;
            else
                grid.Items.CurrentChanged -= eventHandler;
        }
    }
}
