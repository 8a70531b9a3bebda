using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    // The copy from NewCalculationDailyWorkParameterTemp, written against another version of the Temp
    // (it reads some 60 members this Temp does not carry); kept out of the build (see README).
    public partial class NewCalculationDailyWorkParameterFinal
    {
        /// <summary>
        /// Copies one intermediate record field by field, combining some groups of its values into
        /// in-shift totals as it goes.
        /// </summary>
        public NewCalculationDailyWorkParameterFinal(NewCalculationDailyWorkParameterTemp valueForConvert)
        {
            // With a null input, every field keeps its language default. Unlike the parameterless
            // constructor, DayAbsentState is not set to Present here, so it holds the enum's zero
            // value.
            if (valueForConvert != null)
            {
                // The intermediate record keeps its own day-absent type, so it goes through the
                // extension converter rather than being assigned directly.
                DayAbsentState = valueForConvert.DayAbsentState.ConvertDayAbsentStateToCalculationDayAbsentStateEnumeration();
                Delay = valueForConvert.Delay;
                Hurry = valueForConvert.Hurry;
                Absence = valueForConvert.Absence;
                Kasr = valueForConvert.Kasr;
                DelayP = valueForConvert.DelayP;
                HurryP = valueForConvert.HurryP;
                AbsenceP = valueForConvert.AbsenceP;
                KasrP = valueForConvert.KasrP;
                DelayJ = valueForConvert.DelayJ;
                HurryJ = valueForConvert.HurryJ;
                AbsenceJ = valueForConvert.AbsenceJ;
                KasrJ = valueForConvert.KasrJ;
                DelayToNull = valueForConvert.DelayToNull;
                HurryToNull = valueForConvert.HurryToNull;
                AbsenceToNull = valueForConvert.AbsenceToNull;
                KasrToNull = valueForConvert.KasrToNull;
                DelayToMilk = valueForConvert.DelayToMilk;
                HurryToMilk = valueForConvert.HurryToMilk;
                AbsenceToMilk = valueForConvert.AbsenceToMilk;
                KasrToMilk = valueForConvert.KasrToMilk;
                DelayToHourlySh = valueForConvert.DelayToHourlySh;
                HurryToHourlySh = valueForConvert.HurryToHourlySh;
                AbsenceToHourlySh = valueForConvert.AbsenceToHourlySh;
                KasrToHourlySh = valueForConvert.KasrToHourlySh;
                MorToKasrP = valueForConvert.MorToKasrP;
                MorToKasr = valueForConvert.MorToKasr;
                MorShToKasrP = valueForConvert.MorShToKasrP;
                MorShToKasr = valueForConvert.MorShToKasr;
                MamToKasrP = valueForConvert.MamToKasrP;
                MamToKasr = valueForConvert.MamToKasr;
                MovajahDelayToKasrP = valueForConvert.MovajahDelayToKasrP;
                MovajahDelayToKasr = valueForConvert.MovajahDelayToKasr;
                // Counts are bytes. An assignment from a wider type would have to narrow
                // explicitly, and byte arithmetic past 255 wraps in an unchecked context.
                CountDelay = valueForConvert.CountDelay;
                CountHurry = valueForConvert.CountHurry;
                CountAbsence = valueForConvert.CountAbsence;
                CountDelayP = valueForConvert.CountDelayP;
                CountHurryP = valueForConvert.CountHurryP;
                CountAbsenceP = valueForConvert.CountAbsenceP;
                CountMorToKasrP = valueForConvert.CountMorToKasrP;
                CountMorToKasr = valueForConvert.CountMorToKasr;
                CountMorShToKasrP = valueForConvert.CountMorShToKasrP;
                CountMorShToKasr = valueForConvert.CountMorShToKasr;
                CountMamToKasrP = valueForConvert.CountMamToKasrP;
                CountMamToKasr = valueForConvert.CountMamToKasr;
                CountMovajahDelayToKasrP = valueForConvert.CountMovajahDelayToKasrP;
                CountMovajahDelayToKasr = valueForConvert.CountMovajahDelayToKasr;
                EzafeNp = valueForConvert.EzafeNp;
                EzafeP = valueForConvert.EzafeP;
                EzafePFlag = valueForConvert.EzafePFlag;
                EzafeNpFlag = valueForConvert.EzafeNpFlag;
                PrevEzafeP = valueForConvert.PrevEzafeP;
                AfterEzafeP = valueForConvert.AfterEzafeP;
                BainEzafeP = valueForConvert.BainEzafeP;
                PrevEzafeNp = valueForConvert.PrevEzafeNp;
                AfterEzafeNp = valueForConvert.AfterEzafeNp;
                BainEzafeNp = valueForConvert.BainEzafeNp;
                PrevEzafePFlag = valueForConvert.PrevEzafePFlag;
                AfterEzafePFlag = valueForConvert.AfterEzafePFlag;
                BainEzafePFlag = valueForConvert.BainEzafePFlag;
                PrevEzafeNpFlag = valueForConvert.PrevEzafeNpFlag;
                AfterEzafeNpFlag = valueForConvert.AfterEzafeNpFlag;
                BainEzafeNpFlag = valueForConvert.BainEzafeNpFlag;
                MamToEzafeP = valueForConvert.MamToEzafeP;
                MamToEzafeNp = valueForConvert.MamToEzafeNp;
                MovajahDelayToEzafeP = valueForConvert.MovajahDelayToEzafeP;
                MovajahDelayToEzafeNp = valueForConvert.MovajahDelayToEzafeNp;
                // Adds the Mam and Mor physical presence in the shift, plus the Mor breakfast and
                // dinner presence, into one total. Lunch presence is not part of it. Example: 30 +
                // 45 + 10 + 5 gives 80 minutes.
                MorMamPhysicalHozourInShift =
                    valueForConvert.MamPhysicalHozourInShift + valueForConvert.MorPhysicalHozourInShift +
                    valueForConvert.MorBreakfastHozourIn + valueForConvert.MorDinnerHozourIn;

                // Breakfast presence in the shift is the Mor and Mam values, each with its
                // ValidHourly variant. Example: 10 + 5 + 0 + 15 gives 30 minutes.
                MorBreakfastHozourInShift = valueForConvert.MorBreakfastHozourIn +
                                            valueForConvert.MorBreakfastHozourInValidHourlyMor +
                                            valueForConvert.MamBreakfastHozourIn +
                                            valueForConvert.MamBreakfastHozourInValidHourlyMam;

                // Lunch uses the same four-part sum as breakfast, built from the lunch fields of
                // the intermediate record.
                MorLunchHozourInShift = valueForConvert.MorLunchHozourIn +
                                        valueForConvert.MorLunchHozourInValidHourlyMor +
                                        valueForConvert.MamLunchHozourIn +
                                        valueForConvert.MamLunchHozourInValidHourlyMam;

                // Dinner uses the same four-part sum as breakfast, built from the dinner fields.
                MorDinnerHozourInShift = valueForConvert.MorDinnerHozourIn +
                                         valueForConvert.MorDinnerHozourInValidHourlyMor +
                                         valueForConvert.MamDinnerHozourIn +
                                         valueForConvert.MamDinnerHozourInValidHourlyMam;

                // Adds exactly four flag values: EzafePFlag, EzafeNpFlag, AfterEzafePFlag and
                // BainEzafePFlag. The Prev flags and the After and Bain Np flags are left out.
                // Example: 60 + 0 + 20 + 10 gives 90.
                EzToTerm = valueForConvert.EzafePFlag + valueForConvert.EzafeNpFlag + valueForConvert.AfterEzafePFlag +
                           valueForConvert.BainEzafePFlag;

                CountHourlyMam1 = valueForConvert.CountHourlyMam1;
                CountHourlyMam2 = valueForConvert.CountHourlyMam2;
                CountHourlyMam3 = valueForConvert.CountHourlyMam3;
                CountHourlyMam4 = valueForConvert.CountHourlyMam4;
                CountHourlyMam5 = valueForConvert.CountHourlyMam5;
                CountHourlyMam6 = valueForConvert.CountHourlyMam6;
                HourlyMam1 = valueForConvert.HourlyMam1;
                HourlyMam2 = valueForConvert.HourlyMam2;
                HourlyMam3 = valueForConvert.HourlyMam3;
                HourlyMam4 = valueForConvert.HourlyMam4;
                HourlyMam5 = valueForConvert.HourlyMam5;
                HourlyMam6 = valueForConvert.HourlyMam6;
                ValidHourlyMam1 = valueForConvert.ValidHourlyMam1;
                ValidHourlyMam2 = valueForConvert.ValidHourlyMam2;
                ValidHourlyMam3 = valueForConvert.ValidHourlyMam3;
                ValidHourlyMam4 = valueForConvert.ValidHourlyMam4;
                ValidHourlyMam5 = valueForConvert.ValidHourlyMam5;
                ValidHourlyMam6 = valueForConvert.ValidHourlyMam6;
                // Stored once at construction as the sum of the six ValidHourlyMam values.
                // Changing a ValidHourlyMam property later does not update this field.
                // SumOfValidHourlyMam is recomputed on each read, so the two can differ after such
                // a change.
                ValidMamInShift = valueForConvert.ValidHourlyMam1 + valueForConvert.ValidHourlyMam2 +
                                  valueForConvert.ValidHourlyMam3 + valueForConvert.ValidHourlyMam4 +
                                  valueForConvert.ValidHourlyMam5 + valueForConvert.ValidHourlyMam6;
                // The Hourly, ValidHourly and Count values for each leave kind are copied as three
                // separate fields. The constructor does not check that they agree.
                CountHourlyJanbazi = valueForConvert.CountHourlyJanbazi;
                CountHourlySport = valueForConvert.CountHourlySport;
                CountHourlyWithSalary1 = valueForConvert.CountHourlyWithSalary1;
                CountHourlyWithSalary2 = valueForConvert.CountHourlyWithSalary2;
                CountHourlyBh1 = valueForConvert.CountHourlyBh1;
                CountHourlyBh2 = valueForConvert.CountHourlyBh2;
                CountHourlyBh3 = valueForConvert.CountHourlyBh3;
                CountHourlyEducational = valueForConvert.CountHourlyEducational;
                CountHourlySh = valueForConvert.CountHourlySh;
                HourlyJanbazi = valueForConvert.HourlyJanbazi;
                HourlySport = valueForConvert.HourlySport;
                HourlyWithSalary1 = valueForConvert.HourlyWithSalary1;
                HourlyWithSalary2 = valueForConvert.HourlyWithSalary2;
                HourlyBh1 = valueForConvert.HourlyBh1;
                HourlyBh2 = valueForConvert.HourlyBh2;
                HourlyBh3 = valueForConvert.HourlyBh3;
                HourlyEducational = valueForConvert.HourlyEducational;
                HourlySh = valueForConvert.HourlySh;
                ValidHourlyJanbazi = valueForConvert.ValidHourlyJanbazi;
                ValidHourlySport = valueForConvert.ValidHourlySport;
                ValidHourlyWithSalary1 = valueForConvert.ValidHourlyWithSalary1;
                ValidHourlyWithSalary2 = valueForConvert.ValidHourlyWithSalary2;
                ValidHourlyBh1 = valueForConvert.ValidHourlyBh1;
                ValidHourlyBh2 = valueForConvert.ValidHourlyBh2;
                ValidHourlyBh3 = valueForConvert.ValidHourlyBh3;
                ValidHourlyEducational = valueForConvert.ValidHourlyEducational;
                ValidHourlySh = valueForConvert.ValidHourlySh;
                MorShToNull = valueForConvert.MorShToNull;
                JanbaziMorIncreament = valueForConvert.JanbaziMorIncreament;
                HourlyServiceDelay = valueForConvert.HourlyServiceDelay;
                ValidHourlyServiceDelay = valueForConvert.ValidHourlyServiceDelay;
                CountHourlyServiceDelay = valueForConvert.CountHourlyServiceDelay;
                HourlyMovajahDelay = valueForConvert.HourlyMovajahDelay;
                ValidHourlyMovajahDelay = valueForConvert.ValidHourlyMovajahDelay;
                CountHourlyMovajahDelay = valueForConvert.CountHourlyMovajahDelay;
                DelayFloatingTime = valueForConvert.DelayFloatingTime;
                HurryFloatingTime = valueForConvert.HurryFloatingTime;
                MorningWork = valueForConvert.MorningWork;
                NightWork = valueForConvert.NightWork;
                NightWorkP = valueForConvert.NightWorkP;
                TotalWork = valueForConvert.TotalWork;
                PhysicalShiftHozour = valueForConvert.PhysicalShiftHozour;
                PhysicalHozour = valueForConvert.PhysicalHozour;
                PhysicalHozourInEzafeNp = valueForConvert.PhysicalHozourInEzafeNp;
                HolidayWork = valueForConvert.HolidayWork;
                BreakfastHozour = valueForConvert.BreakfastHozour;
                LunchHozour = valueForConvert.LunchHozour;
                DinnerHozour = valueForConvert.DinnerHozour;
                MustCountBreakfast = valueForConvert.MustCountBreakfast;
                MustCountLunch = valueForConvert.MustCountLunch;
                MustCountDinner = valueForConvert.MustCountDinner;
                BreakfastTimeInEzafe = valueForConvert.BreakfastTimeInEzafe;
                LunchTimeInEzafe = valueForConvert.LunchTimeInEzafe;
                DinnerTimeInEzafe = valueForConvert.DinnerTimeInEzafe;
                BreakfastTimeInMorSh = valueForConvert.BreakfastTimeInMorSh;
                LunchTimeInMorSh = valueForConvert.LunchTimeInMorSh;
                DinnerTimeInMorSh = valueForConvert.DinnerTimeInMorSh;
                BreakfastTimeInValidMorSh = valueForConvert.BreakfastTimeInValidMorSh;
                LunchTimeInValidMorSh = valueForConvert.LunchTimeInValidMorSh;
                DinnerTimeInValidMorSh = valueForConvert.DinnerTimeInValidMorSh;
                // HasService is taken from the IsIsarEjraee value of the intermediate record, not
                // from a field of the same name.
                HasService = valueForConvert.IsIsarEjraee;
                // IsAllDayKasrDueToOneCard and IsFloatingAppliedToday are not copied from the
                // input and keep their defaults here.
                PTime = valueForConvert.PTime;
                MilkTime = valueForConvert.MilkTime;
                MilkTimeToEzafe = valueForConvert.MilkTimeToEzafe;
            }
        }
    }
}
