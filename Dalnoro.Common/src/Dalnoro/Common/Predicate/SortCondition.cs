namespace Dalnoro.Common.Predicate
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Linq.Expressions;
    using global::System.Runtime.Serialization;

    /// <summary>The sort of a search, as SortItems (property path and direction) in order.</summary>
    [Serializable]
    [DataContract]
    public class SortCondition<T>
    {
        /// <summary>
        /// Items apply in the order they were added: the first is the primary key, and later ones
        /// break ties.
        /// </summary>
        public SortCondition()
        {
            Items = new List<SortItem>();
        }

        [DataMember]
        public List<SortItem> Items { get; set; }

        public static SortCondition<T> None()
        {
            return new SortCondition<T>();
        }

        public static SortCondition<T> OrderBy<TKey>(Expression<Func<T, TKey>> selector)
        {
            return new SortCondition<T>().ThenBy(selector);
        }

        public static SortCondition<T> OrderByDescending<TKey>(Expression<Func<T, TKey>> selector)
        {
            return new SortCondition<T>().ThenByDescending(selector);
        }

        /// <summary>
        /// Adds to this instance and returns it, so chained calls share one list.
        /// </summary>
        public SortCondition<T> ThenBy<TKey>(Expression<Func<T, TKey>> selector)
        {
            Items.Add(new SortItem { PropertySelector = ConditionTree.GetPropertyPath(selector), SortDirection = SortDirection.Ascending });
            return this;
        }

        public SortCondition<T> ThenByDescending<TKey>(Expression<Func<T, TKey>> selector)
        {
            Items.Add(new SortItem { PropertySelector = ConditionTree.GetPropertyPath(selector), SortDirection = SortDirection.Descending });
            return this;
        }

        public SortCondition<TOther> Cast<TOther>()
        {
            // Both conditions share the Items list, so adding to either later changes both.
            return new SortCondition<TOther> { Items = Items };
        }
    }
}
