namespace Dalnoro.Common.Predicate
{
    using global::System;
    using global::System.Linq;
    using global::System.Runtime.Serialization;

    /// <summary>
    /// What a caller sends to a search: the filter, the sort and the page. Cast carries it from a
    /// DTO type to the entity type of the same property names.
    /// </summary>
    [Serializable]
    [DataContract]
    public partial class ServicePredicateBuilder<T>
    {
        public ServicePredicateBuilder()
        {
            Criteria = Criteria<T>.True();
        }

        [DataMember]
        public Criteria<T> Criteria { get; set; }

        [DataMember]
        public SortCondition<T> SortCondition { get; set; }

        [DataMember]
        public PaginationData PaginationData { get; set; }

        /// <summary>
        /// Navigation properties the caller asks to be loaded with the rows (q => q.Card). Not a data
        /// member: expressions do not travel over the service.
        /// </summary>
        [field: NonSerialized]
        public System.Collections.Generic.List<System.Linq.Expressions.Expression<Func<T, object>>> IncludedNavigationPropertiesExpression { get; set; }

        /// <summary>
        /// The same navigation properties named as text (Radeh); set by 019's services.
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<string> IncludedNavigationProperties { get; set; }

        /// <summary>ANDs the criteria into this builder's criteria.</summary>
        public ServicePredicateBuilder<T> AddCriteria(Criteria<T> criteria)
        {
            Criteria = Criteria == null ? criteria : Criteria.And(criteria);
            return this;
        }

        /// <summary>ANDs a condition on one property (selector, operator, value) into the criteria.</summary>
        public ServicePredicateBuilder<T> And<TValue>(System.Linq.Expressions.Expression<Func<T, TValue>> selector, OperatorEnum op, object value)
        {
            return AddCriteria(Criteria<T>.Create(selector, op, value));
        }

        /// <summary>ANDs a condition written as an expression into the criteria.</summary>
        public ServicePredicateBuilder<T> And(System.Linq.Expressions.Expression<Func<T, bool>> expression)
        {
            return AddCriteria(Criteria<T>.Create().And(expression));
        }

        public Criteria<T> GetCriteria()
        {
            return Criteria;
        }

        public ServicePredicateBuilder<TOther> Cast<TOther>()
        {
            return new ServicePredicateBuilder<TOther>
            {
                Criteria = Criteria?.Cast<TOther>(),
                SortCondition = SortCondition?.Cast<TOther>(),
                PaginationData = PaginationData
            };
        }
    }

    [Serializable]
    [DataContract]
    public class PaginationData
    {
        [DataMember]
        public int PageNumber { get; set; }

        [DataMember]
        public int ItemsPerPage { get; set; }
    }
}
