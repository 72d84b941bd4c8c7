using System;

public partial class PriorityQueue<T> where T : IComparable
{
    /// <summary>
    /// Moves heap[n] down below any larger child. SiftUp takes n / 2 as the parent, so the children
    /// of n are 2n and 2n + 1; the root's only child is 1, and at n = 0 the first candidate is the
    /// root itself, which never wins.
    /// </summary>
    void SiftDown(int n)
    {
        var v = heap[n];
        for (var n2 = n * 2; n2 < Count; n = n2, n2 *= 2)
        {
            if (n2 + 1 < Count && heap[n2 + 1].CompareTo(heap[n2]) > 0) n2++;
            if (v.CompareTo(heap[n2]) >= 0) break;
            heap[n] = heap[n2];
        }
        heap[n] = v;
    }
}
