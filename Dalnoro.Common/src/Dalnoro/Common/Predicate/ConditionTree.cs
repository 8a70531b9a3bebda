namespace Dalnoro.Common.Predicate
{
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Linq.Expressions;
    using global::System.Reflection;
    using global::System.Runtime.Serialization;

    /// <summary>
    /// A filter kept as data: a constant, a leaf (property path, operator, value) or a list of
    /// nodes joined by AND or OR. Property paths are names, so the tree can be sent over the wire
    /// and rebuilt as an expression over any type that has the same property names.
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(List<int>))]
    [KnownType(typeof(List<short>))]
    [KnownType(typeof(List<long>))]
    [KnownType(typeof(List<string>))]
    [KnownType(typeof(List<Guid>))]
    public class ConditionTree
    {
        public ConditionTree()
        {
            Nodes = new List<ConditionTree>();
        }

        /// <summary>Set on a node that always gives this value.</summary>
        [DataMember]
        public bool? Constant { get; set; }

        [DataMember]
        public string PropertyPath { get; set; }

        [DataMember]
        public OperatorEnum Operator { get; set; }

        [DataMember]
        public object Value { get; set; }

        /// <summary>Nodes are joined by OR when set, by AND otherwise.</summary>
        [DataMember]
        public bool IsOr { get; set; }

        [DataMember]
        public List<ConditionTree> Nodes { get; set; }

        /// <summary>A lambda added as it stands (server side); it is not sent over the wire.</summary>
        [NonSerialized]
        private LambdaExpression lambda;

        [IgnoreDataMember]
        public LambdaExpression Lambda
        {
            get { return lambda; }
            set { lambda = value; }
        }

        public static ConditionTree Leaf(string propertyPath, OperatorEnum op, object value)
        {
            // An enumeration member travels as its number: the service side knows no enumeration
            // type as a value, and ValueAs turns the number back into the property's type.
            if (value is Enum member)
                value = Convert.ChangeType(member, Enum.GetUnderlyingType(member.GetType()));
            return new ConditionTree { PropertyPath = propertyPath, Operator = op, Value = value };
        }

        /// <summary>The dotted path of a member selector such as x => x.Section.BranchCode.</summary>
        public static string GetPropertyPath(LambdaExpression selector)
        {
            var names = new List<string>();
            var body = selector.Body;
            while (body is UnaryExpression unary && (unary.NodeType == ExpressionType.Convert || unary.NodeType == ExpressionType.ConvertChecked))
                body = unary.Operand;
            while (body is MemberExpression member)
            {
                names.Insert(0, member.Member.Name);
                body = member.Expression;
            }
            if (names.Count == 0 || !(body is ParameterExpression))
                throw new ArgumentException($"'{selector}' does not select a property.", nameof(selector));
            return string.Join(".", names);
        }

        /// <summary>Builds the boolean expression of this node over the given parameter.</summary>
        public Expression ToExpression(ParameterExpression parameter)
        {
            if (Constant.HasValue)
                return Expression.Constant(Constant.Value);
            if (Lambda != null)
            {
                if (Lambda.Parameters[0].Type != parameter.Type)
                    throw new NotSupportedException($"A lambda over {Lambda.Parameters[0].Type.Name} cannot filter {parameter.Type.Name}.");
                return new ParameterReplacer(Lambda.Parameters[0], parameter).Visit(Lambda.Body);
            }
            if (PropertyPath == null)
            {
                if (Nodes == null || Nodes.Count == 0)
                    return Expression.Constant(true);
                return Nodes.Select(n => n.ToExpression(parameter))
                    .Aggregate((left, right) => IsOr ? Expression.OrElse(left, right) : Expression.AndAlso(left, right));
            }

            Expression property = PropertyPath.Split('.').Aggregate((Expression)parameter, Expression.PropertyOrField);
            switch (Operator)
            {
                case OperatorEnum.Equal:
                    return Expression.Equal(property, ValueAs(Value, property.Type));
                case OperatorEnum.NotEqual:
                    return Expression.NotEqual(property, ValueAs(Value, property.Type));
                case OperatorEnum.GreaterThan:
                    return Expression.GreaterThan(property, ValueAs(Value, property.Type));
                case OperatorEnum.GreaterThanOrEqual:
                    return Expression.GreaterThanOrEqual(property, ValueAs(Value, property.Type));
                case OperatorEnum.LessThanOrEqual:
                    return Expression.LessThanOrEqual(property, ValueAs(Value, property.Type));
                case OperatorEnum.In:
                    var values = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(property.Type));
                    foreach (var item in (IEnumerable)Value ?? new object[0])
                        values.Add(ValueAs(item, property.Type).Value);
                    var contains = typeof(Enumerable).GetMethods(BindingFlags.Public | BindingFlags.Static)
                        .First(m => m.Name == nameof(Enumerable.Contains) && m.GetParameters().Length == 2)
                        .MakeGenericMethod(property.Type);
                    return Expression.Call(contains, Expression.Constant(values), property);
                case OperatorEnum.Contains:
                case OperatorEnum.Like:
                    Expression text = property.Type == typeof(string) ? property : Expression.Call(property, "ToString", Type.EmptyTypes);
                    return Expression.Call(text, typeof(string).GetMethod(nameof(string.Contains), new[] { typeof(string) }),
                        Expression.Constant(Convert.ToString(Value)));
                default:
                    throw new NotSupportedException(Operator.ToString());
            }
        }

        private static ConstantExpression ValueAs(object value, Type type)
        {
            if (value == null)
                return Expression.Constant(null, type);
            var target = Nullable.GetUnderlyingType(type) ?? type;
            object converted = target.IsInstanceOfType(value) ? value
                : target.IsEnum ? Enum.ToObject(target, value)
                : Convert.ChangeType(value, target);
            return Expression.Constant(converted, type);
        }

        private class ParameterReplacer : ExpressionVisitor
        {
            private readonly ParameterExpression from;
            private readonly ParameterExpression to;

            public ParameterReplacer(ParameterExpression from, ParameterExpression to)
            {
                this.from = from;
                this.to = to;
            }

            protected override Expression VisitParameter(ParameterExpression node)
            {
                return node == from ? to : base.VisitParameter(node);
            }
        }
    }
}
