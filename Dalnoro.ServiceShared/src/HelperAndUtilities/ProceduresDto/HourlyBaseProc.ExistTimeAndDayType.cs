/*
 * Measures how many seconds of card-based presence fall inside a time window, and reports a
 * day-type code for the current day. ExistTime reads the WaitingCards list as consecutive
 * entry/exit pairs and sums each pair's overlap with the window through
 * HourlyIntersectionAsSecond. For a specific card type it also counts the allowance windows around
 * WaitingScript and LastCard. The integer overload forwards to the enum one, and IsIndexValid
 * gates GetDayTypeCode, which A_Shanb_No applies to CurrentIndex.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class HourlyBaseProc : CustomRoutineBase
    {
        public int ExistTime(int time1, int time2, CardNumberEnumeration status = CardNumberEnumeration.Normal)
        {
            int result = 0;

            // An inverted window yields zero instead of a negative or swapped span.
            if (time1 > time2) return result;

            int count = this.WaitingCards.Count;
            if (count <= 0) return result;

            if (status == CardNumberEnumeration.Normal)
            {
                // Cards are taken in pairs at even positions: index 0 with 1, 2 with 3. With five
                // cards, pairs (0,1) and (2,3) are counted and the trailing card at index 4 is
                // skipped by the check below.
                for (int index = 0; index < count; index += 2)
                {
                    if (index + 2 > count) continue;

                    ScriptDataFile entryCard = WaitingCards[index];
                    ScriptDataFile exitCard = WaitingCards[index + 1];

                    result += this.HourlyIntersectionAsSecond(entryCard.DateTimeAsSecond,
                        exitCard.DateTimeAsSecond,
                        time1, time2);
                }
            }
            //اگر نوع کارت خاصی مورد  پرسش بود
            else
            {
                int start = 0;
                int end = 0;
                // WaitingScript's allowance reaches backward from its time, so a card at second
                // 30000 with CalculationFlagValue 600 contributes the span 29400 to 30000,
                // provided its type matches the requested one.
                ScriptDataFile entryCard = WaitingScript;
                if (entryCard != null)
                {
                    if (entryCard.CardNumberEnumType == status)
                    {
                        if (entryCard.CalculationFlagValue > 0)
                        {
                            start = entryCard.DateTimeAsSecond - entryCard.CalculationFlagValue;
                            end = entryCard.DateTimeAsSecond;
                        }
                        // خصوصیت prop : calculateflagvalue زمان ازاد استفاده برای محاسبه (نسبت به کارت ورود) است. 
                        if (start > 10 && end > 10)
                        {
                            result += this.HourlyIntersectionAsSecond(start, end, time1, time2);
                        }
                    }
                }

                // The exit allowance is only applied when there are at least two waiting cards.
                if (count >= 2)
                {
                    start = 0;
                    end = 0;
                    // LastCard's allowance reaches forward from its time, so 30000 with a value of
                    // 600 gives the span 30000 to 30600.
                    ScriptDataFile exitCard = LastCard;
                    if (exitCard != null)
                    {
                        if (exitCard.CardNumberEnumType == status)
                        {
                            if (exitCard.CalculationFlagValue > 0)
                            {
                                start = exitCard.DateTimeAsSecond;
                                end = exitCard.DateTimeAsSecond + exitCard.CalculationFlagValue;
                            }
                            // خصوصیت prop : calculateflagvalue زمان ازاد استفاده برای محاسبه (نسبت به کارت خروج) است.
                            if (start > 10 && end > 10)
                            {
                                result += this.HourlyIntersectionAsSecond(start, end, time1, time2);
                            }
                        }
                    }
                }
                
                // Only pairs whose entry card has the requested type are counted. Their span runs
                // from the entry time either to the IntersectionInValue of the exit time and the
                // entry time plus allowance, or, when the allowance is zero or less, straight to
                // the exit time.
                for (int index = 0; index < count - 1; index += 2)
                {
                    ScriptDataFile entryCard = this.WaitingCards[index];
                    ScriptDataFile exitCard = this.WaitingCards[index + 1];

                    if ((index < count) && (index + 1 < count))
                    {
                        if (entryCard.CardNumberEnumType == status)
                        {
                            if (entryCard.CalculationFlagValue > 0)
                            {
                                start = entryCard.DateTimeAsSecond;
                                end = this.IntersectionInValue(exitCard.DateTimeAsSecond, entryCard.DateTimeAsSecond + entryCard.CalculationFlagValue);
                            }
                            else
                            {
                                start = entryCard.DateTimeAsSecond;
                                end = exitCard.DateTimeAsSecond;
                            }
                            result += this.HourlyIntersectionAsSecond(start, end, time1, time2);
                        }
                    }
                }
            }

            return result;
        }



        public int ExistTime(int time1, int time2, int status = 0)
        {
            // The int passes through short before becoming the enum, so only its low 16 bits
            // decide the card type.
            return this.ExistTime(time1, time2, (CardNumberEnumeration)(short)status);
        }

        public bool IsIndexValid(int dayIndex)
        {
            // A day is valid only when the index lies inside employeeWorkData and its day type
            // includes the Vaghe or VagheEzafe flag; any other index returns false.
            if (dayIndex >= 0 && dayIndex < this.employeeWorkData.CountOfDays)
            {
                CalculationHourlyDayRelatedDataInInterval dayRelatedDataInInterval = this.employeeWorkData[dayIndex];
                if (dayRelatedDataInInterval.IncludeInDayType(CalculationProcessFlags.Vaghe) || dayRelatedDataInInterval.IncludeInDayType(CalculationProcessFlags.VagheEzafe))
                    return true;
            }

            return false;
        }

        private byte GetDayTypeCode(int index)
        {
            // Invalid days return code 2 without calling CheckHoliday; valid ones return
            // CheckHoliday applied to that day's MyDate.
            return !this.IsIndexValid(index) ? (byte)2 : this.CheckHoliday(this.employeeWorkData[index].MyDate);
        }

        /// <summary>
        /// بررسي کمبود شنبه قبل
        /// </summary>
        public byte A_Shanb_No()
        {
            // Reads CurrentIndex, so the result follows whichever day is current at the time of
            // the call.
            return this.GetDayTypeCode(this.CurrentIndex);
        }


    }
}
