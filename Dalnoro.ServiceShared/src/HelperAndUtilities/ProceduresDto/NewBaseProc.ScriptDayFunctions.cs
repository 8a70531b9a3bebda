#region

using System;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

#endregion

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class NewBaseProc : CustomRoutineBase
    {
        #region Calculation

        /// <summary>
        /// پارامتر شماره 409
        /// بر گرداندن شماره طرح کارت مورد استفاده کارمند
        /// </summary>            
        public int NOF_CARD()
        {
            // Counts entries for the current calculation day only.
            return GetEntryCountForDay(currantDayIndex);
        }

        /// <summary>
        /// پارامتر شماره 15
        /// بر گرداندن مجموع ساعت مأموریتهای داخل خط کارمند
        /// </summary>            
        public int MorningTime(int dayIndex)
        {
            // پیش شرط
            if (IsIndexValid(dayIndex))
            {
                // روز مورد نظر -  
                var dayInfo = employeeWorkData.GetCalculationDayRelatedData(dayIndex);
                // With no meal-break info for the day, the default shift start is returned instead
                // of MaxResult.
                if (dayInfo.MorMamInfo == null)
                    return (int)WorkingTimeArrangment.ShiftStartDef;

                // The offset is taken against the day's calculation base, so the result is in that
                // day's own time frame.
                return dayInfo.MorMamInfo.MorMamType.GetTimeByOffset
                                   (employeeWorkData.GetDayCalculationBase(dayIndex))
                                   .GetOffset();
            }
            // MaxResult is the common sentinel for an invalid day; callers must check for it
            // before doing arithmetic.
            return (int)MyConstants.CallResult.MaxResult;

        }

        /// <summary>
        /// پارامتر شماره 15
        /// بر گرداندن مجموع ساعت مأموریتهای داخل خط کارمند
        /// </summary>            
        public int MorningTime()
        {
            // محاسبه مجموع مأموریتهای داخل خط در روز فعلی
            return MorningTime(currantDayIndex);
        }

        /// <summary>
        /// پارامتر شماره 16
        /// بر گرداندن مجموع دقیقه های غیبت کسر برای کارمند
        /// </summary>            
        public int EmployeeFractionalHours(int dayIndex)
        {
            // پیش شرط
            if (IsIndexValid(dayIndex))
            {
                // The fractional part is dropped when ShortFaultTime is cast to int.
                return (int)employeeWorkData.GetCorrectedFaultWorkLoss(dayIndex).ShortFaultTime;
            }
            return (int)MyConstants.CallResult.MaxResult;
        }

        /// <summary>
        /// پارامتر شماره 16
        /// بر گرداندن مجموع دقیقه های غیبت کسر برای کارمند
        /// </summary>            
        public int EmployeeFractionalHours()
        {
            // محاسبه پارامتر پایه بر اساس روز فعلی
            return EmployeeFractionalHours(currantDayIndex);
        }

        public int CalculateDailyMorMamTime(MorMamTypeForCalculateTime typeOfMorMam, int dayIndex)
        {
            // پیش شرط
            if (IsIndexValid(dayIndex))
            {
                // Same gate and sentinel as MorningTime, but the time comes from the caller's
                // meal-break type, not from the day's record.
                return typeOfMorMam.GetMorMamTime
                                   (employeeWorkData.GetDayCalculationBase(dayIndex))
                                   .GetOffset();
            }
            return (int)MyConstants.CallResult.MaxResult;

        }

        public int CalculateDailyMorMamTime(MorMamTypeForCalculateTime typeOfMorMam)
        {
            return CalculateDailyMorMamTime(typeOfMorMam, currantDayIndex);
        }

        /// <summary>
        /// پارامتر شماره 17
        /// بر گرداندن شماره شیفت که کارمند برای روز جاری می خواباند
        /// - برای محاسبات داخلی Emp_Sh_No و A_Shift و ... استفاده می شود
        /// </summary>            
        public ShiftTypeEnumeration Emp_Sh_TypeEnum(int dayIndex)
        {
            // پیش شرط
            if (IsIndexValid(dayIndex))
            {
                // روز مورد نظر - 
                var thisDay = employeeWorkData.GetTodayShiftRelatedInfo(dayIndex);

                // در صورت وجود همه چیز خوب است
                if (thisDay == null)
                    return (ShiftTypeEnumeration)MyConstants.CallResult.MaxResult;

                // ShiftType is cast straight to the enum, so an undefined number passes through
                // unchecked.
                return (ShiftTypeEnumeration)thisDay.ShiftType;
            }
            return (ShiftTypeEnumeration)MyConstants.CallResult.MaxResult;
        }

        /// <summary>
        /// پارامتر شماره 17
        /// بر گرداندن شماره شیفت که کارمند برای روز جاری می خواباند
        /// - برای محاسبات داخلی Emp_Sh_No و A_Shift و ... استفاده می شود
        /// </summary>            
        public ShiftTypeEnumeration Emp_Sh_TypeEnum()
        {
            // محاسبه پارامتر پایه بر اساس روز فعلی
            return Emp_Sh_TypeEnum(currantDayIndex);
        }

        /// <summary>
        /// پارامتر شماره 18
        /// بر گرداندن شماره شیفت که کارمند برای روز جاری می خواباند
        /// - توسط کاربران استفاده می شود
        /// </summary>            
        public int Shift_No(int dayIndex)
        {
            // پیش شرط
            if (IsIndexValid(dayIndex))
            {
                // بگرداد و همان چیزی که خودتان خواسته اید Enum بگیرد و 0 بگرداند اگر رنج اشتباه از
                var todayShiftInfo = employeeWorkData.GetCalculationDayRelatedData(dayIndex).TodayShiftRelatedInfo;
                // A day with no shift info reports MaxResult, the same value as an invalid day.
                if (todayShiftInfo == null)
                    return (int)MyConstants.CallResult.MaxResult;

                return todayShiftInfo.GetShiftTypeNumeric;
            }
            return (int)MyConstants.CallResult.MaxResult;
        }

        /// <summary>
        /// پارامتر شماره 18
        /// بر گرداندن شماره شیفت که کارمند برای روز جاری می خواباند
        /// - توسط کاربران استفاده می شود
        /// </summary>            
        public int Shift_No()
        {
            // محاسبه پارامتر پایه بر اساس روز فعلی
            return Shift_No(currantDayIndex);
        }

        /// <summary>
        /// پارامتر شماره 19
        /// بر گرداندن شماره گروه مرکزی میان وعده مربوطه با تبادل کارمند
        /// - توسط Proc Bridal های داخلی و مدل نرم افزار استفاده می شود
        /// </summary>            
        public short MorMamCode(int dayIndex)
        {
            // پیش شرط
            if (IsIndexValid(dayIndex))
            {
                // Reads MorMamInfo without a null check on the day record itself, relying on
                // IsIndexValid having loaded it.
                var item = employeeWorkData.GetCalculationDayRelatedData(dayIndex).MorMamInfo;

                // در صورت وجود همه چیز خوب است
                if (item == null)
                    return (short)MyConstants.CallResult.MaxResult;

                // شماره گروه مورد نظر از میان وعده کارت

                return item.GroupTypeNumeric;
            }
            return (short)MyConstants.CallResult.MaxResult;
        }

        /// <summary>
        /// پارامتر شماره 19
        /// بر گرداندن شماره گروه مرکزی میان وعده مربوطه با تبادل کارمند
        /// - توسط Proc Bridal های داخلی و مدل نرم افزار استفاده می شود
        /// </summary>            
        public short MorMamCode()
        {
            // محاسبه پارامتر پایه بر اساس روز فعلی
            return MorMamCode(currantDayIndex);
        }

        /// <summary>
        /// پارامتر شماره 19
        /// بر گرداندن شماره گروه مرکزی میان وعده مربوطه با تبادل کارمند
        /// - توسط Proc Bridal های داخلی و مدل نرم افزار استفاده می شود
        /// </summary>            
        public CardNumberEnumeration A_Mor_MamEnum(int dayIndex)
        {
            // The short is cast straight to the card enum, so the MaxResult sentinel comes through
            // as a CardNumberEnumeration value.
            return (CardNumberEnumeration)MorMamCode(dayIndex);
        }

        /// <summary>
        /// پارامتر شماره 19
        /// بر گرداندن شماره گروه مرکزی میان وعده مربوطه با تبادل کارمند
        /// - توسط Proc Bridal های داخلی و مدل نرم افزار استفاده می شود
        /// </summary>            
        public CardNumberEnumeration A_Mor_MamEnum()
        {
            // محاسبه پارامتر پایه بر اساس روز فعلی
            return A_Mor_MamEnum(currantDayIndex);
        }

        /// <summary>
        /// پارامتر شماره 1
        /// بر گرداندن شماره گروه کارمند در روز جاری
        /// </summary>            
        public int GroupNumber(int dayIndex)
        {
            // پیش شرط
            if (IsIndexValid(dayIndex))
            {
                var groupInfo = employeeWorkData.GetCalculationDayRelatedData(dayIndex).GroupDayRelatedInfo;
                // A day with no group info gives MaxResult, the same as an invalid index.
                if (groupInfo == null)
                    return (int)MyConstants.CallResult.MaxResult;

                return groupInfo.GroupNumber;
            }
            return (int)MyConstants.CallResult.MaxResult;
        }

        /// <summary>
        /// پارامتر شماره 1
        /// بر گرداندن شماره گروه کارمند در روز جاری
        /// </summary>            
        public int GroupNumber()
        {
            // محاسبه پارامتر پایه بر اساس روز فعلی
            return GroupNumber(currantDayIndex);
        }
        /// <summary>
        /// پارامتر شماره 23
        /// بر گرداندن آیا روزی که الان محاسبه می شود جزء روز های رمضان است
        /// - به این پارامتر برای رهگیری روز های رمضان در روال محاسبه و اعمال متغیر های استثنا رمضان استفاده می شود
        /// </summary>            
        public bool Is_Ramezan(int dayIndex)
        {
            // پیش شرط
            if (IsIndexValid(dayIndex))
            {
                // An invalid day reports false, so it is never treated as a Ramadan day.
                return employeeWorkData.GetDayCalculationBase(dayIndex).IsRamazan;
            }
            return false;
        }

        /// <summary>
        /// پارامتر شماره 23
        /// بر گرداندن آیا روزی که الان محاسبه می شود جزء روز های رمضان است
        /// - به این پارامتر برای رهگیری روز های رمضان در روال محاسبه و اعمال متغیر های استثنا رمضان استفاده می شود
        /// </summary>            
        public bool Is_Ramezan()
        {
            // محاسبه پارامتر پایه بر اساس روز فعلی
            return Is_Ramezan(currantDayIndex);
        }

        /// <summary>
        /// پارامتر شماره 24
        /// بر گرداندن آیا روزی که در حال محاسبه هستیم روز غیبت است
        /// </summary>            
        public bool Is_Abs(int dayIndex)
        {
            // پیش شرط
            if (IsIndexValid(dayIndex))
            {
                // Absence is any calendar state whose numeric value is greater than
                // CalenEnum.Fault, so the order of CalenEnum members decides this result.
                return (int)employeeWorkData.GetTodayCalenDayRelatedDataInterval(dayIndex).GetTodayCalEnum > (int)CalenEnum.Fault;
            }
            return false;
        }

        /// <summary>
        /// پارامتر شماره 24
        /// بر گرداندن آیا روزی که در حال محاسبه هستیم روز غیبت است
        /// </summary>            
        public bool Is_Abs()
        {
            // محاسبه پارامتر پایه بر اساس روز فعلی
            return Is_Abs(currantDayIndex);
        }

        /// <summary>
        /// پارامتر شماره 25
        /// بر گرداندن وضعیت کارمند در روز جاری
        /// - این متغیر در معادلات داخلی استفاده خواهد شد
        /// </summary>
        public CalenEnum CalenDay(int dayIndex)
        {
            // پیش شرط
            if (IsIndexValid(dayIndex))
            {
                // روز مورد نظر -  
                var todayInfo = employeeWorkData.GetCalculationDayRelatedData(dayIndex);

                // The day's status goes through GetCalenForDayStatus before the cast.
                return (CalenEnum)GetCalenForDayStatus(
                                                        todayInfo.GetTodayCalenDayStatus
                                                      );
            }
            return (CalenEnum)MyConstants.CallResult.MaxResult;
        }

        /// <summary>
        /// پارامتر شماره 25
        /// بر گرداندن وضعیت کارمند در روز جاری
        /// - این متغیر در معادلات داخلی استفاده خواهد شد
        /// </summary>
        public CalenEnum CalenDay()
        {
            // محاسبه پارامتر پایه بر اساس روز فعلی
            return CalenDay(currantDayIndex);
        }

        /// <summary>
        /// پارامتر شماره 26
        /// بر گرداندن  نوع روز کاری برای کارمند در روز مورد نظر  به صورت بیتی
        /// مقادیر بگیرد ser  حالت های پشتیبانی شده در جدول WorkDay
        /// </summary>      
        public WorkDayEnum WorkDay(int dayIndex)
        {
            // ShowAll is the fallback when the index is invalid, so an invalid day still yields a
            // WorkDayEnum value rather than a sentinel.
            var dayWorkProgramStatus = DayStatusEmployeeWorkProgramEnumeration.ShowAll;

            // پیش شرط
            if (IsIndexValid(dayIndex))
            {
                // Reads .Value directly, so a missing flag value on a valid day throws.
                dayWorkProgramStatus = employeeWorkData.GetCalculationDayRelatedData(dayIndex).EmployeeWokProgramControlFlags.Value;
            }

            return WorkDayEnum(dayWorkProgramStatus);
        }

        /// <summary>
        /// پارامتر شماره 26
        /// بر گرداندن  نوع روز کاری برای کارمند در روز مورد نظر  به صورت بیتی
        /// مقادیر بگیرد ser  حالت های پشتیبانی شده در جدول WorkDay
        /// </summary>      
        public WorkDayEnum WorkDay()
        {
            // محاسبه پارامتر پایه بر اساس روز فعلی
            return WorkDay(currantDayIndex);
        }

        /// <summary>
        /// پارامتر شماره 27
        /// آیا روز مورد نظر یک روز غیر کاری اعم از تعطیل، جمعه و شنبه است
        /// </summary>      
        public bool IsHoliday(int dayIndex)
        {
            // Any bit above None counts as a non-working day, so every kind of holiday flag makes
            // this true.
            return WorkDay(dayIndex) > WorkDayEnum.None;
        }

        /// <summary>
        /// پارامتر شماره 27
        /// آیا روز مورد نظر یک روز غیر کاری اعم از تعطیل، جمعه و شنبه است
        /// </summary>      
        public bool IsHoliday()
        {
            return IsHoliday(currantDayIndex);
        }

        /// <summary>
        /// پارامتر شماره 1001
        /// بر گرداندن زمان حضور به دقیقه برای یک کارمند در یک بازه زمانی
        /// </summary>        
        public int ExistTime(int time1, int time2, CardNumberEnumeration status = CardNumberEnumeration.Normal)
        {
            // زمان موجود
            int existTime = 0;

            // پیش شرط
            if (time1 <= time2)
            {
                // زمان پایان جستجو
                int searchEndTime = ReportableMaximumScriptCount;

                // باید مقدار تنظیم شود
                if (searchEndTime > (int)MyConstants.CallResult.Initialize)
                {
                    // Only the Input status uses plain consecutive script pairs; any other status
                    // sums the previous-shift, next-shift and mid-night spans that match that
                    // status.
                    if (status == CardNumberEnumeration.Normal)
                    {
                        // Input mode: each step pairs the script at i - StepByJournal with the
                        // script at i and adds the overlap of that span with [time1, time2].
                        for (var i = (int)MyConstants.CallResult.Initialize; i < searchEndTime; i += MyConstants.StepByCycle)
                        {
                            // The loop condition already keeps i below searchEndTime, so this test
                            // never skips inside this loop.
                            if (i >= searchEndTime)
                                continue;

                            // On the first pass i is Initialize, so the earlier script is read at
                            // an index StepByJournal before it.
                            var itemCurrantScript = GetScript(i - MyConstants.StepByJournal);
                            var itemNextScript = GetScript(i);

                            existTime += GetConstSearchInterval(itemCurrantScript.CalendarTime,
                                itemNextScript.CalendarTime, time1, time2);
                        }
                    }
                    else
                    {
                        // Both buffers start at Initialize; a span is added only when both end up
                        // above Initialize, so a span that was never set contributes nothing.
                        var itemBuffer1Time = (int)MyConstants.CallResult.Initialize;
                        var itemBuffer2Time = (int)MyConstants.CallResult.Initialize;

                        // اسکریپت های ورودی و خروجی شیفت قبل
                        var item = GetEndPreviousShiftScript();
                        if (item != null)
                        {
                            // بررسی مناسب بودن زمان 
                            if (item.ScriptType == status)
                            {
                                // تطبیق بر اساس شماره زمان
                                if (item.BuildEntraceHour > (int)MyConstants.CallResult.Initialize)
                                {
                                    // With BuildEntraceHour set, the span ends at the previous
                                    // shift's closing script and reaches back BuildEntraceHour
                                    // minutes; for example CalendarTime 1440 and BuildEntraceHour
                                    // 60 give 1380 to 1440.
                                    itemBuffer1Time = item.CalendarTime - item.BuildEntraceHour;
                                    itemBuffer2Time = item.CalendarTime;
                                }
                                else if (GetPreviousDayWorkPlaceShiftStartHour < item.CalendarTime)
                                {
                                    // Without BuildEntraceHour, the previous day's workplace shift
                                    // start opens the span, but only when it comes before the
                                    // script time, so a reversed span is never built.
                                    itemBuffer1Time = GetPreviousDayWorkPlaceShiftStartHour;
                                    itemBuffer2Time = item.CalendarTime;
                                }

                                // بررسی مناسب بودن اسکریپت به دست آمده
                                if (itemBuffer1Time > (int)MyConstants.CallResult.Initialize &&
                                    itemBuffer2Time > (int)MyConstants.CallResult.Initialize)
                                {
                                    // زمان موجود
                                    existTime += GetConstSearchInterval(itemBuffer1Time,
                                        itemBuffer2Time, time1, time2);
                                }
                            }
                        }

                        // اسکریپت های ورودی و خروجی شیفت بعد
                        if (searchEndTime > (int)MyConstants.CallResult.Initialize)
                        {
                            // Reset the buffers so values left from the previous-shift block
                            // cannot count a second time for the next-shift script.
                            itemBuffer1Time = (int)MyConstants.CallResult.Initialize;
                            itemBuffer2Time = (int)MyConstants.CallResult.Initialize;

                            item = GetFirstnextDayShiftScript();
                            if (item != null)
                            {
                                if (item.ScriptType == status)
                                {
                                    // تطبیق بر اساس شماره زمان
                                    if (item.BuildEntraceHour > (int) MyConstants.CallResult.Initialize)
                                    {
                                        // The next shift's first script opens the span, which runs
                                        // forward BuildEntraceHour minutes or to the next day's
                                        // workplace shift end, whichever branch applies.
                                        itemBuffer1Time = item.CalendarTime;
                                        itemBuffer2Time = item.CalendarTime + item.BuildEntraceHour;
                                    }
                                    else if (GetNextDayWorkPlaceShiftEndHour > item.CalendarTime)
                                    {
                                        itemBuffer1Time = item.CalendarTime;
                                        itemBuffer2Time = GetNextDayWorkPlaceShiftEndHour;
                                    }

                                    // بررسی مناسب بودن اسکریپت به دست آمده
                                    if (itemBuffer1Time > (int) MyConstants.CallResult.Initialize &&
                                        itemBuffer2Time > (int) MyConstants.CallResult.Initialize)
                                    {
                                        // زمان موجود
                                        existTime += GetConstSearchInterval(itemBuffer1Time,
                                            itemBuffer2Time, time1, time2);
                                    }
                                }
                            }
                        }

                        // شیفت وسط شب
                        for (var i = (int)MyConstants.CallResult.Initialize;
                            i < searchEndTime - (int)MyConstants.CallResult.Max;
                            i += MyConstants.StepByCycle * (int)MyConstants.CallResult.Max)
                        {
                            // Scripts are paired StepByCycle * Max apart, so each pair is an
                            // opening and a closing script of one presence span.
                            var itemBuffer1 = GetScript(i);
                            var itemBuffer2 =
                                    GetScript(i + MyConstants.StepByCycle * (int)MyConstants.CallResult.Max);
                            // The pair is fetched before the bounds test. The loop condition
                            // already keeps the second index below searchEndTime, so this test
                            // does not skip.
                            if (i >= searchEndTime ||
                                i + MyConstants.StepByCycle * (int) MyConstants.CallResult.Max >= searchEndTime)
                                continue;

                            if (itemBuffer1.ScriptType == status)
                            {
                                // تطبیق بر اساس شماره زمان
                                if (itemBuffer1.BuildEntraceHour >
                                    (int)MyConstants.CallResult.Initialize)
                                {
                                    itemBuffer1Time = itemBuffer1.CalendarTime;
                                    // With BuildEntraceHour set, the close is whatever
                                    // GetWorkplaceShiftHour returns for the paired script time and
                                    // the opening time plus BuildEntraceHour.
                                    itemBuffer2Time = GetWorkplaceShiftHour(itemBuffer2.CalendarTime,
                                        itemBuffer1.CalendarTime + itemBuffer1.BuildEntraceHour);
                                }
                                else
                                {
                                    itemBuffer1Time = itemBuffer1.CalendarTime;
                                    itemBuffer2Time = itemBuffer2.CalendarTime;
                                }

                                // Buffers keep their last values between passes, but each pass
                                // that reaches this line sets both first.
                                existTime += GetConstSearchInterval(itemBuffer1Time,
                                    itemBuffer2Time, time1, time2);
                            }
                        }
                    }
                }
            }
            // Returns 0 when time1 > time2 or when ReportableMaximumScriptCount is not above
            // Initialize.
            return existTime;
        }

        /// <summary>
        /// پارامتر شماره 1001
        /// بر گرداندن زمان حضور به دقیقه برای یک کارمند در یک بازه زمانی
        /// </summary>        
        public int ExistTime(int time1, int time2, int status = (int)CardNumberEnumeration.Normal)
        {
            // زمان موجود
            return ExistTime(time1, time2, (CardNumberEnumeration)status);
        }

        /// <summary>
        /// پارامتر شماره 1002
        /// بر گرداندن نتیجه منطقی برای بررسی وضعیت نمایه فعلی
        /// - در این روش نمایه بر اساس اندیس ارسالی بررسی می شود
        /// </summary>        
        public bool IsIndexValid(int dayIndex)
        {

            // A day index is usable only when it lies in [0,
            // CalenderDayMaximumCountInWorkingPeriod) and its day is not flagged
            // HolidayStartsImmediately or FirstFaultWorkMonth; every per-day parameter in this
            // class gates on this check first.
            if (dayIndex >= 0 &&
                dayIndex < employeeWorkData.CalenderDayMaximumCountInWorkingPeriod
                )
            {

                // Read the day's record only after the range test passes, because the lookup is
                // made with the index as given.
                var item = employeeWorkData.GetCalculationDayRelatedData(dayIndex);

                // موردی که یک روز تعطیلی ابتدای پروسه شلوغ و ساعت مبادا تگذاشته باشیم
                if (item.CalculationProcessProgram.Test(CalculationProcessFlags.HolidayStartsImmediately) || item.CalculationProcessProgram.Test(CalculationProcessFlags.FirstFaultWorkMonth))
                    return false;

                return true;
            }

            return false;
        }

        /// <summary>
        /// The weekday comes from the day's Persian date; an invalid day gives the MaxResult
        /// sentinel cast to byte.
        /// </summary>
        private byte ComputePersianWeekDay(int dayIndex)
        {
            if (IsIndexValid(dayIndex))
            {
                var dayInfo = employeeWorkData.GetCalculationDayRelatedData(dayIndex);
                var dayDate = dayInfo.PersianDate;
                return GetWeekDayNumber(dayDate.PersianDayOfWeek);
            }

            return (byte)MyConstants.CallResult.MaxResult;
        }

        /// <summary>
        /// بر گرداندن شماره روز هفته
        /// </summary>        
        public byte A_Shanb_No()
        {
            // محاسبه پارامتر پایه بر اساس روز فعلی
            return ComputePersianWeekDay(currantDayIndex);
        }
        #endregion
    }
}
