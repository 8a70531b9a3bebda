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

        // From .7: the period/group calculation info (CalculationInfo, PeriodCalculationInfo,
        // EmployeeBasicInfo, GroupInfo, eCalculationPart), RemianKardexAtEndDate/WorkDayTime,
        // IgnoreDataFileCheck, CalcDate/ExportedToFile stand nowhere.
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
    }
}
