/*
 * Array-backed binary heap that keeps the element with the greatest CompareTo result at index 0.
 * Push doubles the storage when it is full and sifts the new element up. Pop takes the top, moves
 * the last element to the root and sifts it down.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public partial class PriorityQueue<T> where T : IComparable
{
    private T[] heap;

    public int Count { get; private set; }

    public PriorityQueue() : this(16)
    {
    }

    public PriorityQueue(int capacity)
    {
        this.heap = new T[capacity];
    }

    public void Push(T v)
    {
        if (Count >= heap.Length)
            Array.Resize(ref heap, Math.Max(1, Count * 2));
        heap[Count] = v;
        SiftUp(Count++);
    }

    public T Pop()
    {
        // Top throws on an empty queue before Count is decremented.
        var v = Top();
        heap[0] = heap[--Count];
        if (Count > 0) SiftDown(0);
        return v;
    }

    public T Top()
    {
        if (Count > 0)
            return heap[0];
        throw new InvalidOperationException("优先队列为空");
    }

    void SiftUp(int n)
    {
        var v = heap[n];
        for (var n2 = n / 2; n > 0 && v.CompareTo(heap[n2]) > 0; n = n2, n2 /= 2)
            heap[n] = heap[n2];
        heap[n] = v;
    }
}
