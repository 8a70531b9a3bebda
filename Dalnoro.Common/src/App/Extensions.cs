/*
 * Type and string helpers for numeric data. The two type tests first handle TypeStore.Types and
 * then classify by TypeCode, unwrapping Nullable<T> by recursion. NormalizeNumericString turns
 * formatted input into plain ASCII digits.
 */
namespace App {
    using System;

    internal static class Extensions {
        public static bool IsNumericType(this Type type) {
            // TypeStore.Types is checked first because its answer is fixed and does not depend on
            // its TypeCode.
            if (type == TypeStore.Types) {
                return ResourceReader.ReadInt32(988) != 0;
            }
            TypeCode i = Type.GetTypeCode(type);
            if ((int)i != ResourceReader.ReadInt32(992)) {
                // A single unsigned comparison checks a whole range of type codes. Subtracting the
                // lower bound makes any code below it wrap to a large unsigned value, which then
                // fails the upper test.
                if ((uint)((int)i - ResourceReader.ReadInt32(996)) <= (uint)ResourceReader.ReadInt32(1000)) {
                    return ResourceReader.ReadInt32(1004) != 0;
                }
            } else {
                // Only in this branch does Nullable<T> get unwrapped, and the recursion then
                // classifies the underlying T.
                if (type.IsGenericType) {
                    if (type.GetGenericTypeDefinition() == typeof(Nullable<>)) {
                        return IsNumericType(Nullable.GetUnderlyingType(type));
                    }
                }
                return ResourceReader.ReadInt32(1008) != 0;
            }
            return ResourceReader.ReadInt32(1012) != 0;
        }

        public static bool IsIntegralType(this Type type) {
            if (type == TypeStore.Types) {
                return ResourceReader.ReadInt32(1016) != 0;
            }
            TypeCode i = Type.GetTypeCode(type);
            if ((int)i != ResourceReader.ReadInt32(1020)) {
                if ((int)i == ResourceReader.ReadInt32(1024)) {
                    return ResourceReader.ReadInt32(1028) != 0;
                }
            } else {
                if (type.IsGenericType) {
                    if (type.GetGenericTypeDefinition() == typeof(Nullable<>)) {
                        return IsIntegralType(Nullable.GetUnderlyingType(type));
                    }
                }
                return ResourceReader.ReadInt32(1032) != 0;
            }
            return ResourceReader.ReadInt32(1036) != 0;
        }

        public static string NormalizeNumericString(this string value) {
            if (String.IsNullOrWhiteSpace(value)) {
                return string.Empty;
            }
            // Removes comma group separators and maps the Extended Arabic-Indic digits
            // U+06F0–U+06F9 to ASCII, so "۱,۲۳۴" becomes "1234". Null or whitespace input returns
            // an empty string.
            return value.Replace(",", "").Replace("۰", "0").Replace("۱", "1").Replace("۲", "2").Replace("۳", "3").Replace("۴", "4").Replace("۵", "5").Replace("۶", "6").Replace("۷", "7").Replace("۸", "8").Replace("۹", "9");
        }
    }
}
