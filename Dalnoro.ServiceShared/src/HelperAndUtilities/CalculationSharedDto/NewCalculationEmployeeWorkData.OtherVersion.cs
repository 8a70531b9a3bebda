using System.Linq;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    // Members written against another version of the code (CalculationHelper stands nowhere); kept
    // out of the build (see README).
    public partial class NewCalculationEmployeeWorkData
    {
        /// <summary>
        /// Read-only view of RemainKardexAtEndDate converted by
        /// CalculationHelper.GetKardexValueShowFormat; it is computed on each read and cannot be
        /// set.
        /// </summary>
        public int RemianKardexAtEndDateShowFormat
        {
            get
            {
                return  CalculationHelper.GetKardexValueShowFormat(RemainKardexAtEndDate);
            }
        }

        // From NewCalculationEmployeeWorkData.SpecCodesAndErrors: the period/group calculation info
        // (CalculationInfo, PeriodCalculationInfo, EmployeeBasicInfo, GroupInfo, eCalculationPart),
        // RemianKardexAtEndDate/WorkDayTime, IgnoreDataFileCheck, CalcDate/ExportedToFile stand
        // nowhere.
        /// <summary>
        /// Returns the employee's own surplus time only while the current calculation part is
        /// PartType and a source record exists; otherwise it falls back to the automatic value held
        /// in CalculationInfo.
        /// </summary>
        public int CMazadTime
        {
            get
            {
                // Group 0 reads from PeriodCalculationInfo, and every other group reads from
                // EmployeeBasicInfo. The same choice is repeated in each CMazad getter and in
                // CEz_Type, so change them together.
                NewCalculationGroupDayRelatedInfo employeePeriodCalculationInfo = 0 == (int)GroupInfo.GroupId ? PeriodCalculationInfo : EmployeeBasicInfo;

                // The null check matters because either source may be unset. A null source quietly
                // uses the automatic value instead of throwing.
                if ((int)CalculationInfo.CalculationPart == (int)eCalculationPart.PartType && employeePeriodCalculationInfo != null)
                {
                    return employeePeriodCalculationInfo.CMazadTime;
                }

                return CalculationInfo.CMazadAutoInchargeTime;

            }            
        }

        /// <summary>
        /// Same selection rule as CMazadTime, but it is keyed to PartR and falls back to
        /// CMazadAutoInchargeTimeR.
        /// </summary>
        public int CMazadTimeR
        {
            get
            {
                NewCalculationGroupDayRelatedInfo employeePeriodCalculationInfo = 0 == (int)GroupInfo.GroupId ? PeriodCalculationInfo : EmployeeBasicInfo;

                if ((int)CalculationInfo.CalculationPart == (int) eCalculationPart.PartR && employeePeriodCalculationInfo != null)
                {
                    return employeePeriodCalculationInfo.CMazadTimeR;
                }

                return CalculationInfo.CMazadAutoInchargeTimeR;

            }            
        }

        /// <summary>
        /// Same selection rule as CMazadTime, but it is keyed to PartRz and falls back to
        /// CMazadAutoInchargeTimeRz.
        /// </summary>
        public int CMazadTimeRz
        {
            get
            {
                NewCalculationGroupDayRelatedInfo employeePeriodCalculationInfo = 0 == (int)GroupInfo.GroupId ? PeriodCalculationInfo : EmployeeBasicInfo;

                if ((int)CalculationInfo.CalculationPart ==(int) eCalculationPart.PartRz && employeePeriodCalculationInfo != null)
                {
                    return employeePeriodCalculationInfo.CMazadTimeRz;
                }

                return CalculationInfo.CMazadAutoInchargeTimeRz;

            }            
        }

        /// <summary>
        /// Display form of CMazadTime. The value is recomputed on every read, so it follows any
        /// change in the calculation part or the group.
        /// </summary>
        public int CMazadTimeShowFormat
        {
            get
            {
                return ConvertMinutesToHourMinutes(CMazadTime);
            }            
        }

        public int CMazadTimeRShowFormat
        {
            get
            {
                return ConvertMinutesToHourMinutes(CMazadTimeR);
            }            
        }

        public int CMazadTimeRzShowFormat
        {
            get
            {
                return ConvertMinutesToHourMinutes(CMazadTimeRz);
            }           
        }

        /// <summary>
        /// Coefficient type, chosen like the surplus times. The employee's value is used only
        /// during PartCoeficient, and otherwise the automatic type is used.
        /// </summary>
        public short CEz_Type
        {
            get
            {
                NewCalculationGroupDayRelatedInfo employeePeriodCalculationInfo = 0 == (int)GroupInfo.GroupId ? PeriodCalculationInfo : EmployeeBasicInfo;

                if ((int)CalculationInfo.CalculationPart == (int)eCalculationPart.PartCoeficient && employeePeriodCalculationInfo != null)
                {
                    return employeePeriodCalculationInfo.CEz_Type;
                }

                return CalculationInfo.CEz_AutoinchargeType;

            }            
        }

        /// <summary>
        /// The result is whole days only, using integer division. For example, 1000 remaining with
        /// WorkDayTime 440 gives 2. A WorkDayTime of 0 throws DivideByZeroException whenever a
        /// remainder exists.
        /// </summary>
        public int RemianKardexAtEndDateDayCount
        {
            get
            {
                if (RemianKardexAtEndDate != null)
                    return RemianKardexAtEndDate.Value / WorkDayTime;
                return 0;
            }
        }

        /// <summary>
        /// True unless the check is enabled and every day has a non-null, empty DataFiles array. A
        /// null day list counts as having data.
        /// </summary>
        public bool HasDataFile
        {
            get
            {
                bool res = true;

                if (!IgnoreDataFileCheck)
                {
                    // A day with null DataFiles makes All false, so one such day keeps the result
                    // true.
                    if (dayDataInInterval != null && dayDataInInterval.All(itr => (itr.DataFiles != null) && (itr.DataFiles.Length == 0)))
                    {
                        res = false;
                    }
                }

                return res;
            }
        }

        public NewCalculationDayErrorInfo[] DayErrors
        {
            get
            {
                if (dayDataInInterval != null)
                {
                    // Only the date and the export state are copied, not the error details. The
                    // result is empty rather than null when there are no days.
                    return dayDataInInterval.Where(itr => itr.HasError).
                        Select(itr =>
                        {
                            var erri = new NewCalculationDayErrorInfo();
                            erri.CalcDate = itr.CalcDate;
                            erri.ExportedToFile = itr.ExportedToFile;
                            return erri;
                        }).ToArray();
                }
                return new NewCalculationDayErrorInfo[] {  };
            }
        }

        public CalculationDayFlagInfo[] DayFlags
        {
            get
            {
                if (dayDataInInterval != null)
                {
                    // Each entry holds the day's flag array and its export state but no date.
                    return dayDataInInterval.Where(itr => itr.HasFlag()).
                        Select(itr =>
                        {
                            var flag = new CalculationDayFlagInfo();
                            flag.Flags = itr.GetFlags();
                            flag.ExportedToFile = itr.ExportedToFile;
                            return flag;
                        }).ToArray();
                }
                return new CalculationDayFlagInfo[] { };
            }
        }

        // From NewCalculationEmployeeWorkData.DictionaryByDate: lookups through position methods and
        // helpers of another version (GetDayPlace, StartToEndDayIndex, DalnoroPubFunction,
        // GetDayWorkDataByIntervalIndex) and the Extract* members (MorMamTimeData/AbsentTimeData of
        // another version) stand nowhere.
        public NewCalculationDayRelatedDataInInterval FindInIntervalDayWorkDataBaseOnDate(PersianDateTime dateTimePersian)
        {
            //position in current interval
            NewCalculationDayPositionInfo currentPosition = FindDatePositionInDayInterval(dateTimePersian);
            // Only a day inside the current period is returned; dates that fall in the past or
            // next period give null.
            if (currentPosition.GetDayPlace() != CalculationDayPlaceEnumeration.CurrentIntervalData)
                return null;
            return GetDayWorkDataByIntervalIndex(currentPosition.StartToEndDayIndex);
        }

        public int DistanceOfTwoDay(NewCalculationDayPositionInfo firstPosition, NewCalculationDayPositionInfo secondPosition)
        {
            // A missing position yields Int32.MaxValue, so a caller comparing against a limit
            // treats the pair as infinitely far apart rather than adjacent.
            if (firstPosition == null || secondPosition == null)
                return Int32.MaxValue;

            int distance = 0;


            // A place that matches no case leaves the distance at 0.
            switch (firstPosition.GetDayPlace())
            {
                case CalculationDayPlaceEnumeration.PastIntervalData:
                {
                    switch (secondPosition.GetDayPlace())
                    {
                        case CalculationDayPlaceEnumeration.PastIntervalData:
                        {
                            // Both days lie in the past period, so the distance is the plain index
                            // difference regardless of which was passed first.
                            distance = (firstPosition.StartToEndDayIndex - secondPosition.StartToEndDayIndex).Abs();
                            break;
                        }
                        case CalculationDayPlaceEnumeration.CurrentIntervalData:
                        {
                            // Assumes the past day precedes the current day: the past period's
                            // length shifts the current index onto the same scale as the past
                            // index, e.g. past index 25 with length 30 and current index 3 gives 3
                            // + 30 - 25 = 8.
                            distance = secondPosition.StartToEndDayIndex + PastIntervalLength - firstPosition.StartToEndDayIndex;
                            break;
                        }
                        case CalculationDayPlaceEnumeration.FutureIntervalData:
                        {
                            // A future day is offset by both the past length and the current
                            // period length, e.g. past index 28 (past length 30), current length
                            // 31 and future index 2 gives 2 + 30 + 31 - 28 = 35.
                            distance = secondPosition.StartToEndDayIndex + PastIntervalLength + IntervalLength - firstPosition.StartToEndDayIndex;
                            break;
                        }
                    }
                    break;
                }
                case CalculationDayPlaceEnumeration.CurrentIntervalData:
                {
                    switch (secondPosition.GetDayPlace())
                    {
                        case CalculationDayPlaceEnumeration.PastIntervalData:
                        {
                            // The pair is swapped so that the earlier period comes first and
                            // reuses the past-period branch; the result does not depend on
                            // argument order.
                            distance = DistanceOfTwoDay(secondPosition, firstPosition);
                            break;
                        }
                        case CalculationDayPlaceEnumeration.CurrentIntervalData:
                        {
                            distance = (firstPosition.StartToEndDayIndex - secondPosition.StartToEndDayIndex).Abs();
                            break;
                        }
                        case CalculationDayPlaceEnumeration.FutureIntervalData:
                        {
                            // The future index is offset by the current period's length, e.g.
                            // current index 29 with length 31 and future index 1 gives 1 + 31 - 29
                            // = 3.
                            distance = secondPosition.StartToEndDayIndex + IntervalLength - firstPosition.StartToEndDayIndex;
                            break;
                        }
                    }
                    break;
                }
                case CalculationDayPlaceEnumeration.FutureIntervalData:
                {
                    switch (secondPosition.GetDayPlace())
                    {
                        case CalculationDayPlaceEnumeration.PastIntervalData:
                        {
                            distance = DistanceOfTwoDay(secondPosition, firstPosition);
                            break;
                        }
                        case CalculationDayPlaceEnumeration.CurrentIntervalData:
                        {
                            distance = DistanceOfTwoDay(secondPosition, firstPosition);
                            break;
                        }
                        case CalculationDayPlaceEnumeration.FutureIntervalData:
                        {
                            distance = (firstPosition.StartToEndDayIndex - secondPosition.StartToEndDayIndex).Abs();
                            break;
                        }
                    }
                    break;
                }
            }
            return distance;
        }

        public MorMamTimeData ExtractMorMamData(NewCalculationDayRelatedDataInInterval dayWorkData)
        {
            // An empty day stops the calculation; the first operation result is reported together
            // with the day's date, and First throws if the day holds no result.
            if (dayWorkData.IsEmpty())
            {
                var operationError = dayWorkData.GetOperationResult().First();
                var errorPlace = "بدنه محاسبات ساعت های اضافه کاری و تاخیر بازگشت برای روز محاسبه نشده";
                throw new DalnoroDomainModelException(operationError, Printer.ConcatString(errorPlace, dayWorkData.DayDate));
            }

            var currentCalculationEmployeeWorkData = ParamFileMonthlyInEndDate;
            // When the day needs no calculation, only the not-calculated flag is set; no times or
            // remaining leave are copied.
            if (dayWorkData.IsFlagSet(CalculationProcessFlags.NotNecessaryToCalculateCurrentDay))
            {
                var itemReturn = new MorMamTimeData();
                itemReturn.SetIsNotCalculatedFlag(dayWorkData.IsEmpployeeHaveErrorInData);
                return itemReturn;
            }

            // Each range is built from a start and an end time string, and the remaining
            // permissions and leave come from the monthly and yearly parameter files taken at the
            // end date, which must be set beforehand.
            MorMamTimeData morMamResult = new MorMamTimeData()
            {
                DayWorkProgramStatus = dayWorkData.DayStatus,
                BusinessTripTime = DalnoroPubFunction.DateRange.ConvertTwoString5To24(dayWorkData.BusinessTripStartTime, dayWorkData.BusinessTripEndTime),
                WalkingInTime = DalnoroPubFunction.DateRange.ConvertTwoString5To24(dayWorkData.WalkingInStartTime, dayWorkData.WalkingInEndTime),
                WalkingOutTime = DalnoroPubFunction.DateRange.ConvertTwoString5To24(dayWorkData.WalkingOutStartTime, dayWorkData.WalkingOutEndTime),
                CalculationOverTimeFoAllOrder = DalnoroPubFunction.DateRange.ConvertTwoString5To24(dayWorkData.XTorlStartTimeStr, dayWorkData.XTorlEndTimeStr),
                LateArrivalTorlDirect = DalnoroPubFunction.DateRange.ConvertTwoString5To24(dayWorkData.TorlHaDirectStartTimeStr, dayWorkData.TorlHaDirectEndTimeStr),
                AdditionalWorkTime = DalnoroPubFunction.DateRange.ConvertTwoString5To24(dayWorkData.TimeMylPlusStartTimeStr, dayWorkData.TimeMylPlusEndTimeStr),
                DelayAfterTolerance = DalnoroPubFunction.DateRange.ConvertTwoString5To24(dayWorkData.AfterToleranceDelayTimeStartTimeStr, dayWorkData.AfterToleranceDelayTimeEndTimeStr),
                AnotherPeriodicHourlyAdditional = DalnoroPubFunction.DateRange.ConvertTwoString5To24(dayWorkData.AnotherPeriodicHourlyAdditionalStartTimeStr, dayWorkData.AnotherPeriodicHourlyAdditionalEndTimeStr),
                AbnormalAdditionalWorkTime = DalnoroPubFunction.DateRange.ConvertTwoString5To24(dayWorkData.UnusualAdditionalWorkingTimeStartTime, dayWorkData.UnusualAdditionalWorkingTimeEndTime),
                HourlyPermissionMonthLeftOver = ParamFileMonthlyInEndDate.HourlyPermissionRemaining,
                HourlyPermissionsCountMonthLeftOver = ParamFileMonthlyInEndDate.HourlyPermissionsCountRemaining,
                DailyLeave = ParamFileMonthlyInEndDate.DailyLeaveRemaining,
                YearlyLeaveHours = ParamFileYearlyInEndDate.YearlyLeaveRemaining,
            };
            // The employee-data-error flag is copied onto the result no matter which figures were
            // filled in.
            morMamResult.SetIsEmployeeHaveErrorInDataFlag(dayWorkData.IsEmpployeeHaveErrorInData);

            #region add extra clac info if exist
            var extraCalc = dayWorkData.ExtraCalcData;
            // Extra user-entered permissions are added in minutes on top of the base figures, and
            // only when the day carries extra calculation data.
            if (extraCalc != null)
            {
                morMamResult.AddOverWorkingByMinute(extraCalc.SumEjazehSaatExcessWork);
                morMamResult.AddLateArrivingByMinute(extraCalc.TotalDelayPermission);
                morMamResult.AddBeforeStartWorkByMinute(extraCalc.TotalBeforeWorkPermission);
                morMamResult.AddRestTimePermissionByMinute(extraCalc.TotalRestPermission);
                morMamResult.AddInDutyPermissionByMinute(extraCalc.TotalInDutyPermission);
                morMamResult.AddWorkingHourPermissionByMinute(extraCalc.TotalWorkingHourPermission);
                morMamResult.AddBeforeWorkPermissionByMinute(extraCalc.TotalBeforeFilterWorkPermission);
                morMamResult.AddAfterLeftPermissionByMinute(extraCalc.TotalAfterLeftPermission);
                morMamResult.AddBeforeLeftPermissionByMinute(extraCalc.TotalBeforeLeftPermission);
                morMamResult.AddSaatKarkardDelayByMinute(extraCalc.TotalSaatKarkardDelayPermission);
                morMamResult.AddOutOfWorkLeaveByMinute(extraCalc.TotalOutOfWorkLeave);
                morMamResult.AddNaharyPermissionByMinute(extraCalc.TotalNaharyPermission);
            }
            #endregion

            return morMamResult;
        }

        public MorMamTimeData ExtractMorMamDataBaseOnInIntervalIndex(int dayIndex)
        {
            // A null from the lookup reaches ExtractMorMamData, whose first call is IsEmpty on the
            // day.
            var dayData = GetDayWorkDataByIntervalIndex(dayIndex);
            return ExtractMorMamData(dayData);
        }

        public MorMamTimeData ExtractMorMamDataBaseOnCalculationIndex(int dayIndex)
        {
            var dayData = GetDayWorkDataByCalculationIndex(dayIndex);
            return ExtractMorMamData(dayData);
        }

        public MorMamTimeData ExtractMorMamDataForCurrentDay()
        {
            var dayData = GetCurrentDayWorkData();
            return ExtractMorMamData(dayData);
        }

        public AbsentTimeData ExtractGhData(NewCalculationDayRelatedDataInInterval dayWorkData)
        {
            if (dayWorkData.IsEmpty())
            {
                var operationError = dayWorkData.GetOperationResult().First();
                var errorPlace = "بدنه محاسبات ساعت های اضافه کاری و تاخیر بازگشت برای روز محاسبه نشده";
                throw new DalnoroDomainModelException(operationError, Printer.ConcatString(errorPlace, dayWorkData.DayDate));
            }
            // The same short-circuit as in ExtractMorMamData: a day that needs no calculation
            // returns a result carrying only the flag.
            if (dayWorkData.IsFlagSet(CalculationProcessFlags.NotNecessaryToCalculateCurrentDay))
            {
                var itemReturn = new AbsentTimeData();
                itemReturn.SetIsNotCalculatedFlag(dayWorkData.IsEmpployeeHaveErrorInData);
                return itemReturn;
            }
            var dayResult = dayWorkData.GetCalculationMorMamTimeAndCount();
            AbsentTimeData ghResult = new AbsentTimeData
            {
                IsNotCalculated = dayResult.IsNotCalculated,
                AbsentTimeInsteadOfDailyLeaveCount = dayResult.AbsentTimeInsteadOfDailyLeaveCount,
                DayWorkProgramStatus = dayWorkData.DayStatus,
                //کسری در صورت عدم کارکرد
                AbsentTimeFraction = CalculationMorMamTimeAndCount.CompareExceptionHappeningTime(dayWorkData.AbsentTimeStartTimeToEndTime, dayWorkData.AbsentTimeHappeningTimeStartTimeToEndTime),
            };
            ghResult.SetIsEmployeeHaveErrorInDataFlag(dayWorkData.IsEmpployeeHaveErrorInData);

            #region add extra clac info if exist
            var extraCalc = dayWorkData.ExtraCalcData;
            if (extraCalc != null)
            {
                // The absence is compared with the day's out-of-duty leave permissions to find the
                // part the company permission covers; this is set only when extra data exists, so
                // otherwise it keeps its default.
                ghResult.AbsentExceptionCompanyPermission = CalculationMorMamTimeAndCount.CompareExceptionHappeningTime(dayWorkData.AbsentTimeStartTimeToEndTime, extraCalc.AllLeaveOutOfDutyPermission);
            }
            #endregion

            return ghResult;
        }

        public AbsentTimeData ExtractGhDataBaseOnInIntervalIndex(int dayIndex)
        {
            var dayData = GetDayWorkDataByIntervalIndex(dayIndex);
            return ExtractGhData(dayData);
        }

        public AbsentTimeData ExtractGhDataBaseOnCalculationIndex(int dayIndex)
        {
            var dayData = GetDayWorkDataByCalculationIndex(dayIndex);
            return ExtractGhData(dayData);
        }

        public AbsentTimeData ExtractGhDataForCurrentDay()
        {
            var dayData = GetCurrentDayWorkData();
            return ExtractGhData(dayData);
        }
    }
}
