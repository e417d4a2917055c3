namespace System;

public static class SystemExtension
{
    /// <summary>
    /// FNV-1a over the text's UTF-16 units: unlike string.GetHashCode, the same in every process.
    /// </summary>
    public static int GetStringStableHashCode(string text)
    {
        unchecked
        {
            var hash = (int)2166136261;
            foreach (var c in text)
                hash = (hash ^ c) * 16777619;
            return hash;
        }
    }

    public static string GetTmpFileWithExtension(string extension) =>
        IO.Path.Combine(IO.Path.GetTempPath(), $"{Guid.NewGuid()}.{extension}");

    /// <summary>
    /// A null sequence counts as empty.
    /// </summary>
    public static bool IsNotEmptyItems<T>(this IEnumerable<T> items) => items?.Any() is true;

    public static bool IsEmptyItems<T>(this IEnumerable<T> items) => !items.IsNotEmptyItems();
}
