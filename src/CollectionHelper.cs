/*
 * Filters by value and position: WhereList copies the list to an array and runs the same loop, so
 * results keep source order in a new list.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 集合的小工具：按条件(元素和下标)筛选，删除元素。
/// </summary>
public static class CollectionHelper
{
    public static void Remove<T>(List<T> list, T item)
    {
        // Removes only the first equal item.
        list.Remove(item);
    }

    public static List<T> WhereArray<T>(this T[] array, Func<T, int, bool> predicate)
    {
        List<T> result = new List<T>();
        for (int i = 0; i < array.Length; i++)
            if (predicate(array[i], i))
                result.Add(array[i]);
        return result;
    }

    public static List<T> WhereList<T>(List<T> list, Func<T, int, bool> predicate)
    {
        return WhereArray(list.ToArray(), predicate);
    }
}
