/*
 * Searches depth-first below a visual node, never testing the node itself, and returns the first
 * descendant of type T whose Name matches, or the first T of any name when name is null or empty;
 * returns null if nothing matches.
 */
using System.Windows;
using System.Windows.Media;
namespace UserControlLibrary.Extensions
{
    public static class DependencyObjectExtensions
    {
        public static T GetChildObject<T>(this DependencyObject obj, string name)
            where T : FrameworkElement

        {

            DependencyObject child = null;
            T grandChild = null;

            for (int i = 0; i <= VisualTreeHelper.GetChildrenCount(obj) - 1; i++)
            {

                child = VisualTreeHelper.GetChild(obj, i);

                // A T with another name is not returned, but its own children are still searched
                // in the else branch.
                if (child is T && (((T)child).Name == name | string.IsNullOrEmpty(name)))

                {

                    return (T)child;

                }

                else

                {

                    grandChild = GetChildObject<T>(child, name);

                    if (grandChild != null) return grandChild;

                }

            }

            return null;

        }
    }
}
