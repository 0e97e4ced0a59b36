using System;
using System.Collections.Generic;
using System.Globalization;

// Conversions of sheet cells and small collection helpers, called both as extension methods
// and as ExtensionHelper.X(...). A cell that does not parse gives the caller's default.
public static class ExtensionHelper
{
    public static int ToInt32(this string value, int defaultValue = 0)
    {
        int result;
        return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
    }

    public static long ToInt64(this string value, long defaultValue)
    {
        long result;
        return long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
    }

    public static float ToFloat(this string value, float defaultValue)
    {
        float result;
        return float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
    }

    // "true"/"false" in any case, or a number (non-zero is true).
    public static bool ToBool(this string value, bool defaultValue = false)
    {
        bool result;
        if (bool.TryParse(value, out result))
            return result;
        int number;
        return int.TryParse(value, out number) ? number != 0 : defaultValue;
    }

    // "1,2,3" -> [1, 2, 3]; a piece that is not a number is left out.
    public static List<int> ToInt32List(string value)
    {
        List<int> list = new List<int>();
        foreach (string piece in ToStringList(value))
        {
            int number;
            if (int.TryParse(piece, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                list.Add(number);
        }
        return list;
    }

    // "a, b,c" -> ["a", "b", "c"]; empty pieces are left out.
    public static List<string> ToStringList(string value)
    {
        List<string> list = new List<string>();
        if (string.IsNullOrEmpty(value))
            return list;
        foreach (string piece in value.Split(','))
        {
            string trimmed = piece.Trim();
            if (trimmed.Length > 0)
                list.Add(trimmed);
        }
        return list;
    }

    // Adds the value under the key. Where the key is already there, merge (if given) combines
    // the old and the new value; without it the new value replaces the old one.
    public static void AddVal<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key, TValue value, Func<TValue, TValue, TValue> merge = null)
    {
        TValue old;
        if (merge != null && dictionary.TryGetValue(key, out old))
            dictionary[key] = merge(old, value);
        else
            dictionary[key] = value;
    }

    public static int Add2Values(int a, int b)
    {
        return a + b;
    }

    // Appends the value to the list kept under the key, making the list on first use.
    public static void AddList<TKey, TValue>(this Dictionary<TKey, List<TValue>> dictionary, TKey key, TValue value)
    {
        List<TValue> list;
        if (!dictionary.TryGetValue(key, out list))
        {
            list = new List<TValue>();
            dictionary.Add(key, list);
        }
        list.Add(value);
    }

    // The next value, or the default when the queue is empty.
    public static T DequeueVal<T>(this Queue<T> queue)
    {
        return queue.Count > 0 ? queue.Dequeue() : default(T);
    }

    public static void EnqueueVal<T>(this Queue<T> queue, T value)
    {
        queue.Enqueue(value);
    }

    public static void AddListVal<T>(this List<T> list, T value)
    {
        list.Add(value);
    }

    public static bool Empty<TKey, TValue>(this Dictionary<TKey, TValue> dictionary)
    {
        return dictionary == null || dictionary.Count == 0;
    }

    public static bool Empty<T>(this List<T> list)
    {
        return list == null || list.Count == 0;
    }

    // The element at the index, or the default where the index is outside the list.
    // The keys in the dictionary's order.
    public static List<TKey> ToKeyList<TKey, TValue>(this Dictionary<TKey, TValue> dictionary)
    {
        return new List<TKey>(dictionary.Keys);
    }

    public static T FirstElement<T>(this List<T> list)
    {
        return list == null || list.Count == 0 ? default(T) : list[0];
    }

    public static T GetValue<T>(this List<T> list, int index)
    {
        return list != null && index >= 0 && index < list.Count ? list[index] : default(T);
    }

    public static bool IsValidString(this string value)
    {
        return !string.IsNullOrEmpty(value);
    }

    // Chat and name input without the spaces around it.
    public static string TrimChatText(this string value)
    {
        return value == null ? string.Empty : value.Trim();
    }

    // Fills the text's {0}, {1}, ... with the values.
    public static string SetParams(this string format, params object[] values)
    {
        return format == null ? string.Empty : string.Format(format, values);
    }

    // 1234567 -> "1,234,567"
    public static string ToStringWithComma(this int value)
    {
        return value.ToString("N0", CultureInfo.InvariantCulture);
    }

    public static string Format(this int value)
    {
        return value.ToStringWithComma();
    }

    // 125 seconds -> "02:05"
    public static string ToMinuteDurationFormat(this TimeSpan value)
    {
        return string.Format("{0:D2}:{1:D2}", (int)value.TotalMinutes, value.Seconds);
    }

    public static string ToStringWithComma(this long value)
    {
        return value.ToString("N0", CultureInfo.InvariantCulture);
    }

    public static TValue GetVal<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key)
    {
        TValue value;
        dictionary.TryGetValue(key, out value);
        return value;
    }

    public static HashSet<T> ToHashSet<T>(this List<T> list)
    {
        return new HashSet<T>(list);
    }

    public static void AddHashSet<T>(this HashSet<T> set, T value)
    {
        set.Add(value);
    }
}
