/*
 * Reflection helpers that read method names from lambda expressions and normalise the public
 * string properties of an object. They also create instances with values from
 * DefaultValueAttribute and read attributes off enum members. The only shared step is
 * ExtractFunctionName, which every lambda-based name overload forwards to. The property helpers
 * look only at the properties of the static type T, not at the runtime type of the object passed
 * in.
 */
namespace Dalnoro.Common
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;

    public static class ReflectionHelper
    {
        /// <summary>
        /// Expects the body to be a conversion wrapping a method call whose last argument is a
        /// constant MemberInfo, as with a lambda such as x =&gt; x.DoWork. Any other shape throws
        /// InvalidCastException at one of the casts.
        /// </summary>
        private static string ExtractFunctionName(LambdaExpression expression)
        {
            UnaryExpression body = (UnaryExpression) expression.Body;
            MethodCallExpression operand = (MethodCallExpression) body.Operand;
            ConstantExpression functionConstant = (ConstantExpression) operand.Arguments.Last<Expression>();
            MemberInfo value = (MemberInfo) functionConstant.Value;
            return value.Name;
        }

        /// <summary>
        /// Looks up a public instance method by name and exact parameter types, and returns null
        /// when none matches.
        /// </summary>
        public static MethodInfo ActionName(Type classType, string methodName, Type[] paramTypes) => 
            classType.GetMethod(methodName, BindingFlags.Public | BindingFlags.Instance, null, CallingConventions.Any, paramTypes, null);

        public static string ActionName<TParam>(Expression<Func<TParam, Action>> expression) => 
            ExtractFunctionName(expression);

        public static string ActionName<T, TParam>(Expression<Func<T, Action<TParam>>> expression) => 
            ExtractFunctionName(expression);

        public static string FuncName<T, TResult>(Expression<Func<T, Func<TResult>>> expression) => 
            ExtractFunctionName(expression);

        public static string FuncName<T, TParam, TResult>(Expression<Func<T, Func<TParam, TResult>>> expression) => 
            ExtractFunctionName(expression);

        public static void ConvertAllNullStringToEmpty<T>(T obj)
        {
            // A null object is left alone. Otherwise only properties declared as exactly string
            // are visited.
            if (obj != null)
            {
                Type t = typeof(T);
                Type stringType = typeof(string);
                foreach (PropertyInfo info in from p in t.GetProperties(BindingFlags.Instance | BindingFlags.Public)
                    where p.PropertyType == stringType
                    select p)
                {
                    // Only null values are replaced. Existing text, including whitespace, is kept
                    // as it is.
                    if (info.GetValue(obj) == null)
                    {
                        info.SetValue(obj, string.Empty);
                    }
                }
            }
        }

        public static void RemoveRedundantLeftZeroesFromAllStringProperties<T>(T obj)
        {
            if (obj != null)
            {
                Type t = typeof(T);
                Type stringType = typeof(string);
                foreach (PropertyInfo info in from p in t.GetProperties(BindingFlags.Instance | BindingFlags.Public)
                    where p.PropertyType == stringType
                    select p)
                {
                    // Every string property is rewritten. Trim is reached only when
                    // IsNullOrWhiteSpaceTrim reports false, so "  ab " becomes "ab" and the other
                    // values become the empty string.
                    string str = info.GetValue(obj) as string;
                    info.SetValue(obj, str.IsNullOrWhiteSpaceTrim() ? string.Empty : str.Trim());
                }
            }
        }

        /// <summary>
        /// Needs a public parameterless constructor. Attributes are read with inherit set to true.
        /// Each DefaultValue is passed through MyConvert.ChangeType with the property's type before
        /// it is assigned.
        /// </summary>
        public static T GetNewInstance<T>()
        {
            T instance = Activator.CreateInstance<T>();
            PropertyInfo[] properties = typeof(T).GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                PropertyInfo info = properties[i];
                object[] customAttributes = info.GetCustomAttributes(true);
                for (int j = 0; j < customAttributes.Length; j++)
                {
                    DefaultValueAttribute attribute = customAttributes[j] as DefaultValueAttribute;
                    if (attribute != null)
                    {
                        info.SetValue(instance, MyConvert.ChangeType(attribute.Value, info.PropertyType));
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// Enum.GetName returns null for a value with no single named member, such as an undefined
        /// number or combined flags. GetMember(null) then throws. SingleOrDefault returns null when
        /// the member has no TAttribute, and throws when it has more than one.
        /// </summary>
        public static TAttribute GetAttribute<TAttribute>(this Enum value) where TAttribute: Attribute
        {
            Type enumType = value.GetType();
            string name = Enum.GetName(enumType, value);
            MemberInfo[] member = enumType.GetMember(name);
            object[] customAttributes = member.Single<MemberInfo>().GetCustomAttributes(false);
            return customAttributes.OfType<TAttribute>().SingleOrDefault<TAttribute>();
        }

        /// <summary>
        /// Unlike GetNewInstance, this uses inherit false and assigns the attribute value
        /// unconverted. The DefaultValue must therefore already be of the property's type, or
        /// SetValue throws ArgumentException.
        /// </summary>
        public static T GetNewInstanceWithDefaults<T>()
        {
            T instance = Activator.CreateInstance<T>();
            PropertyInfo[] properties = typeof(T).GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                PropertyInfo info = properties[i];
                object[] customAttributes = info.GetCustomAttributes(false);
                for (int j = 0; j < customAttributes.Length; j++)
                {
                    DefaultValueAttribute attribute = customAttributes[j] as DefaultValueAttribute;
                    if (attribute != null)
                    {
                        info.SetValue(instance, attribute.Value, null);
                    }
                }
            }
            return instance;
        }
    }
}
