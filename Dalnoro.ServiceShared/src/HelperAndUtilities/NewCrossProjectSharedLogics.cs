/*
 * Turns one day's time data into minute totals for several kinds of leave, mission and absence.
 * Card numbers are first mapped to a calculation type, and one per-type method then builds a
 * CalculationMorMamTimeAndCount holding Sum and Count. Each per-type daily method tests its data
 * in the same order: IsFriday, then IsHolyDay, then whether GetDateKasr is HbhMvh, then whether
 * the work-program day status is No. All methods are static and read only their argument objects,
 * so no state is shared between calls and calls may come in any order.
 */
using System;
using System.Linq;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.HelperAndUtilities
{
    /// <summary>
    /// Has no fields, so every result depends only on the data object passed in.
    /// </summary>
    public class NewCrossProjectSharedLogics
    {
        #region Public Methods

        /// <summary>
        /// The card number passes through GetMorMamTypeForTime first, so any card that is not
        /// matched there falls through to the OtherMors calculation.
        /// </summary>
        public static CalculationMorMamTimeAndCount CalculateDailyMorMamTime(CardNumberEnumeration morMamCardNumber,
            MorMamTimeData morMamTimeData)
        {
            return CalculateDailyMorMamTime(GetMorMamTypeForTime(morMamCardNumber), morMamTimeData);
        }

        public static CalculationMorMamTimeAndCount CalculateDailyMorMamTime(MorMamTypeForCalculateTime typeOfMorMam, MorMamTimeData morMamTimeData)
        {
            // This preset value, with Sum 0 and Count false, is returned only when typeOfMorMam
            // matches none of the five cases. Otherwise it is replaced by the object the chosen
            // method builds.
            var result = new CalculationMorMamTimeAndCount();
            result.Sum = 0;
            result.Count = false;
            switch (typeOfMorMam)
            {
                case MorMamTypeForCalculateTime.Estehghaghi:
                    result = CalculateDailyEstehghaghiTime(morMamTimeData);
                    break;
                case MorMamTypeForCalculateTime.Bim:
                    result = CalculateDailyBimTime(morMamTimeData);
                    break;
                case MorMamTypeForCalculateTime.Bh:
                    result = CalculateDailyBhTime(morMamTimeData);
                    break;
                case MorMamTypeForCalculateTime.Mission:
                    result = CalculateDailyMissionTime(morMamTimeData);
                    break;
                case MorMamTypeForCalculateTime.OtherMors:
                    result = CalculateOtherDailyMorsTime(morMamTimeData);
                    break;
            }
            return result;
        }

        #endregion

        /// <summary>
        /// Zero on Fridays and TotalWorkTime on holy days. Other days split first on whether
        /// GetDateKasr is HbhMvh and then on day status. A day with a work program gives zero when
        /// IsDayHh is true. Otherwise the HbhMvh path takes the work-program sum and the other path
        /// takes the in/out duration. A day with status No picks a duration by the employee's
        /// salary kasr.
        /// </summary>
        public static CalculationMorMamTimeAndCount CalculateDailyEstehghaghiTime(MorMamTimeData morMamTimeData)
        {
            var result = new CalculationMorMamTimeAndCount();
            if (morMamTimeData.IsFriday())
            {
                result.Sum = 0.ConvertToInt();
            }
            else if (morMamTimeData.IsHolyDay())
            {
                result.Sum = morMamTimeData.TotalWorkTime();
            }
            else
            {
                if (morMamTimeData.GetDateKasr() == KasrEsthTypeEnumeration.HbhMvh)
                {
                    if (morMamTimeData.GetDayStatus() != DayStatusEmployeeWorkProgramEnumeration.No)
                    {
                        if (morMamTimeData.IsDayHh())
                        {
                            result.Sum = 0.ConvertToInt();
                            // Count is cleared only on the zero-sum IsDayHh branches. Every other
                            // branch leaves Count at whatever the constructor gives.
                            result.Count = false;
                        }
                        else
                        {
                            result.Sum = morMamTimeData.GetTotalEmployeeSumWorkProgram();
                        }
                    }
                    else
                    {
                        // Only four kasr values are listed and there is no default. For any other
                        // value, Sum stays at the freshly constructed object's value.
                        switch ((KasrEsthTypeEnumeration)morMamTimeData.GetSalaryForEmployee())
                        {
                            case KasrEsthTypeEnumeration.OneSeventh:
                                result.Sum = morMamTimeData.GetTotalEmployeeEhtesabDurationInHourMinutforSevenSalary();
                                break;
                            case KasrEsthTypeEnumeration.OneSixth:
                                result.Sum = morMamTimeData.GetTotalEmployeeEhtesabDurationInHourMinute();
                                break;
                            case KasrEsthTypeEnumeration.No:
                                result.Sum = morMamTimeData.TotalEmployeeKaraneDurationInHourMinute();
                                break;
                            case KasrEsthTypeEnumeration.WholeEsth:
                                result.Sum = morMamTimeData.GetTotalEmployeeEhtesabDurationInHourMinuteForWholeSalary();
                                break;
                        }
                    }
                }
                else if (morMamTimeData.GetDayStatus() != DayStatusEmployeeWorkProgramEnumeration.No)
                {
                    if (morMamTimeData.IsDayHh())
                    {
                        result.Sum = 0.ConvertToInt();
                        result.Count = false;
                    }
                    else
                    {
                        result.Sum = morMamTimeData.DayInOutDuration();
                    }
                }
                else
                {
                    // Same four kasr values as the HbhMvh branch, but OneSeventh and OneSixth read
                    // Karane durations here, and No reads the plain in/out duration.
                    switch (morMamTimeData.GetSalaryForEmployee())
                    {
                        case KasrEsthTypeEnumeration.OneSeventh:
                            result.Sum = morMamTimeData.GetTotalEmployeeKaraneDurationInHourMinuteForSevenSalary();
                            break;
                        case KasrEsthTypeEnumeration.OneSixth:
                            result.Sum = morMamTimeData.GetTotalEmployeeKaraneDurationInHourMinute();
                            break;
                        case KasrEsthTypeEnumeration.No:
                            result.Sum = morMamTimeData.DayInOutDuration();
                            break;
                        case KasrEsthTypeEnumeration.WholeEsth:
                            // WholeEsth gives zero outside HbhMvh, while in the HbhMvh branch it
                            // gives the whole-salary Ehtesab duration.
                            result.Sum = 0.ConvertToInt();
                            break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Zero on Fridays. Holy days and days with status No take the Karane duration. On a day
        /// with a work program, the HbhMvh branch tests IsHoliDay and the other branch tests
        /// IsDayHh. A true result gives zero with Count false; otherwise Sum is the whole-salary
        /// Karane duration.
        /// </summary>
        public static CalculationMorMamTimeAndCount CalculateDailyBhTime(MorMamTimeData morMamTimeData)
        {
            var result = new CalculationMorMamTimeAndCount();

            if (morMamTimeData.IsFriday())
            {
                result.Sum = 0.ConvertToInt();
            }
            else if (morMamTimeData.IsHolyDay())
            {
                result.Sum = morMamTimeData.GetTotalEmployeeKaraneDurationInHourMinute();
            }
            else if (morMamTimeData.GetDateKasr() == KasrEsthTypeEnumeration.HbhMvh)
            {
                if (morMamTimeData.GetDayStatus() != DayStatusEmployeeWorkProgramEnumeration.No)
                {
                    if (morMamTimeData.IsHoliDay())
                    {
                        result.Sum = 0.ConvertToInt();
                        result.Count = false;
                    }
                    else
                    {
                        result.Sum = morMamTimeData.GetTotalEmployeeKaraneDurationInHourMinuteForWholeSalary();
                    }
                }
                else
                {
                    result.Sum = morMamTimeData.GetTotalEmployeeKaraneDurationInHourMinute();
                }
            }
            else if (morMamTimeData.GetDayStatus() != DayStatusEmployeeWorkProgramEnumeration.No)
            {
                if (morMamTimeData.IsDayHh())
                {
                    result.Sum = 0.ConvertToInt();
                    result.Count = false;
                }
                else
                {
                    result.Sum = morMamTimeData.GetTotalEmployeeKaraneDurationInHourMinuteForWholeSalary();
                }
            }
            else
            {
                result.Sum = morMamTimeData.GetTotalEmployeeKaraneDurationInHourMinute();
            }

            return result;
	    }

        /// <summary>
        /// Follows the same branch order as CalculateDailyBhTime, but differs in two non-zero
        /// work-program results. Under HbhMvh it takes the work-program sum. Otherwise it takes the
        /// whole-salary Ehtesab duration rather than a Karane one.
        /// </summary>
        public static CalculationMorMamTimeAndCount CalculateDailyBimTime(MorMamTimeData morMamTimeData)
        {
            var result = new CalculationMorMamTimeAndCount();

            if (morMamTimeData.IsFriday())
            {
                result.Sum = 0.ConvertToInt();
            }
            else if (morMamTimeData.IsHolyDay())
            {
                result.Sum = morMamTimeData.GetTotalEmployeeKaraneDurationInHourMinute();
            }
            else if (morMamTimeData.GetDateKasr() == KasrEsthTypeEnumeration.HbhMvh)
            {
                if (morMamTimeData.GetDayStatus() != DayStatusEmployeeWorkProgramEnumeration.No)
                {
                    if (morMamTimeData.IsHoliDay())
                    {
                        result.Sum = 0.ConvertToInt();
                        result.Count = false;
                    }
                    else
                    {
                        result.Sum = morMamTimeData.GetTotalEmployeeSumWorkProgram();
                    }
                }
                else
                {
                    result.Sum = morMamTimeData.GetTotalEmployeeKaraneDurationInHourMinute();
                }
            }
            else if (morMamTimeData.GetDayStatus() != DayStatusEmployeeWorkProgramEnumeration.No)
            {
                if (morMamTimeData.IsDayHh())
                {
                    result.Sum = 0.ConvertToInt();
                    result.Count = false;
                }
                else
                {
                    result.Sum = morMamTimeData.GetTotalEmployeeEhtesabDurationInHourMinuteForWholeSalary();
                }
            }
            else
            {
                result.Sum = morMamTimeData.GetTotalEmployeeKaraneDurationInHourMinute();
            }

            return result;
        }

        /// <summary>
        /// No branch here touches Count. Sum is zero only on Fridays. Days with status No always
        /// take the Karane duration, and days with a work program take the whole-salary Ehtesab
        /// duration under HbhMvh and the plain Ehtesab duration otherwise.
        /// </summary>
        public static CalculationMorMamTimeAndCount CalculateOtherDailyMorsTime(MorMamTimeData morMamTimeData)
        {
            var result = new CalculationMorMamTimeAndCount();
            if (morMamTimeData.IsFriday())
            {
                result.Sum = 0;
            }
            else if (morMamTimeData.IsHolyDay())
            {
                result.Sum = morMamTimeData.GetTotalEmployeeKaraneDurationInHourMinute();
            }
            else if (morMamTimeData.GetDateKasr() == KasrEsthTypeEnumeration.HbhMvh)
            {
                result.Sum = morMamTimeData.GetDayStatus() != DayStatusEmployeeWorkProgramEnumeration.No
                    ? morMamTimeData.GetTotalEmployeeEhtesabDurationInHourMinuteForWholeSalary()
                    : morMamTimeData.GetTotalEmployeeKaraneDurationInHourMinute();
            }
            else
            {
                result.Sum = morMamTimeData.GetDayStatus() != DayStatusEmployeeWorkProgramEnumeration.No
                    ? morMamTimeData.GetTotalEmployeeEhtesabDurationInHourMinute()
                    : morMamTimeData.GetTotalEmployeeKaraneDurationInHourMinute();
            }

            return result;
        }

        /// <summary>
        /// The ternaries test day status equal to No, the reverse of CalculateOtherDailyMorsTime,
        /// so the Karane duration is the No case. Work-program days use the mission-specific
        /// Ehtesab durations, the whole-salary one under HbhMvh. Count is never set here.
        /// </summary>
        public static CalculationMorMamTimeAndCount CalculateDailyMissionTime(MorMamTimeData morMamTimeData)
        {
            var result = new CalculationMorMamTimeAndCount();
            if (morMamTimeData.IsFriday())
            {
                result.Sum = 0;
            }
            else if (morMamTimeData.IsHolyDay())
            {
                result.Sum = morMamTimeData.GetTotalEmployeeKaraneDurationInHourMinute();
            }
            else if (morMamTimeData.GetDateKasr() == KasrEsthTypeEnumeration.HbhMvh)
            {
                result.Sum = morMamTimeData.GetDayStatus() == DayStatusEmployeeWorkProgramEnumeration.No
                    ? morMamTimeData.GetTotalEmployeeKaraneDurationInHourMinute()
                    : morMamTimeData.GetTotalEmployeeEhtesabDurationMissionInHourMinuteForWholeSalary();
            }
            else
            {
                result.Sum = morMamTimeData.GetDayStatus() == DayStatusEmployeeWorkProgramEnumeration.No
                    ? morMamTimeData.GetTotalEmployeeKaraneDurationInHourMinute()
                    : morMamTimeData.GetTotalEmployeeEhtesabDurationMissionInHourMinute();
            }

            return result;
        }

        /// <summary>
        /// Defaults to OtherMors, so a card matching none of the checks below still gets a
        /// calculation type.
        /// </summary>
        public static MorMamTypeForCalculateTime GetMorMamTypeForTime(CardNumberEnumeration morMamCardNumber)
        {
            var typeOfMorMam = MorMamTypeForCalculateTime.OtherMors;
            if (morMamCardNumber == CardNumberEnumeration.Estehghaghi)
            {
                typeOfMorMam = MorMamTypeForCalculateTime.Estehghaghi;
            }
            else if (morMamCardNumber == CardNumberEnumeration.Morakhasi ||
                     morMamCardNumber == CardNumberEnumeration.Esti)
            {
                typeOfMorMam = MorMamTypeForCalculateTime.Bim;
            }
            else if (CardNumberSets.BhAccessCardNumbers.Contains(morMamCardNumber))
            {
                typeOfMorMam = MorMamTypeForCalculateTime.Bh;
            }
            else if (CardNumberSets.MissionAccessCardNumbers.Contains(morMamCardNumber))
            {
                typeOfMorMam = MorMamTypeForCalculateTime.Mission;
            }

            return typeOfMorMam;
        }

        /// <summary>
        /// Uses the plain missed-time total only when the day is not a Friday and its status is No.
        /// A Friday, or any day whose status is not No, takes the seventh-salary variant. For
        /// example, a Friday with status No still uses the seventh-salary figure.
        /// </summary>
        public static int CalculateGhTime(AbsentTimeData absentTimeData)
        {
            return !absentTimeData.IsFriday() && absentTimeData.GetDayStatus() == DayStatusEmployeeWorkProgramEnumeration.No
                ? absentTimeData.GetTotalEmployeeMissedWorkTimeInMinute()
                : absentTimeData.GetTotalEmployeeMissedWorkTimeInMinuteForSeventhSalary();
	    }

        /// <summary>
        /// Fridays and holidays return CalculateExtraTime; the later branches are reached only on
        /// ordinary non-Friday days.
        /// </summary>
        public static int CalculateEstehghaghiDayTime(EsthDayTimeData esthDayTimeData)
        {
            int result;
            if (esthDayTimeData.IsFriday())
            {
                result = esthDayTimeData.CalculateExtraTime();
            }
            else if (esthDayTimeData.IsHolyDay())
            {
                result = esthDayTimeData.CalculateExtraTime();
            }
            else if ((KasrEsthTypeEnumeration)esthDayTimeData.GetSalaryForEmployee() == KasrEsthTypeEnumeration.HbhMvh)
            {
                // HolyDayExtra returns GetExtraTimeMinute directly. OneSixth switches to the
                // whole-salary extra time only when the day status is Holiday. Every other
                // estimate falls to CalculateExtraTime.
                switch (esthDayTimeData.CalculateEstimate())
                {
                    case KasrEsthTypeEnumeration.HolyDayExtra:
                        result = esthDayTimeData.GetExtraTimeMinute();
                        break;
                    case KasrEsthTypeEnumeration.OneSixth:
                        result = esthDayTimeData.GetDayStatus() == DayStatusEmployeeWorkProgramEnumeration.Holiday
                            ? esthDayTimeData.CalculateExtraTimeForWholeSalary()
                            : esthDayTimeData.CalculateExtraTime();
                        break;

                    default:
                        result = esthDayTimeData.CalculateExtraTime();
                        break;
                }
            }
            else
            {
                // Mirrors the switch above, but the No estimate, not OneSixth, is the case that
                // varies. On a Holiday day status it uses the ASix salary variant of the extra
                // time.
                switch (esthDayTimeData.CalculateEstimate())
                {
                    case KasrEsthTypeEnumeration.HolyDayExtra:
                        result = esthDayTimeData.GetExtraTimeMinute();
                        break;
                    case KasrEsthTypeEnumeration.No:
                        result = esthDayTimeData.GetDayStatus() == DayStatusEmployeeWorkProgramEnumeration.Holiday
                            ? esthDayTimeData.CalculateExtraTimeForASixSalary()
                            : esthDayTimeData.CalculateExtraTime();
                        break;

                    default:
                        result = esthDayTimeData.CalculateExtraTime();
                        break;
                }
            }

            return result;
        }

	    /// <summary>
	    /// The permission flag is copied into the result, and the minute figure is computed only
	    /// when there is no permission. With permission, CalculateTimeInMinute stays 0.
	    /// </summary>
	    public static WorkParameterResult GetWorkParameters(WorkParameterData workParameterData)
	    {
		    var result = new WorkParameterResult();
		    result.HavePermissionParameterByDefinition = workParameterData.HavePermission();
		    int time = 0;
		    if (!workParameterData.HavePermission())
		    {
			    // Every branch takes a minimum, so the result never exceeds the smaller of its two
			    // inputs. On a work-program day with OneSeventh salary, an in/out duration of 480
			    // and a seven-salary in/out of 420 gives 420. Other salaries cap the in/out time
			    // by TotalWorkTimeSevenSalary. A day with status No caps the seven-salary Karane
			    // duration by the in/out time.
			    time = workParameterData.GetDayStatus() != DayStatusEmployeeWorkProgramEnumeration.No 
				    ? (workParameterData.GetSalaryForEmployee() == KasrEsthTypeEnumeration.OneSeventh 
					    ? Math.Min(workParameterData.DayInOutDurationInMinute(), workParameterData.DayInOutDurationInMinuteSevenSalary())
					    : Math.Min(workParameterData.DayInOutDurationInMinute(), workParameterData.TotalWorkTimeSevenSalary()))
				    : Math.Min(workParameterData.TotalEmployeeKaraneDurationInMinuteSevenSalary(), workParameterData.DayInOutDurationInMinute());
		    }
		    // Holds the value left by the steps above, which is 0 when HavePermission is true.
		    result.CalculateTimeInMinute = time;
		    return result;
	    }
    }
}
