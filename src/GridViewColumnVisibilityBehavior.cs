using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace BelneLia.CIMIO.Management
{
    /// <summary>
    /// This is a behavior class to toggle visibilty of a column/header/body of a grid view column.
    /// </summary>
    public class GridViewColumnVisibilityBehavior
    {
        /// <summary>
        /// Visibility of a grid column(Header + body).
        /// Setting the dependency property on a grid view column will toggle its' visibility. false = collasped, true = visible
        /// </summary>
        public static readonly DependencyProperty IsVisibilityProperty =
            DependencyProperty.RegisterAttached("IsVisible", typeof(bool), typeof(GridViewColumnVisibilityBehavior), new UIPropertyMetadata(true, OnIsVisibleChanged));

        /// <summary>
        /// Gets the visibility property for the input control
        /// </summary>
        /// <param name="obj">control to retrieve the visibility state for</param>
        /// <returns>current visibility state</returns>
        public static bool GetIsVisible(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsVisibilityProperty);
        }

        /// <summary>
        /// Sets the visibility property of the input control.
        /// </summary>
        /// <param name="obj">control to assign a visibility property too</param>
        /// <param name="value">visibility property value</param>
        public static void SetIsVisible(DependencyObject obj, bool value)
        {
            obj.SetValue(IsVisibilityProperty, value);
        }

        /// <summary>
        /// Helper dictionary to store the width of hide columns.
        /// Such that we can restore it when showing it again.
        /// </summary>
        private static Dictionary<GridViewColumn, double> m_restoreColumnWitdh = new Dictionary<GridViewColumn, double>();

        /// <summary>
        /// Occurs when the visibility property is changed
        /// </summary>
        /// <param name="obj">control to assign a visibility property</param>
        /// <param name="arg">new visibility property value</param>
        private static void OnIsVisibleChanged(DependencyObject obj, DependencyPropertyChangedEventArgs arg)
        {
            GridViewColumn column = obj as GridViewColumn;
            if (column == null)
            {
                return;
            }

            // Hiding sets the width to 0, which collapses the header and cells together since
            // GridView has no visibility of its own.
            if (!GetIsVisible(column))
            {
                // Previous Visiable, current hide, store it in dictionary for later use.
                m_restoreColumnWitdh[column] = column.Width;
                column.Width = 0;
            }
            else
            {
                // Previous hide, current visible, restore from dictionary. 
                // if Column.Width = 0, it's on hide. Will check with GetIsVisible before get column.Width. 
                if (column.Width == 0)
                {
                    // Throws KeyNotFoundException if the column has width 0 but was never hidden
                    // through this property.
                    column.Width = m_restoreColumnWitdh[column];
                }
            }
        }
    }
}
