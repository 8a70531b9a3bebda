using System;
using System.Linq;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public partial class NewCalculationEmployeeWorkData
    {
        #region Public Properties

        public NewCalculationMonthlyWorkParameter MonthlyWorkParameter
        {
            get { return monthlyWorkParameter; }
            set { monthlyWorkParameter = value; }
        }

        public NewCalculationCurrentStateParameters CurrentStates
        {
            get { return currentStateParameters; }
            set { currentStateParameters = value; }
        }

        public MorMam1To30Status StatusZa1To30
        {
            get { return morMamStatusPrimary; }
            set { morMamStatusPrimary = value; }
        }

        public MorMam1To30Status StatusBim1To30
        {
            get { return morMamStatusSecondary; }
            set { morMamStatusSecondary = value; }
        }

        public NewCalculationMorMamInfo[] DailyBim1To30MorMams
        {
            get { return dailyBim1To30MorMams; }
            set { dailyBim1To30MorMams = value; }
        }

        public NewCalculationMorMamInfo[] DailyZa1To30MorMams
        {
            get { return dailyZa1To30MorMams; }
            set { dailyZa1To30MorMams = value; }
        }

        public byte CountDailyZa1To30
        {
            get { return countDailyZa1To30; }
            set { countDailyZa1To30 = value; }
        }

        public byte CountDailyBim1To30
        {
            get { return countDailyBim1To30; }
            set { countDailyBim1To30 = value; }
        }

        public NewCalculationDateInfo DateInfo
        {
            get { return dateInfo; }
            set { dateInfo = value; }
        }

        #region Actual Day

        public NewCalculationDayRelatedDataInInterval CurrentDayWorkData
        {
            get
            {
                // CurrentDate is a nullable index into the in-interval data; null gives null
                // instead of an out-of-range lookup.
                var currentDate = currentStateParameters.CurrentDayIndex;
                return currentDate == null
                    ? null
                    : GetInIntervalData((int) currentDate);
            }
        }

        public NewCalculationDayRelatedDataInInterval PreviousDayWorkData
        {
            get
            {
                // A null PreviousDate returns null; otherwise the value must be a valid
                // in-interval index or the array access throws.
                var previousDate = currentStateParameters.PreviousDayIndex;
                return previousDate == null
                    ? null
                    : GetInIntervalData((int) previousDate);
            }
        }

        #endregion Actual Day

        #endregion Public Properties

        #region Set Data

        /// <summary>
        /// The index must already fit the array; nothing here grows it, and an out-of-range index
        /// throws.
        /// </summary>
        public void SetBeforeIntervalData(NewCalculationDayRelatedDataBeforeInterval data, int index)
        {
            beforeIntervalData[index] = data;
        }

        public void SetInIntervalData(NewCalculationDayRelatedDataInInterval data, int index)
        {
            dayDataInInterval[index] = data;
        }

        public void SetAfterIntervalData(NewCalculationDayRelatedDataAfterInterval data, int index)
        {
            afterIntervalData[index] = data;
        }

        #endregion Set Data

        #region Get Data

        public NewCalculationDayRelatedDataBeforeInterval GetBeforeIntervalData(int i)
        {
            return beforeIntervalData[i];
        }

        public NewCalculationDayRelatedDataInInterval GetInIntervalData(int i)
        {
            return dayDataInInterval[i];
        }

        public NewCalculationDayRelatedDataAfterInterval GetAfterIntervalData(int i)
        {
            return afterIntervalData[i];
        }

        /// <summary>
        /// این متد بر مبنای مقدار
        /// index
        /// که از طریق
        /// CalculationIntervalDayIndex
        /// گرفته شده است برگردانده می شود.
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public NewCalculationDayRelatedDataInInterval GetInIntervalDataBaseOnCalculationIntervalIndex(int i)
        {
            // The argument is a position in CalculationIntervalDayIndex, not a day index; the
            // stored value there is what selects the in-interval day.
            return GetInIntervalData(CalculationIndexesInInterval[i]);
        }

        public NewCalculationDayRelatedDataInInterval[] GetAllIntervalData()
        {
            // Returns the live array, not a copy, so changes made by the caller affect this
            // object.
            return dayDataInInterval;
        }

        #endregion Get Data

        #region Count

        /// <summary>
        /// A null array counts as zero days, so callers can loop without a null check.
        /// </summary>
        public int GetBeforeIntervalDataCount()
        {
            NewCalculationDayRelatedDataBeforeInterval[] dayDataBeforeInterval = beforeIntervalData;
            return dayDataBeforeInterval == null ? 0 : dayDataBeforeInterval.Length;
        }

        public int GetInIntervalDataCount()
        {
            NewCalculationDayRelatedDataInInterval[] dayDataInIntervalArray = dayDataInInterval;
            return dayDataInIntervalArray == null ? 0 : dayDataInIntervalArray.Length;
        }

        public int GetAfterIntervalDataCount()
        {
            NewCalculationDayRelatedDataAfterInterval[] dayDataAfterInterval = afterIntervalData;
            return dayDataAfterInterval == null ? 0 : dayDataAfterInterval.Length;
        }

        #endregion Count

        #region IsValidIndex

        /// <summary>
        /// تعیین می کند ایندکس مورد نظر معتبر هست یا خیر
        /// مثلا در بازه قبل از محاسبه هیچ داده ای وجود ندارد و در موارد خاص
        /// می توان به داده های دیتا تفریق کاری حتی در بازه قبل از اجرا دسترسی داشت
        /// </summary>
        /// <param name="currentDayIndex"></param>
        /// <returns></returns>
        public bool IsIndexValidForBeforeInterval(int currentDayIndex)
        {
            // Indexes are valid from zero up to Length minus one. This throws if the before array
            // is null, while GetBeforeIntervalDataCount returns zero for null.
            return currentDayIndex < beforeIntervalData.Length && currentDayIndex >= 0;
        }

        /// <summary>
        /// تعیین می کند ایندکس مورد نظر معتبر هست یا خیر
        /// </summary>
        /// <param name="currentDayIndex"></param>
        /// <returns></returns>
        public bool IsIndexValidForInInterval(int currentDayIndex)
        {
            // Used by the date lookup to reject offsets before the first in-interval day or past
            // the last.
            return currentDayIndex < dayDataInInterval.Length && currentDayIndex >= 0;
        }

        /// <summary>
        /// تعیین می کند ایندکس مورد نظر معتبر هست یا خیر
        /// مثلا در بازه بعد از انتها هیچ داده ای وجود ندارد و در موارد خاص
        /// می توان به داده های دیتا تفریق کاری حتی در بازه بعد از حساب و با کتاب پرسنل داشت
        /// </summary>
        /// <param name="currentDayIndex"></param>
        /// <returns></returns>
        public bool IsIndexValidForAfterInterval(int currentDayIndex)
        {
            return currentDayIndex < afterIntervalData.Length && currentDayIndex >= 0;
        }

        #endregion IsValidIndex

        #region RealNextDay

        /// <summary>
        /// روز بعدی را نسبت به موقعیت فعلی که به صورت
        /// NewCalculationDayPositionInfo
        /// گزارش شده است باز می گرداند.
        /// خروجی روز بعدی در مفهوم واقعی و بر مبنای ماهیت زمانی است
        /// روز بعد در حقیقت با توالت پایه ای تفاوت دارد.
        /// به طور مثال اگر در خصوص آخرین روز از بازه قبل هستیم روز بعد روز اول بازه مورد نظر است
        /// و در موردی دیگر اگر در خصوص روز آخر بازه محاسبه و یا با کتاب هستیم روز بعد، روز اول بازه بعدی است
        /// در حقیقت روز بعد، روز بعد زمانی مورد نظر است
        /// و بر مبنای نگاه نرم افزاری نیست
        /// این دست از متد ها، به صورت عمومی حلقه های داخلی در برنامه و الگوریتم ها را جبران می کنند
        /// </summary>
        /// <param name="currentPosition"></param>
        /// <returns></returns>
        public NewCalculationDayPositionInfo GetRealNextDay(NewCalculationDayPositionInfo currentPosition)
        {
            // An invalid current index, or an unknown place, returns this object untouched, so the
            // caller receives its default Place and Index rather than Undefined.
            var nextDayPositionInfo = new NewCalculationDayPositionInfo();
            var currentIndex = currentPosition.DayIndex;
            var nextIndex = currentIndex + 1;
            var dayPlace = currentPosition.DayPlaceEnumeration;
            switch (dayPlace)
            {
                case CalculationDayPlaceEnumeration.InBeforeIntervalData:
                    if (IsIndexValidForBeforeInterval(currentIndex))
                    {
                        if (nextIndex < beforeIntervalData.Length)
                        {
                            nextDayPositionInfo.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InBeforeIntervalData;
                            nextDayPositionInfo.DayIndex = nextIndex;
                        }
                        else
                        {
                            nextDayPositionInfo.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InIntervalData;
                            nextDayPositionInfo.DayIndex = 0;
                        }
                    }
                    break;
                case CalculationDayPlaceEnumeration.InIntervalData:
                    if (IsIndexValidForInInterval(currentIndex))
                    {
                        if (nextIndex < dayDataInInterval.Length)
                        {
                            nextDayPositionInfo.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InIntervalData;
                            nextDayPositionInfo.DayIndex = nextIndex;
                        }
                        else if (afterIntervalData.Any())
                        {
                            nextDayPositionInfo.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InAfterIntervalData;
                            nextDayPositionInfo.DayIndex = 0;
                        }
                        else
                        {
                            nextDayPositionInfo.DayPlaceEnumeration = CalculationDayPlaceEnumeration.NotFound;
                        }
                    }
                    break;
                case CalculationDayPlaceEnumeration.InAfterIntervalData:
                    if (IsIndexValidForAfterInterval(currentIndex))
                    {
                        if (nextIndex < afterIntervalData.Length)
                        {
                            nextDayPositionInfo.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InAfterIntervalData;
                            nextDayPositionInfo.DayIndex = nextIndex;
                        }
                        else
                        {
                            nextDayPositionInfo.DayPlaceEnumeration = CalculationDayPlaceEnumeration.NotFound;
                        }
                    }
                    break;
            }
            return nextDayPositionInfo;
        }

        /// <summary>
        /// روز قبلی را نسبت به موقعیت فعلی که به صورت
        /// NewCalculationDayPositionInfo
        /// گزارش شده است باز می گرداند.
        /// خروجی روز قبلی در مفهوم واقعی و بر مبنای ماهیت زمانی است
        /// روز قبل در حقیقت با توالت پایه ای تفاوت دارد.
        /// به طور مثال اگر در خصوص اولین روز از بازه محاسبه و با کتاب هستیم روز قبل، روز آخر بازه قبلی است
        /// و در موردی دیگر اگر در خصوص روز اول بازه محاسبه و یا با کتاب هستیم
        /// روز قبل، آخرین روز از بازه قبلی است
        /// در حقیقت روز قبل، روز قبل زمانی مورد نظر است و بر مبنای نگاه نرم افزاری نیست
        /// این دست از متد ها، به صورت عمومی حلقه های داخلی در برنامه و الگوریتم ها را جبران می کنند
        /// </summary>
        /// <param name="currentPosition"></param>
        /// <returns></returns>
        public NewCalculationDayPositionInfo GetRealPreviousDay(NewCalculationDayPositionInfo currentPosition)
        {
            // As with the next-day lookup, an invalid current position returns the default
            // position rather than an explicit Undefined.
            var previousDayPositionInfo = new NewCalculationDayPositionInfo();
            var currentIndex = currentPosition.DayIndex;
            var previousIndex = currentIndex - 1;
            var dayPlace = currentPosition.DayPlaceEnumeration;
            switch (dayPlace)
            {
                case CalculationDayPlaceEnumeration.InBeforeIntervalData:
                    if (IsIndexValidForBeforeInterval(currentIndex))
                    {
                        if (previousIndex >= 0)
                        {
                            previousDayPositionInfo.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InBeforeIntervalData;
                            previousDayPositionInfo.DayIndex = previousIndex;
                        }
                        else
                        {
                            previousDayPositionInfo.DayPlaceEnumeration = CalculationDayPlaceEnumeration.NotFound;
                        }
                    }
                    break;
                case CalculationDayPlaceEnumeration.InIntervalData:
                    if (IsIndexValidForInInterval(currentIndex))
                    {
                        if (previousIndex >= 0)
                        {
                            previousDayPositionInfo.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InIntervalData;
                            previousDayPositionInfo.DayIndex = previousIndex;
                        }
                        else if (beforeIntervalData.Any())
                        {
                            previousDayPositionInfo.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InBeforeIntervalData;
                            previousDayPositionInfo.DayIndex = beforeIntervalData.Length - 1;
                        }
                        else
                        {
                            previousDayPositionInfo.DayPlaceEnumeration = CalculationDayPlaceEnumeration.NotFound;
                        }
                    }
                    break;
                case CalculationDayPlaceEnumeration.InAfterIntervalData:
                    if (IsIndexValidForAfterInterval(currentIndex))
                    {
                        if (previousIndex >= 0)
                        {
                            previousDayPositionInfo.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InAfterIntervalData;
                            previousDayPositionInfo.DayIndex = previousIndex;
                        }
                        else
                        {
                            previousDayPositionInfo.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InIntervalData;
                            previousDayPositionInfo.DayIndex = dayDataInInterval.Length - 1;
                        }
                    }
                    break;
            }
            return previousDayPositionInfo;
        }

        /// <summary>
        /// این متد بر مبنای گزارش مقدار گزارش شده در خروجی که
        /// جایگاه روز محاسباتی را مشخ می کند
        /// و به درستی بسته به موقعیت مکانی ایندکس مورد نظر را برمی گرداند.
        /// داده های سه بازه به صورتی ثبت شده اند که به صورت یک پارچه آدرس دهی می شوند
        /// ولی در حالت عادی برای دسترسی به هر کدام از لیست های بالا باید بازه مورد نظر شناسایی شود
        /// </summary>
        /// <param name="indexOfDay"></param>
        /// <returns></returns>
        public NewCalculationDayPositionInfo FindIndexLocationBaseOnBeforeIntervalIndex(int indexOfDay)
        {
            var dayPositionInfo = new NewCalculationDayPositionInfo();
            // Negative indexes are treated as before the earliest stored day, so they never wrap.
            if (indexOfDay < 0)
            {
                dayPositionInfo.DayPlaceEnumeration = CalculationDayPlaceEnumeration.NotFound;
            }
            else if (indexOfDay >= 0 && indexOfDay < beforeIntervalData.Length)
            {
                dayPositionInfo.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InBeforeIntervalData;
                dayPositionInfo.DayIndex = indexOfDay;
            }
            else
            {
                // Indexes past the before period are shifted so the first in-interval day becomes
                // zero, then resolved by the in-interval lookup, which also handles the after
                // period. With five before days, index 7 gives in-interval index 2.
                dayPositionInfo = FindIndexLocationBaseOnInIntervalIndex(indexOfDay - beforeIntervalData.Length);
            }
            return dayPositionInfo;
        }

        /// <summary>
        /// این متد بر مبنای گزارش مقدار گزارش شده در خروجی که
        /// جایگاه روز محاسباتی را مشخ می کند
        /// و به درستی بسته به موقعیت مکانی ایندکس مورد نظر را برمی گرداند.
        /// داده های سه بازه به صورتی ثبت شده اند که به صورت یک پارچه آدرس دهی می شوند
        /// ولی در حالت عادی برای دسترسی به هر کدام از لیست های بالا باید بازه مورد نظر شناسایی شود
        /// </summary>
        /// <param name="indexOfDay"></param>
        /// <returns></returns>
        public NewCalculationDayPositionInfo FindIndexLocationBaseOnInIntervalIndex(int indexOfDay)
        {
            var dayPositionInfo = new NewCalculationDayPositionInfo();
            if (indexOfDay < 0)
            {
                if (!beforeIntervalData.Any())
                {
                    dayPositionInfo.DayPlaceEnumeration = CalculationDayPlaceEnumeration.NotFound;
                }
                else
                {
                    // A negative in-interval index counts back from the end of the before period:
                    // with five before days, index -1 gives before index 4 and index -5 gives
                    // before index 0.
                    var value = beforeIntervalData.Length + indexOfDay;
                    // Going further back than the before period holds, such as -6 with five before
                    // days, has no day to map to.
                    if (value < 0)
                    {
                        dayPositionInfo.DayPlaceEnumeration = CalculationDayPlaceEnumeration.NotFound;
                    }
                    else
                    {
                        dayPositionInfo.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InBeforeIntervalData;
                        dayPositionInfo.DayIndex = value;
                    }
                }
            }
            else if (indexOfDay >= 0 && indexOfDay < dayDataInInterval.Length)
            {
                dayPositionInfo.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InIntervalData;
                dayPositionInfo.DayIndex = indexOfDay;
            }
            else
            {
                if (!afterIntervalData.Any())
                {
                    dayPositionInfo.DayPlaceEnumeration = CalculationDayPlaceEnumeration.NotFound;
                }
                else
                {
                    // Indexes past the in-interval range continue into the after period: with
                    // thirty in-interval days, index 31 gives after index 1.
                    var value = indexOfDay - dayDataInInterval.Length;
                    if (value < afterIntervalData.Length)
                    {
                        dayPositionInfo.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InAfterIntervalData;
                        dayPositionInfo.DayIndex = value;
                    }
                    else
                    {
                        dayPositionInfo.DayPlaceEnumeration = CalculationDayPlaceEnumeration.NotFound;
                    }
                }
            }
            return dayPositionInfo;
        }

        /// <summary>
        /// این متد بر مبنای گزارش مقدار گزارش شده در خروجی که
        /// جایگاه روز محاسباتی را مشخ می کند
        /// و به درستی بسته به موقعیت مکانی ایندکس مورد نظر را برمی گرداند.
        /// داده های سه بازه به صورتی ثبت شده اند که به صورت یک پارچه آدرس دهی می شوند
        /// ولی در حالت عادی برای دسترسی به هر کدام از لیست های بالا باید بازه مورد نظر شناسایی شود
        /// </summary>
        /// <param name="indexOfDay"></param>
        /// <returns></returns>
        public NewCalculationDayPositionInfo FindIndexLocationBaseOnAfterIntervalIndex(int indexOfDay)
        {
            var dayPositionInfo = new NewCalculationDayPositionInfo();
            // Only this branch resolves directly; everything else goes through the in-interval
            // lookup.
            if (indexOfDay >= 0 && indexOfDay < afterIntervalData.Length)
            {
                dayPositionInfo.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InAfterIntervalData;
                dayPositionInfo.DayIndex = indexOfDay;
            }
            else
            {
                // Any index outside the after period is rebased onto in-interval numbering, so a
                // negative after index counts back from the end of the in-interval data. With
                // thirty in-interval days, after index -1 gives in-interval index 29.
                dayPositionInfo = FindIndexLocationBaseOnInIntervalIndex(dayDataInInterval.Length + indexOfDay);
            }
            return dayPositionInfo;
        }

        /// <summary>
        /// متد یافتن روز محاسباتی بر مبنای تاریخ موقعیتی
        /// از تاریخ ورودی، روز را یافته و انرا باز می گرداند
        /// </summary>
        /// <param name="dateTimePersian"></param>
        /// <returns></returns>
        public NewCalculationDayPositionInfo FindInIntervalIndexBaseOnDate(PersianDateTime dateTimePersian)
        {
            var result = new NewCalculationDayPositionInfo
                         {
                             DayPlaceEnumeration = CalculationDayPlaceEnumeration.NotFound
                         };
            // Offset in whole days from the first in-interval day; TotalDays is truncated toward
            // zero, so a time of day earlier than that day's time can round a partial day down.
            // Throws if the in-interval array is empty, because element zero is read before any
            // range check.
            var index = (int) dateTimePersian.Subtract(dayDataInInterval[0].DatePersian).TotalDays;
            // Dates outside the in-interval range leave the result Undefined; this method never
            // maps a date into the before or after periods.
            if (IsIndexValidForInInterval(index))
            {
                result.DayIndex = index;
                result.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InIntervalData;
            }
            return result;
        }

        #endregion RealNextDay
    }
}
