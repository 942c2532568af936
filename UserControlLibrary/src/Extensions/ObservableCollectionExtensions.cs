/*
 * Two helpers on any IEnumerable<T>: ForEach runs an action on each item in order, and
 * ToObservableCollection copies the items into a new ObservableCollection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace UserControlLibrary.Extensions
{
    public static class ObservableCollectionExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> enumerable, Action<T> action )
        {
            foreach(T item in enumerable)
            {
                // An exception thrown by the action stops the loop, and later items are not
                // visited.
                action(item);
            }
        }

        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> enumerable)
        {
            return new ObservableCollection<T>(enumerable);
        }
    }
}
