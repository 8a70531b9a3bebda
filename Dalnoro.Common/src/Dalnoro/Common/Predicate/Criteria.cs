namespace Dalnoro.Common.Predicate
{
    using global::System;
    using global::System.Linq.Expressions;
    using global::System.Runtime.Serialization;

    /// <summary>
    /// A filter over T built from member selectors, operators and values (or plain lambdas on the
    /// server). And/Or change this criteria and return it, so calls chain. A new criteria passes
    /// every row.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Criteria<T>
    {
        public Criteria()
        {
            // An empty tree (no constant, lambda, path or nodes) is what makes a new criteria pass
            // every row.
            Tree = new ConditionTree();
        }

        [DataMember]
        public ConditionTree Tree { get; set; }

        public static Criteria<T> True()
        {
            return new Criteria<T>();
        }

        public static Criteria<T> All()
        {
            return True();
        }

        public static Criteria<T> False()
        {
            // Joining onto False never replaces the constant node; it is kept and wrapped. For
            // example, False().And(x) becomes AND[false, x].
            return new Criteria<T> { Tree = new ConditionTree { Constant = false } };
        }

        public static Criteria<T> Create()
        {
            return True();
        }

        public static Criteria<T> Create<TValue>(Expression<Func<T, TValue>> selector, OperatorEnum op, object value)
        {
            return True().And(selector, op, value);
        }

        public static Criteria<T> Equal<TValue>(Expression<Func<T, TValue>> selector, object value)
        {
            return Create(selector, OperatorEnum.Equal, value);
        }

        public Criteria<T> And<TValue>(Expression<Func<T, TValue>> selector, OperatorEnum op, object value)
        {
            return Join(false, ConditionTree.Leaf(ConditionTree.GetPropertyPath(selector), op, value));
        }

        public Criteria<T> Or<TValue>(Expression<Func<T, TValue>> selector, OperatorEnum op, object value)
        {
            return Join(true, ConditionTree.Leaf(ConditionTree.GetPropertyPath(selector), op, value));
        }

        public Criteria<T> And(Expression<Func<T, bool>> expression)
        {
            return Join(false, new ConditionTree { Lambda = expression });
        }

        public Criteria<T> Or(Expression<Func<T, bool>> expression)
        {
            return Join(true, new ConditionTree { Lambda = expression });
        }

        /// <summary>
        /// other.Tree is joined by reference, not copied, so a later Nodes.Add on this criteria can
        /// also change what other holds.
        /// </summary>
        public Criteria<T> And(Criteria<T> other)
        {
            return Join(false, other.Tree);
        }

        public Criteria<T> Or(Criteria<T> other)
        {
            return Join(true, other.Tree);
        }

        /// <summary>The same conditions over TOther, matched by property name.</summary>
        public Criteria<TOther> Cast<TOther>()
        {
            // Both criteria share the same tree object, so a later And/Or on either may change the
            // other.
            return new Criteria<TOther> { Tree = Tree };
        }

        public Expression<Func<T, bool>> ToExpression()
        {
            var parameter = Expression.Parameter(typeof(T), "row");
            return Expression.Lambda<Func<T, bool>>(Tree.ToExpression(parameter), parameter);
        }

        public static implicit operator Expression<Func<T, bool>>(Criteria<T> criteria)
        {
            // A null criteria gives a null expression rather than throwing.
            return criteria?.ToExpression();
        }

        private Criteria<T> Join(bool isOr, ConditionTree node)
        {
            // An empty tree passes every row: AND with it is the node alone.
            var isEmpty = Tree.Constant == null && Tree.Lambda == null && Tree.PropertyPath == null && Tree.Nodes.Count == 0;
            // Joins of the same kind flatten: True().And(a).And(b).And(c) gives a, then AND[a, b],
            // then AND[a, b, c]. OR onto an empty tree wraps it as OR[empty, node], which still
            // passes every row.
            if (isEmpty && !isOr)
                Tree = node;
            else if (Tree.PropertyPath == null && Tree.Constant == null && Tree.Lambda == null && Tree.IsOr == isOr && !isEmpty)
                Tree.Nodes.Add(node);
            else
                Tree = new ConditionTree { IsOr = isOr, Nodes = { Tree, node } };
            return this;
        }
    }
}
