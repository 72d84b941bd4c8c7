/*
 * Orders strings naturally, comparing runs of digits as numbers and other text as strings, so
 * "item2" sorts before "item10". Each string has its spaces removed and is split once into
 * alternating text and digit parts. The parts are cached in a dictionary and reused by later
 * comparisons. Descending order negates every result, and Dispose clears the cache.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;



public class NaturalSortComparer<T> : IComparer<string>,IDisposable
{
    private readonly bool isAscending;
    private Dictionary<string, string[]> table = new Dictionary<string, string[]>();

    public NaturalSortComparer(bool inAscendingOrder = true)
    {
        isAscending = inAscendingOrder;
    }

    #region IComparer<string> Members

    int IComparer<string>.Compare(string x, string y)
    {
        if (x == y)
            return 0;

        string[] x1, y1;
        if (!table.TryGetValue(x, out x1))
        {
            // The capturing group keeps the digit runs in the split. "item2" gives ["item", "2",
            // ""] and "item10" gives ["item", "10", ""], so part 1 compares 2 with 10.
            x1 = Regex.Split(x.Replace(" ", ""), "([0-9]+)");
            table.Add(x, x1);
        }
        if (!table.TryGetValue(y, out y1))
        {
            y1 = Regex.Split(y.Replace(" ", ""), "([0-9]+)");
            table.Add(y, y1);
        }

        // Identical parts are skipped; the first pair that differs decides the order.
        for (int i = 0; i < x1.Length && i < y1.Length; i++)
        {
            if (x1[i] != y1[i])
            {
                int result = PartCompare(x1[i], y1[i]);
                if (result != 0)
                    return isAscending ? result : -result;
            }
        }
        int res = 0;
        // When all shared parts match, the string with fewer parts sorts first. Strings that differ
        // only in spaces compare equal.
        if (y1.Length > x1.Length)
            res = -1;
        else if (x1.Length > y1.Length)
            res = 1;
        else
            res = 0;

        return (isAscending ? res : -res);
    }

    public int Compare(string x, string y)
    {
        return ((IComparer<string>)this).Compare(x, y);
    }

    #endregion

    private static int PartCompare(string left, string right)
    {
        int x, y;
        // Parts are compared as numbers only when both parse as int. A digit run too long for int
        // falls back to string comparison.
        if (!int.TryParse(left, out x))
            return left.CompareTo(right);

        if (!int.TryParse(right, out y))
            return left.CompareTo(right);

        return x.CompareTo(y);
    }
    public void Dispose()
    {
        table.Clear();
        table = null;
    }
}
