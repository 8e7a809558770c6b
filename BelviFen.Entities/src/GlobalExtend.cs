/*
 * Static helpers that tolerate null input. List and dictionary conversions return empty
 * collections instead of failing. String and byte-array equality handle nulls, and a strict
 * integer parse accepts only canonical text. Two reflection helpers turn an object's public
 * properties into DataTable columns and then into a row. GetDataSchema and GetDataRow work as a
 * pair: the schema fixes the column names and types, and GetDataRow fills each column from the
 * property of the same name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

public static class GlobalExtend
{
    /// <summary>
    /// Returns a new list copy and never null. A null input, or any exception raised while copying,
    /// gives an empty list.
    /// </summary>
    public static List<T> ToListExt<T>( this IList<T> lst )
    {
        var list = new List<T>();
        try
        {
            if (lst == null)
            {
                return list;
            }
            list = lst.ToList<T>();
        }
        catch { }
        return list;
    }

    /// <summary>
    /// A null or empty dictionary gives a fresh empty list. Otherwise the keys come back in the
    /// dictionary's enumeration order.
    /// </summary>
    public static List<TKey> KeysToList<TKey, TValue>( this Dictionary<TKey,TValue> list )
    {
        if (list == null || list.Count < 1)
        {
            return new List<TKey>();
        }
        return new List<TKey>( list.Keys );
    }

    /// <summary>
    /// Follows the same rules as KeysToList but for values. Duplicate values are all kept.
    /// </summary>
    public static List<TValue> ValuesToList<TKey, TValue>(this Dictionary<TKey, TValue> list)
    {
        if (list == null || list.Count < 1)
        {
            return new List<TValue>();
        }
        return new List<TValue>(list.Values);
    }

    /// <summary>
    /// Empties the list in place. A null list is ignored.
    /// </summary>
    public static void ClearListEx<T>(this List<T> list)
    {
        if (list == null)
            return;
        list.Clear();
        list = null;
    }

    /// <summary>
    /// Counts through the ToListExt copy, so a null list, or one that fails while copying, counts
    /// as 0.
    /// </summary>
    public static long CountExt<T>(this IList<T> lst)
    {
        return ToListExt(lst).Count;
    }

    /// <summary>
    /// Null and empty count as the same value, so (null, "") is true and ("", "a") is false. Two
    /// non-empty strings compare ordinally and case-sensitively.
    /// </summary>
    public static bool StringEquals(string a, string b)
    {
        if (string.IsNullOrEmpty(a) && string.IsNullOrEmpty(b))
        {
            return true;
        }
        else if (string.IsNullOrEmpty(a) || string.IsNullOrEmpty(b))
        {
            return false;
        }
        else
        {
            return a.Equals(b);
        }
    }

    /// <summary>
    /// Two nulls are equal and one null is not. Otherwise the arrays must have the same length and
    /// the same bytes in order. An empty array does not equal null.
    /// </summary>
    public static bool ByteArrayEquals( byte[] a, byte[] b )
    {
        if (a == null && b == null)
        {
            return true;
        }
        else if (a == null || b == null)
        {
            return false;
        }
        else
        {
            return a.SequenceEqual<byte>(b);
        }
    }

    /// <summary>
    /// The first occurrence of a key wins and later duplicates are skipped, so (1,a),(1,b) yields
    /// {1:a}. If a selector throws, or keySelector returns null (which ContainsKey rejects), the
    /// result is an empty dictionary, not a partial one.
    /// </summary>
    public static Dictionary<TKey, TValue> ToDictionaryEx<TSource, TKey, TValue>( this IEnumerable<TSource> source, Func<TSource, TKey> keySelector, Func<TSource, TValue> elementSelector )
    {
        var dicts = new Dictionary<TKey, TValue>();
        try
        {
            if (source == null || source.Count() < 1)
            {
                return dicts;
            }
            foreach (var item in source)
            {
                var key = keySelector(item);
                if (dicts.ContainsKey(key))
                {
                    continue;
                }
                dicts.Add(key, elementSelector(item));
            }
            return dicts;
        }
        catch
        {
            return new Dictionary<TKey, TValue>();
        }
    }

    /// <summary>
    /// 判断字符串是否是数字
    /// </summary>
    public static bool TryParse(this string src, out int value)
    {
        value = 0;
        if (string.IsNullOrWhiteSpace(src))
        {
            return false;
        }
        // Accepts only text that round-trips exactly. "42" and "-7" pass, but "042", "+42" and "
        // 42" fail because value.ToString() differs from src. On that failure, value still holds
        // the parsed number.
        return int.TryParse(src, out value) && value.ToString() == src;
    }

    #region Linq To DataTable

    /// <summary> 
    /// 按类型获取表格列
    /// </summary> 
    /// <returns>表格</returns> 
    public static System.Data.DataTable GetDataSchema(System.Type type)
    {
        if (type == null)
        {
            return new System.Data.DataTable();
        }
        System.Data.DataTable dt = new System.Data.DataTable();
        // Reads the public properties. A column DataTable refuses, such as a Nullable<int>
        // property or a repeated name, is skipped silently by the catch.
        type.GetProperties().ToList().ForEach(item =>
        {
            try
            {
                dt.Columns.Add(item.Name, item.PropertyType);
            }
            catch { }
        });
        return dt;
    }


    /// <summary>
    /// 根据实例生成表格行
    /// </summary>
    /// <param name="table">表格</param>
    /// <param name="object">实例</param>
    public static DataRow GetDataRow(this System.Data.DataTable table, object @object, System.Type type)
    {
        // NewRow gives a row with the table's schema, but the row is not added to table.Rows; the
        // caller has to add it.
        DataRow dr = table.NewRow();
        foreach (System.Data.DataColumn c in table.Columns)
        {
            try
            {
                // Each column is read from the property of the same name on type. A missing
                // property, a throwing getter or a type mismatch leaves that column at its default
                // value.
                dr[c.ColumnName] = type.GetProperty(c.ColumnName).GetValue(@object, null);
            }
            catch { }
        }
        return dr;
    }
    #endregion

}
