/*
 * Turns lambdas over T into property-name strings by rendering each expression body as text and
 * cutting everything up to and including its first dot. The single-lambda overload rejects null,
 * while the params overload maps each lambda the same way into a list.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Dalnoro.Common
{
    public class GenericReflectionHelper<T>
    {
        private Type _type;
        private Type Type
        {
            get
            {
                if (_type != null)
                    return _type;

                _type = typeof(T);
                return _type;
            }
        }

        public static string GetPropertyName<TP>(Expression<Func<T, TP>> propertyExpression)
        {
            if (propertyExpression == null) throw new ArgumentNullException(nameof(propertyExpression));
            var bodyText = propertyExpression.Body.ToString();
            // For x => x.Address.City the body text is "x.Address.City", so the nested path
            // "Address.City" is returned; text with no dot gives IndexOf -1, Remove(0, 0), and
            // comes back whole.
            return bodyText.Remove(0, bodyText.IndexOf(".", StringComparison.Ordinal) + 1);
        }

        public static List<string> GetPropertyName<TP>(params Expression<Func<T, TP>>[] propertyExpression)
        {
            var result = new List<string>();

            // A null params array yields an empty list rather than an exception.
            if (propertyExpression != null)
            {
                for (var i = 0; i < propertyExpression.Length; i++)
                {
                    var bodyText = propertyExpression[i].Body.ToString();
                    result.Add(bodyText.Remove(0, bodyText.IndexOf(".", StringComparison.Ordinal) + 1));
                }
            }

            return result;
        }
    }
}
