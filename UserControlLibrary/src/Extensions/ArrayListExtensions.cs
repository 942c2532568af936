/*
 * Copies an ArrayList into a typed List<T> of the same size and order, casting each element to T;
 * an element that is not a T throws InvalidCastException.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UserControlLibrary.Extensions
{
    public static class ArrayListExtensions
    {
        public static List<T> ToList<T>(this ArrayList arrayList)
        {
            List<T> lst = new List<T>(arrayList.Count);
            foreach (T obj in arrayList)
            {
                lst.Add(obj);
            }
            return lst;
        }
    }
}
