/*
 * Maps one day's MorMamTimeData record to a result code, and picks daily durations from a few
 * other input records. GetMorMamTypeForTime turns a card number into a kind, and
 * CalculateDailyMorMamTime sends the record to one of five per-kind methods. Each of those methods
 * builds a new CalculationMorMamTimeAndCount, sets CalculationResult and sometimes
 * GivenParameterAre0, and returns it. The per-kind methods share one order of checks: card
 * validity, then a department-on-duty flag or a count, then whether DayStatus is other than
 * Invalid and whether the work program is on call. CalculateGhTime, CalculateEstehghaghiDayTime
 * and GetWorkParameters each return an integer duration chosen from their argument's fields. All
 * methods are static and keep no state of their own.
 */
using System;
using System.Linq;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;

namespace Dalnoro.ServiceShared.HelperAndUtilities
{
    public partial class CrossProjectSharedLogics
    {

        #region Calculate

        /// <summary>
        /// Convenience overload that classifies the card first and then dispatches on the resulting
        /// kind. Cards that match no known list end up as Mission.
        /// </summary>
        public static CalculationMorMamTimeAndCount CalculateDailyMorMamTime(CardNumberEnumeration morMamCardNumber, MorMamTimeData morMamTimeData)
        {
            // The card argument only chooses the kind. The chosen handler then reads
            // morMamTimeData.MorMamCard for its own validity and card checks, so the two values
            // are evaluated independently. Example: passing Es routes to
            // CalculateDailyEstehghaghiTime, which still returns the default result if
            // morMamTimeData.MorMamCard is Invalid.
            return CalculateDailyMorMamTime(GetMorMamTypeForTime(morMamCardNumber), morMamTimeData);
        }

        /// <summary>
        /// Dispatches a kind that is already known to its handler without looking at any card. Each
        /// handler shown only reads morMamTimeData and returns a new result object.
        /// </summary>
        public static CalculationMorMamTimeAndCount CalculateDailyMorMamTime(MorMamTypeForCalculateTime typeOfMorMam, MorMamTimeData morMamTimeData)
        {
            switch (typeOfMorMam)
            {
                case MorMamTypeForCalculateTime.Estehghaghi: return CalculateDailyEstehghaghiTime(morMamTimeData);
                case MorMamTypeForCalculateTime.Bim: return CalculateDailyBimTime(morMamTimeData);
                case MorMamTypeForCalculateTime.Bh: return CalculateDailyBhTime(morMamTimeData);
                case MorMamTypeForCalculateTime.Mission: return CalculateDailyMissionTime(morMamTimeData);
                case MorMamTypeForCalculateTime.OtherMors: return CalculateOtherDailyMorsTime(morMamTimeData);
                // This branch is reached only by an enum value outside the handled kinds.
                // GivenParameterAre0 records whether the card itself was also Invalid.
                default:
                    {
                        CalculationMorMamTimeAndCount calculationMorMamTimeAndCount = new CalculationMorMamTimeAndCount();
                        calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.ErrorInTypeOfMorMam;
                        calculationMorMamTimeAndCount.GivenParameterAre0 = morMamTimeData.MorMamCard == CardNumberEnumeration.Invalid;
                        return calculationMorMamTimeAndCount;
                    }
            }
        }

        /// <summary>
        /// Checks run in a fixed order: invalid card, end-of-day flag, zero count, then the
        /// arrangement. An Invalid card returns the default result with no CalculationResult set.
        /// </summary>
        public static CalculationMorMamTimeAndCount CalculateDailyEstehghaghiTime(MorMamTimeData morMamTimeData)
        {
            // The result starts with its default field values. Each branch below overwrites only
            // CalculationResult and, on on-call days, GivenParameterAre0, so any path that sets
            // nothing returns those defaults.
            CalculationMorMamTimeAndCount calculationMorMamTimeAndCount = new CalculationMorMamTimeAndCount();
            if (morMamTimeData.MorMamCard != CardNumberEnumeration.Invalid)
            {
                // The end-of-day flag wins over every later check. A record that also has a zero
                // count or an on-call day still reports NotExitEndOfDayMoverakhkhasi.
                if (morMamTimeData.EndOfDayMoverakhkhasi)
                {
                    calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.NotExitEndOfDayMoverakhkhasi;
                }
                else if (morMamTimeData.EstehghaghiCount == 0)
                {
                    // A zero EstehghaghiCount ends the evaluation before DayStatus or either
                    // arrangement field is read, so a count of 0 on an on-call day still reports
                    // EstehghaghiCountZero.
                    calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.EstehghaghiCountZero;
                }
                else
                {
                    // For Rasmi the half and n-of-7 results come from RasmiKasrEsthType. Otherwise
                    // they come from KasrEsthType, which yields a different set of result values.
                    if (morMamTimeData.KasrEsthType == KasrEsthTypeEnumeration.Rasmi)
                    {
                        // A DayStatus other than Invalid marks a day outside the normal program.
                        // On-call takes precedence, and GivenParameterAre0 flags when there is
                        // nothing to exclude.
                        if (morMamTimeData.DayStatus != DayStatusEmployeeWorkProgramEnumeration.Invalid)
                        {
                            if (morMamTimeData.WorkProgramIsOnCall)
                            {
                                calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.DayIsOnCall;
                                calculationMorMamTimeAndCount.GivenParameterAre0 = morMamTimeData.NotUseInCalculationCount == 0;
                            }
                            else
                            {
                                // In the Rasmi branch, a non-on-call day outside the program
                                // yields OnlyNotWorkingDayCount. The non-Rasmi branch below yields
                                // NotWorkingDayForKasrEsth for the same inputs.
                                calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.OnlyNotWorkingDayCount;
                            }
                        }
                        else
                        {
                            // Arrangement values not listed here leave CalculationResult at its
                            // default.
                            switch (morMamTimeData.RasmiKasrEsthType)
                            {
                                // Hourly maps to NoKasrEsthForDepartHour in both branches. Only
                                // the half and n-of-7 values get Rasmi-specific codes.
                                case RasmiKasrEsthTypeEnumeration.Hourly: calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.NoKasrEsthForDepartHour; break;
                                case RasmiKasrEsthTypeEnumeration.Half: calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.HalfRasmiDay; break;
                                case RasmiKasrEsthTypeEnumeration.Day3Of7: calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.Day3Of7RasmiDay; break;
                                case RasmiKasrEsthTypeEnumeration.Day4Of7: calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.Day4Of7RasmiDay; break;
                                case RasmiKasrEsthTypeEnumeration.Day5Of7: calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.Day5Of7RasmiDay; break;
                                case RasmiKasrEsthTypeEnumeration.Day6Of7: calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.Day6Of7RasmiDay; break;
                            }
                        }
                    }
                    else
                    {
                        // This is the same DayStatus and on-call test as in the Rasmi branch, and
                        // only the not-on-call result differs.
                        if (morMamTimeData.DayStatus != DayStatusEmployeeWorkProgramEnumeration.Invalid)
                        {
                            if (morMamTimeData.WorkProgramIsOnCall)
                            {
                                calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.DayIsOnCall;
                                calculationMorMamTimeAndCount.GivenParameterAre0 = morMamTimeData.NotUseInCalculationCount == 0;
                            }
                            else
                            {
                                calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.NotWorkingDayForKasrEsth;
                            }
                        }
                        else
                        {
                            // Values not listed, Rasmi included, leave CalculationResult at its
                            // default.
                            switch (morMamTimeData.KasrEsthType)
                            {
                                case KasrEsthTypeEnumeration.Hourly: calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.NoKasrEsthForDepartHour; break;
                                case KasrEsthTypeEnumeration.Half: calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.HalfDay; break;
                                case KasrEsthTypeEnumeration.Day3Of7: calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.Day3Of7; break;
                                case KasrEsthTypeEnumeration.Day4Of7: calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.Day4Of7; break;
                                case KasrEsthTypeEnumeration.Day5Of7: calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.Day5Of7; break;
                                case KasrEsthTypeEnumeration.Day6Of7: calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.Day6Of7; break;
                            }
                        }
                    }
                }
            }
            // Every path reaches this return. The Invalid-card case skips all the nested checks
            // and returns the object as it was constructed.
            return calculationMorMamTimeAndCount;
        }

        /// <summary>
        /// The order of checks matters: an invalid card, then a department on duty, both end the
        /// evaluation before any schedule is considered.
        /// </summary>
        public static CalculationMorMamTimeAndCount CalculateDailyBhTime(MorMamTimeData morMamTimeData)
        {
            // Unlike CalculateDailyEstehghaghiTime, this method reports an Invalid card explicitly
            // as InvalidCard instead of leaving the default result.
            CalculationMorMamTimeAndCount calculationMorMamTimeAndCount = new CalculationMorMamTimeAndCount();
            if (morMamTimeData.MorMamCard == CardNumberEnumeration.Invalid)
            {
                calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.InvalidCard;
            }
            else if (morMamTimeData.DepartmentIsOnDuty)
            {
                calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.InDepartmentOnDuty;
            }
            else if (morMamTimeData.RasmiKasrEsthType == RasmiKasrEsthTypeEnumeration.Hourly)
            {
                // The Hourly branch and the non-Hourly branch below share the on-call handling and
                // the NormalBh result for an ordinary day. They differ only when the day is
                // outside the program and not on call: InBhIsNotWorkingDay here,
                // WorkModeEctraordinary below.
                if (morMamTimeData.DayStatus != DayStatusEmployeeWorkProgramEnumeration.Invalid)
                {
                    if (morMamTimeData.WorkProgramIsOnCall)
                    {
                        calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.DayIsOnCall;
                        // Example: NotUseInCalculationCount 0 on an on-call day gives DayIsOnCall
                        // with GivenParameterAre0 true, while a count of 2 gives the same result
                        // with the flag false.
                        calculationMorMamTimeAndCount.GivenParameterAre0 = morMamTimeData.NotUseInCalculationCount == 0;
                    }
                    else
                    {
                        calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.InBhIsNotWorkingDay;
                    }
                }
                else
                {
                    // DayStatus Invalid is treated as the ordinary scheduled day, so only this
                    // path and its twin below produce NormalBh.
                    calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.NormalBh;
                }
            }
            else
            {
                if (morMamTimeData.DayStatus != DayStatusEmployeeWorkProgramEnumeration.Invalid)
                {
                    if (morMamTimeData.WorkProgramIsOnCall)
                    {
                        calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.DayIsOnCall;
                        calculationMorMamTimeAndCount.GivenParameterAre0 = morMamTimeData.NotUseInCalculationCount == 0;
                    }
                    else
                    {
                        calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.WorkModeEctraordinary;
                    }
                }
                else
                {
                    calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.NormalBh;
                }
            }
            // Every path in this method sets CalculationResult, unlike the arrangement switches in
            // CalculateDailyEstehghaghiTime.
            return calculationMorMamTimeAndCount;
        }

        /// <summary>
        /// Same decision tree as CalculateDailyBhTime, differing only in the normal result,
        /// NormalBim.
        /// </summary>
        public static CalculationMorMamTimeAndCount CalculateDailyBimTime(MorMamTimeData morMamTimeData)
        {
            // An Invalid card and a department on duty end the evaluation here exactly as they do
            // in CalculateDailyBhTime.
            CalculationMorMamTimeAndCount calculationMorMamTimeAndCount = new CalculationMorMamTimeAndCount();
            if (morMamTimeData.MorMamCard == CardNumberEnumeration.Invalid)
            {
                calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.InvalidCard;
            }
            else if (morMamTimeData.DepartmentIsOnDuty)
            {
                calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.InDepartmentOnDuty;
            }
            else if (morMamTimeData.RasmiKasrEsthType == RasmiKasrEsthTypeEnumeration.Hourly)
            {
                if (morMamTimeData.DayStatus != DayStatusEmployeeWorkProgramEnumeration.Invalid)
                {
                    if (morMamTimeData.WorkProgramIsOnCall)
                    {
                        calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.DayIsOnCall;
                        calculationMorMamTimeAndCount.GivenParameterAre0 = morMamTimeData.NotUseInCalculationCount == 0;
                    }
                    else
                    {
                        // The Hourly not-working-day case reuses InBhIsNotWorkingDay, the same
                        // code CalculateDailyBhTime returns. Callers therefore cannot tell the two
                        // kinds apart from this result alone.
                        calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.InBhIsNotWorkingDay;
                    }
                }
                else
                {
                    // NormalBim replaces NormalBh here and on the ordinary-day path of the
                    // non-Hourly branch.
                    calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.NormalBim;
                }
            }
            else
            {
                if (morMamTimeData.DayStatus != DayStatusEmployeeWorkProgramEnumeration.Invalid)
                {
                    if (morMamTimeData.WorkProgramIsOnCall)
                    {
                        calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.DayIsOnCall;
                        calculationMorMamTimeAndCount.GivenParameterAre0 = morMamTimeData.NotUseInCalculationCount == 0;
                    }
                    else
                    {
                        calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.WorkModeEctraordinary;
                    }
                }
                else
                {
                    calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.NormalBim;
                }
            }
            return calculationMorMamTimeAndCount;
        }


        /// <summary>
        /// Handles cards classified as OtherMors. The Ml card and every other card share NormalBh
        /// for an ordinary day and differ only when DayStatus is not Invalid. WorkProgramIsOnCall
        /// is not read, so an on-call day gets the same result as any other day outside the
        /// program, and GivenParameterAre0 is never set.
        /// </summary>
        public static CalculationMorMamTimeAndCount CalculateOtherDailyMorsTime(MorMamTimeData morMamTimeData)
        {
            CalculationMorMamTimeAndCount calculationMorMamTimeAndCount = new CalculationMorMamTimeAndCount();
            if (morMamTimeData.MorMamCard == CardNumberEnumeration.Invalid)
            {
                calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.InvalidCard;
            }
            else if (morMamTimeData.DepartmentIsOnDuty)
            {
                calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.InDepartmentOnDuty;
            }
            else if (morMamTimeData.MorMamCard == CardNumberEnumeration.Ml)
            {
                // Example: an Ml card with DayStatus Invalid gives NormalBh, and the same card
                // with any other DayStatus gives MlOnEctraordinaryDay.
                calculationMorMamTimeAndCount.CalculationResult = (morMamTimeData.DayStatus == DayStatusEmployeeWorkProgramEnumeration.Invalid ? CalculationResultEnumration.NormalBh : CalculationResultEnumration.MlOnEctraordinaryDay);
            }
            else
            {
                // Any non-Ml card lands here, including a card whose record was passed to this
                // method directly rather than through GetMorMamTypeForTime.
                calculationMorMamTimeAndCount.CalculationResult = (morMamTimeData.DayStatus == DayStatusEmployeeWorkProgramEnumeration.Invalid ? CalculationResultEnumration.NormalBh : CalculationResultEnumration.OtherMorsOnEctraordinaryDay);
            }

            return calculationMorMamTimeAndCount;
        }

        /// <summary>
        /// Also serves as the fallback handler for every card that GetMorMamTypeForTime cannot
        /// place elsewhere, so the else branch below covers all such cards other than Mission
        /// itself. Like CalculateOtherDailyMorsTime, it ignores WorkProgramIsOnCall, never sets
        /// GivenParameterAre0, and reports NormalBh for an ordinary day.
        /// </summary>
        public static CalculationMorMamTimeAndCount CalculateDailyMissionTime(MorMamTimeData morMamTimeData)
        {
            CalculationMorMamTimeAndCount calculationMorMamTimeAndCount = new CalculationMorMamTimeAndCount();
            if (morMamTimeData.MorMamCard == CardNumberEnumeration.Invalid)
            {
                calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.InvalidCard;
            }
            else if (morMamTimeData.DepartmentIsOnDuty)
            {
                calculationMorMamTimeAndCount.CalculationResult = CalculationResultEnumration.InDepartmentOnDuty;
            }
            else if (morMamTimeData.MorMamCard == CardNumberEnumeration.Mission)
            {
                // Only the Mission card gets InMissionPartDayOn3Kind on a day outside the program.
                // Every other card in this method gets OtherMorsOnEctraordinaryDay there.
                calculationMorMamTimeAndCount.CalculationResult =
                    (morMamTimeData.DayStatus == DayStatusEmployeeWorkProgramEnumeration.Invalid ?
                        CalculationResultEnumration.NormalBh :
                        CalculationResultEnumration.InMissionPartDayOn3Kind);
            }
            else
            {
                calculationMorMamTimeAndCount.CalculationResult =
                    (morMamTimeData.DayStatus == DayStatusEmployeeWorkProgramEnumeration.Invalid ?
                        CalculationResultEnumration.NormalBh :
                        CalculationResultEnumration.OtherMorsOnEctraordinaryDay);
            }
            return calculationMorMamTimeAndCount;
        }

        /// <summary>
        /// The order of the checks decides the kind. A card present in both lists is classified as
        /// Bh, because that list is checked first.
        /// </summary>
        public static MorMamTypeForCalculateTime GetMorMamTypeForTime(CardNumberEnumeration morMamCardNumber)
        {
            // Single cards are compared directly before the CommonLogic lists are searched, so Es,
            // Mi and Mim keep these kinds even if a list also contains them.
            if (morMamCardNumber == CardNumberEnumeration.Es)
            {
                return MorMamTypeForCalculateTime.Estehghaghi;
            }
            else if (morMamCardNumber == CardNumberEnumeration.Mi || morMamCardNumber == CardNumberEnumeration.Mim)
            {
                return MorMamTypeForCalculateTime.Bim;
            }
            else if (CommonLogic.cardNumberIndicatingOtherMor.Contains(morMamCardNumber))
            {
                return MorMamTypeForCalculateTime.Bh;
            }
            else if (CommonLogic.cardNumberIndicatingOtherMors.Contains(morMamCardNumber))
            {
                return MorMamTypeForCalculateTime.OtherMors;
            }
            else
            {
                // Any card not matched above falls through to Mission, and that includes Invalid
                // unless a list holds it. The Mission handler then reports InvalidCard when the
                // record's own card is Invalid.
                return MorMamTypeForCalculateTime.Mission;
            }
        }

        /// <summary>
        /// Uses the whole-day duration when the employee is on call or the day has a work-program
        /// status other than Invalid; only a plain scheduled day counts the actually missed time.
        /// </summary>
        public static int CalculateGhTime(AbsentTimeData absentTimeData)
        {

            // Example: IsOnCall false with DayStatus Invalid returns GhAccordingMissedTime.
            // Setting IsOnCall true, or any other DayStatus, returns GhDayDuration instead. Both
            // values are returned as given, with no range check.
            return(absentTimeData.IsOnCall || absentTimeData.DayStatus != DayStatusEmployeeWorkProgramEnumeration.Invalid ?
                absentTimeData.GhDayDuration :
                absentTimeData.GhAccordingMissedTime);

        }

        /// <summary>
        /// Non-sick and on-call days return the standard duration before the arrangement is looked
        /// at. Only a sick, not-on-call day reaches the reduced-work fractions.
        /// </summary>
        public static int CalculateEstehghaghiDayTime(EsthDayTimeData esthDayTimeData)
        {
            // This method reads only the sickness and on-call flags, the arrangement fields and
            // the three durations. It does not read DayStatus or any card.
            if (!esthDayTimeData.IsInSick)
            {
                return esthDayTimeData.StandartDayDuration;
            }
            else if (esthDayTimeData.IsOnCall)
            {
                return esthDayTimeData.StandartDayDuration;
            }

            // Rasmi means the arrangement detail is held in RasmiKasrEsthType. Every other value
            // is its own arrangement in KasrEsthType.
            if (esthDayTimeData.KasrEsthType == KasrEsthTypeEnumeration.Rasmi)
            {
                // Only Day3Of7 and Day4Of7 shorten the day. Hourly, Half, Day5Of7 and Day6Of7 fall
                // to the default and keep StandartDayDuration.
                switch (esthDayTimeData.RasmiKasrEsthType)
                {
                    // Integer arithmetic truncates, so the multiply comes before the divide.
                    // Example: DepartDayDuration 480 gives 480 * 2 / 7 = 137, where dividing first
                    // would give 0.
                    case RasmiKasrEsthTypeEnumeration.Day3Of7: return (esthDayTimeData.RasmiDayOfKasrEsth == RasmiDayOfKasrEsthTypeEnumeration.DayOfWeekend ? esthDayTimeData.DepartDayDuration * 2 / 7 : esthDayTimeData.StandartDayDuration);
                    // A 4-of-7 arrangement always takes 4/7 of the department day, whatever the
                    // day of the week. Example: 480 * 4 / 7 = 274 after truncation.
                    case RasmiKasrEsthTypeEnumeration.Day4Of7: return esthDayTimeData.DepartDayDuration * 4 / 7;
                    default: return esthDayTimeData.StandartDayDuration;
                }
            }
            else
            {
                // Example for Day3Of7: with DepartDayDuration 700, a weekend day returns 700 * 2 /
                // 7 = 200, while any other day returns StandartDayDuration unchanged.
                switch (esthDayTimeData.KasrEsthType)
                {
                    // This mirrors the Rasmi switch above, but it is keyed on KasrEsthType itself.
                    // It still reads RasmiDayOfKasrEsth to detect the weekend day.
                    case KasrEsthTypeEnumeration.Day3Of7: return (esthDayTimeData.RasmiDayOfKasrEsth == RasmiDayOfKasrEsthTypeEnumeration.DayOfWeekend ? esthDayTimeData.DepartDayDuration * 2 / 7 : esthDayTimeData.StandartDayDuration);
                    // Same 4/7 rule as the Rasmi case, with no weekend test. With
                    // DepartDayDuration 420 it returns 420 * 4 / 7 = 240 exactly.
                    case KasrEsthTypeEnumeration.Day4Of7: return esthDayTimeData.DepartDayDuration * 4 / 7;
                    // The default covers Hourly, Half, Day5Of7 and Day6Of7, and each of them keeps
                    // the full standard duration.
                    default: return esthDayTimeData.StandartDayDuration;
                }
            }
        }

        /// <summary>
        /// The duration starts at 1 and stays 1 for a sick employee. GivenParameterAre0 then
        /// reports sickness, so callers must check that flag rather than trust Duration.
        /// </summary>
        public static WorkParameterResult GetWorkParameters(WorkParameterData workParameterData)
        {
            // The initial 1 is returned unchanged for a sick employee, because neither lookup
            // below runs in that case.
            int duration = 1;
            if (!workParameterData.IsInSick)
            {
                // When DayStatus is set to anything other than Invalid, the parameter set is
                // picked by the arrangement kind, Rasmi or not. Invalid is treated as the ordinary
                // day.
                if (workParameterData.DayStatus != DayStatusEmployeeWorkProgramEnumeration.Invalid)
                {
                    // Both lookups pass the same WorkParameterSetIndex. Only the set passed in
                    // changes, chosen by whether KasrEsthType is Rasmi, and the value
                    // getWorkParametersValues returns becomes Duration as it is.
                    duration = (workParameterData.KasrEsthType == KasrEsthTypeEnumeration.Rasmi ?
                        getWorkParametersValues(workParameterData.WorkParameterSetForRasmiDay, workParameterData.WorkParameterSetIndex) :
                        getWorkParametersValues(workParameterData.WorkParameterSetForKasrEsthDay, workParameterData.WorkParameterSetIndex));
                }
                else
                {
                    // DayStatus Invalid always selects WorkParameterSetForNormalDay, whatever the
                    // arrangement kind is.
                    duration = getWorkParametersValues(workParameterData.WorkParameterSetForNormalDay, workParameterData.WorkParameterSetIndex);
                }
            }
            WorkParameterResult workParameterResult = new WorkParameterResult();
            // The flag is copied from IsInSick on every call, so a result for an employee who is
            // not sick always carries false.
            workParameterResult.GivenParameterAre0 = workParameterData.IsInSick;
            workParameterResult.Duration = duration;
            return workParameterResult;
        }

        #endregion

    }
}
