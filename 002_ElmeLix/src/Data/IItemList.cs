/*
 * Generic list contract: a backing List<T>, an index Idx, an indexer, a count, and add, remove,
 * clear and membership methods.
 */
using System.Collections.Generic;

namespace ElmeLix.Data
{
    public interface IItemList<T>
    {
        List<T> ItemList { get; set; }
        int Idx { get; set; }

        T Current { get; }
        T this[int index] { get; }
        int Count { get;}
        void Add(T item);
        void Remove(T item);
        void Clear();
        bool Contains(T item);

    }
}
