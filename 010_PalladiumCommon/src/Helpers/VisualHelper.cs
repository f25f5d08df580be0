/*
 * Walks the WPF visual tree, down to collect descendants of a type or up to find the nearest
 * ancestor of a type.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Palladium.Common.Helpers
{
    static class VisualHelper
    {
        public static List<T> FindVisualChildren<T>(DependencyObject obj)
            where T : DependencyObject
        {
            List<T> returnValue = new List<T>();

            // Depth-first: each match comes before its own descendants, obj itself is never
            // included, and subclasses of T match.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child != null)
                {
                    if (child is T)
                    {
                        returnValue.Add((T)child);
                    }

                    returnValue.AddRange(FindVisualChildren<T>(child));
                }
            }
            return returnValue;

        }

        public static T FindUpVisualTree<T>(DependencyObject initial) where T : DependencyObject
        {
            DependencyObject current = initial;
            
           
            // The start element is checked first and only an exact type counts, so subclasses of T
            // are passed over; null comes back past the root.
            while (current != null && current.GetType() != typeof(T))
            {
                current = VisualTreeHelper.GetParent(current);
            }
            return current as T;
        }
    }
}
