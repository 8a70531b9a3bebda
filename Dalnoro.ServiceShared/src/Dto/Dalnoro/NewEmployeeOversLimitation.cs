using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    /// <summary>
    /// از شخص یک محدود شبانه در روزهای قبل، بعد و بین تعطیلات و همچنین تعطیلات کاری محاسبه می گردد
    /// </summary>
    public class NewEmployeeOversLimitation : NewDalnoroEmployeeSummary
    {
        /// <summary>
        /// محدودیت قبل از تعطیلات
        /// </summary>
        public int Prev_BNOver { get; set; }

        /// <summary>
        /// محدودیت بعد تعطیلات
        /// </summary>
        public int After_BNOver { get; set; }

        /// <summary>
        /// محدودیت بین تعطیلات
        /// </summary>
        public int Bain_BNOver { get; set; }

        /// <summary>
        /// محدودیت تعطیلات کاری
        /// </summary>
        public int Holiday_BNOver { get; set; }

        /// <summary>
        /// حداقل محدودیت تعطیل که در همان محاسبات استفاده می شوند
        /// </summary>
        public int MinHolidOver { get; set; }

        /// <summary>
        /// حداکثر محدودیت تعطیل که در همان محاسبات استفاده می شوند
        /// </summary>
        public int MaxHolidOver { get; set; }
    }
}
