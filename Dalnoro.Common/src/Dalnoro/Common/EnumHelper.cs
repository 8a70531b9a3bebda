/*
 * Converts enum members into (value, label) pairs and tests flag bits. Label and sort position
 * come from a WebExpositorAttribute on the member's field when there is one, and otherwise fall
 * back to the member name and order 0. GetEnumItemsValues collects WebExpositor records and sorts
 * them. GetEnumItemValue does the same lookup for one value without sorting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Dalnoro.Common
{
    public static class EnumHelper
    {
        static readonly Type enumType_WebExpositorAttribute = typeof(WebExpositorAttribute);
        public static List<KeyValuePair<int, string>> GetEnumItemsValues(Type enumType)
        {
            List<WebExpositor> webExpositors = new List<WebExpositor>();
            foreach (var item in Enum.GetValues(enumType))
            {
                string webExpositor = item.ToString();
                // Unboxing to int requires the enum's underlying type to be int; any other
                // underlying type throws InvalidCastException.
                int val = (int)item;

                var field = enumType.GetField(item.ToString());
                int orderNumber = 0;
                var atr = (WebExpositorAttribute)field.GetCustomAttribute(enumType_WebExpositorAttribute, true);
                if (atr != null)
                {
                    webExpositor = atr.ResourceId;
                    orderNumber = atr.OrderNumber;
                }
                webExpositors.Add(new WebExpositor()
                {
                    ResourcesId = webExpositor,
                    Value = val,
                    OrderNumber = orderNumber,
                });
            }

            // OrderBy is a stable sort, so members with equal OrderNumber (for example all
            // unattributed ones at 0) keep the Enum.GetValues order, which is ascending by value.
            return webExpositors.OrderBy(x => x.OrderNumber).Select(x => new KeyValuePair<int, string>(x.Value, x.ResourcesId)).ToList();
        }

        public static KeyValuePair<int, string> GetEnumItemValue(Type enumType, object item)
        {
            string name = item.ToString();
            int val = (int)item;
            // The ?. guards values with no named field: a combined flags value such as 3 has no
            // field, so it keeps its ToString label, e.g. "A, B".
            var atr = (WebExpositorAttribute)enumType.GetField(item.ToString())?.GetCustomAttribute(enumType_WebExpositorAttribute, true);
            if (atr != null)
            {
                name = atr.ResourceId;
            }
            return new KeyValuePair<int, string>(val, name);
        }

        public class WebExpositor
        {
            public String ResourcesId { get; set; }
            public Int32 Value { get; set; }
            public Int32 OrderNumber { get; set; }
        }

        public static bool HasAllFlags<TEnum>(this TEnum valueForVerify, TEnum flags) where TEnum : struct, IConvertible
        {
            var valueForVerifyUI = Convert.ToUInt64(valueForVerify);
            var flagsUI = Convert.ToUInt64(flags);

            // Example: value 0b0111 with flags 0b0101 gives 0b0101, which equals flags, so the
            // result is true; flags 0 always yields true.
            return (valueForVerifyUI & flagsUI) == flagsUI;
        }

        public static IEnumerable<Enum> GetTrueFlags(Enum input)
        {
            Type enumType = input.GetType();
            // HasFlag with a zero member is always true, so a None = 0 member is always yielded
            // here and never by GetFalseFlags.
            foreach (Enum value in Enum.GetValues(enumType))
                if (input.HasFlag(value))
                    yield return value;
        }

        public static IEnumerable<Enum> GetFalseFlags(Enum input)
        {
            Type enumType = input.GetType();
            foreach (Enum value in Enum.GetValues(enumType))
                if (!input.HasFlag(value))
                    yield return value;
        }
    }
}
