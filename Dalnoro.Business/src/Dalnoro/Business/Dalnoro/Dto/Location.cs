namespace Dalnoro.Business.Dalnoro.Dto
{
    public class Location
    {
        /// <summary>
        /// شماره محدوده آنلاین
        /// در صورتی که جدیدی باشد باید نال باشد
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// شماره کارمند
        /// </summary>
        public int Emp_No { get; set; }

        /// <summary>
        /// عنوان
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// دایره (یا مربع)
        /// </summary>
        public bool IsCircle { get; set; }

        /// <summary>
        /// در دایره فقط مقدار این و Long1 تکمیل می گردد
        /// </summary>
        public decimal Lat1 { get; set; }

        /// <summary>
        /// در دایره فقط مقدار این و Lat1 تکمیل می گردد
        /// </summary>
        public decimal Long1 { get; set; }

        /// <summary>
        /// Lat2 and Long2 are set only for the square shape, since a circle uses Lat1 and Long1
        /// alone.
        /// </summary>
        public decimal Lat2 { get; set; }

        public decimal Long2 { get; set; }

        /// <summary>
        /// برحسب متر
        /// در صورتی که دایره نباشد بهتر است تهی باشد
        /// </summary>
        public int Radius { get; set; }
    }
}
