using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    /// <summary>
    /// مربوط به محاسبه حقوق
    /// اطلاعات پردازش کامل یک کارمند است که گروه های مختلف دارد
    /// اطلاعات پردازش دوره است
    /// برای پردازش دوباره فقط یک بار پر می شود
    /// </summary>
    public partial class NewCalculationEmployeeWorkData
    {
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

        public int SpecCode1ValueShowFormat
        {
            get
            {
                // The cast to int truncates any fractional part and overflows outside the int
                // range before the value is formatted.
                return ConvertMinutesToHourMinutes((int)SpecCode1Value);
            }
        }

        public int SpecCode2ValueShowFormat
        {
            get
            {
                return ConvertMinutesToHourMinutes((int)SpecCode2Value);
            }
        }

        public int SpecCode3ValueShowFormat
        {
            get
            {
                return ConvertMinutesToHourMinutes((int) SpecCode3Value );
            }
        }

        public int SpecCode4ValueShowFormat
        {
            get
            {
                return ConvertMinutesToHourMinutes((int)SpecCode4Value );
            }
        }

        public int SpecCode5ValueShowFormat
        {
            get
            {
                return ConvertMinutesToHourMinutes((int)SpecCode5Value);
            }
        }

        public int SpecCode6ValueShowFormat
        {
            get
            {
                return ConvertMinutesToHourMinutes((int)SpecCode6Value);
            }
        }

        public int SpecCode7ValueShowFormat
        {
            get
            {
                return ConvertMinutesToHourMinutes((int)SpecCode7Value);
            }
        }

        public int SpecCode8ValueShowFormat
        {
            get
            {
                return ConvertMinutesToHourMinutes((int)SpecCode8Value);
            }
        }

        public int SpecCode9ValueShowFormat
        {
            get
            {
                return ConvertMinutesToHourMinutes((int)SpecCode9Value);
            }
        }

        public int SpecCode10ValueShowFormat
        {
            get
            {
                return ConvertMinutesToHourMinutes((int)SpecCode10Value);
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

        /// <summary>
        /// خطای سطح کارمند یا سیستم وجود دارد
        /// </summary>
        public bool HasEmployeeLevelError
        {
            get
            {
                // This throws if employeeErrors is null, because there is no null guard here,
                // unlike the day list.
                return employeeErrors.Any();
            }
        }

        /// <summary>
        /// خطای سطح روز وجود دارد
        /// </summary>
        public bool HasDayRelatedError
        {
            get
            {
                if (dayDataInInterval != null)
                {
                    // Day-level errors live on each day item, not in employeeErrors, so HasError
                    // has to check both.
                    return dayDataInInterval.Any(itr => itr.HasError);
                }
                return false;
            }
        }

        /// <summary>
        /// کارمند خطا دارد
        /// </summary>
        public bool HasError
        {
            get
            {
                return HasEmployeeLevelError || HasDayRelatedError;
            }
        }

        public void AddError(CalculationProcessErrors processError)
        {
            employeeErrors.Add(processError);
        }

        public CalculationProcessErrors[] GetErrors()
        {
            return employeeErrors.ToArray();
        }

        /// <summary>
        /// Returns a new array on each read. Each CalculationProcessErrors entry is stored in it as
        /// an OperationResultStatus.
        /// </summary>
        public OperationResultStatus[] EmployeeSystemLevelErrors
        {
            get
            {
                var tmp = new List<OperationResultStatus>();
                foreach (var e in employeeErrors)
                {
                    tmp.Add(e);
                }

                return tmp.ToArray();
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

        public void AddFlag(CalculationProcessFlags processFlags)
        {
            employeeFlags.Add(processFlags);
        }

        public CalculationProcessFlags[] GetFlags()
        {
            return employeeFlags.ToArray();
        }

        public bool HasFlag(CalculationProcessFlags flag)
        {
            // Matching uses the collection's Contains, so adding the same flag twice still counts
            // as a single match.
            return employeeFlags.Contains(flag);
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
    }
}
