/*
 * Keeps items of each type in a static in-memory list shared by every Repository instance of that
 * type, offering add, replace, delete and ordered queries driven by caller-supplied delegates.
 */
namespace LightSO.ILibrary
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Entity.Enums;

    public class InterfaceAttribute : Attribute { }

    public interface IRepository<T>
    {
        void Save(T info, SaveMode mode, Func<T, bool> where);
        void Remove(Func<T, bool> where);
        IEnumerable<T> All<TKey>(bool asc, Func<T, TKey> order);
        IEnumerable<T> Find<TKey>(Func<T, bool> where, Func<T, TKey> order);
    }

    public class Repository<T> : IRepository<T>
    {
        /// <summary>
        /// Static per closed generic type, so Repository&lt;User&gt; instances share one list while
        /// other types get their own.
        /// </summary>
        private static readonly List<T> items = new List<T>();
        /// <summary>
        /// Starts at 0, so the first added item gets Id 1.
        /// </summary>
        private static int lastId;

        public void Save(T info, SaveMode mode, Func<T, bool> where)
        {
            // Removes every item matching where and then adds info unchanged, so a predicate
            // matching nothing turns the update into a plain add.
            if (mode == SaveMode.Modified)
                Remove(where);
            else
                typeof(T).GetProperty("Id").SetValue(info, ++lastId);
            items.Add(info);
        }

        public void Remove(Func<T, bool> where) => items.RemoveAll(where.Invoke);

        /// <summary>
        /// The query is deferred, so list changes made before enumeration still show up.
        /// </summary>
        public IEnumerable<T> All<TKey>(bool asc, Func<T, TKey> order) => asc ? items.OrderBy(order) : items.OrderByDescending(order);

        /// <summary>
        /// Always ascending; pass a negated key, such as Desc, to reverse the order.
        /// </summary>
        public IEnumerable<T> Find<TKey>(Func<T, bool> where, Func<T, TKey> order) => items.Where(where).OrderBy(order);
    }
}
