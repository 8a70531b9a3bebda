using System;

namespace Dalnoro.ServiceShared
{
    /// <summary>
    /// A stored code read as its enumeration member: the number is kept as it is, so a code with no
    /// named member still comes back as that value.
    /// </summary>
    public static class EnumConversionExtensions
    {
        /// <summary>The code itself as the enumeration.</summary>
        public static T ToEnum<T>(this short code) where T : struct
        {
            return (T)Enum.ToObject(typeof(T), code);
        }

        /// <summary>The given code as the enumeration; the receiver only carries the call.</summary>
        public static T ToEnum<T>(this string source, short code) where T : struct
        {
            return code.ToEnum<T>();
        }
    }
}
