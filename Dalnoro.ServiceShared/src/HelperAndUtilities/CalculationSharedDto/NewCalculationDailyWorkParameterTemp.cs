/*
 * Holds one day's work figures as plain auto-properties, with no constructor, methods or checks,
 * so other code fills and reads it in any order it likes. A new instance starts with every int and
 * byte at 0 and every bool false, so a field nobody set reads as zero. Most figures come in
 * matching sets: a byte Count, an int amount and, in the hourly groups, an int Valid amount under
 * the same suffix. Nothing in the class ties the members of a set together; they are separate
 * properties.
 */
using System.ServiceModel;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    /// <summary>
    /// temporal class for NewCalculationDailyDataContainer
    /// </summary>
    public class NewCalculationDailyWorkParameterTemp
    {
        //********* OverView *********
        public int DelayP { set; get; }
        /// <summary>
        /// Each P property here has a twin ending in Np below. The class keeps no link between the
        /// two, so any sum, split or comparison between them is up to the calling code.
        /// </summary>
        public int HurryP { set; get; }
        public int AbsenceP { set; get; }

        public int DelayNp { set; get; }
        public int HurryNp { set; get; }
        public int AbsenceNp { set; get; }

        /// <summary>
        /// The Kasr amounts are int, and the class fixes no unit for them. Callers must agree on
        /// one unit when they write and read these fields.
        /// </summary>
        public int MorToKasrP { set; get; }
        public int MorToKasrNp { set; get; }
        public int MorShToKasrP { set; get; }
        public int MorShToKasrNp { set; get; }
        public int MamToKasrP { set; get; }
        public int MamToKasrNp { set; get; }
        public int MovajahDelayToKasrP { set; get; }
        public int MovajahDelayToKasrNp { set; get; }

        /// <summary>
        /// Counts are byte, so they range from 0 to 255. In an unchecked context, incrementing 255
        /// gives 0. Casting a larger int keeps only the low byte, so (byte)300 stores 44.
        /// </summary>
        public byte CountDelayP { set; get; }
        public byte CountHurryP { set; get; }
        public byte CountAbsenceP { set; get; }

        public byte CountDelayNp { set; get; }
        public byte CountHurryNp { set; get; }
        public byte CountAbsenceNp { set; get; }

        public byte CountMorToKasrP { set; get; }
        public byte CountMorToKasrNp { set; get; }
        /// <summary>
        /// This P counter is named CountOfMorShToKasrP, while its Np twin and the other counters
        /// drop "Of". Code that matches these properties by name pattern must treat this one
        /// separately.
        /// </summary>
        public byte CountOfMorShToKasrP { set; get; }
        public byte CountMorShToKasrNp { set; get; }
        public byte CountMamToKasrP { set; get; }
        public byte CountMamToKasrNp { set; get; }
        public byte CountMovajahDelayToKasrP { set; get; }
        public byte CountMovajahDelayToKasrNp { set; get; }

        //ezafe
        public int PrevEzafeP { set; get; }
        /// <summary>
        /// Ezafe amounts come in three suffixes: P, Np and Nd. Only P and Np have Flag
        /// counterparts, and no Nd flag exists in any group.
        /// </summary>
        public int AfterEzafeP { set; get; }
        public int BainEzafeP { set; get; }
        public int HolidayEzafeP { set; get; }

        public int PrevEzafeNp { set; get; }
        public int AfterEzafeNp { set; get; }
        public int BainEzafeNp { set; get; }
        public int HolidayEzafeNp { set; get; }

        public int PrevEzafeNd { set; get; }
        public int AfterEzafeNd { set; get; }
        public int BainEzafeNd { set; get; }
        public int HolidayEzafeNd { set; get; }

        //flags          

        public int PrevEzafePFlag { set; get; }
        /// <summary>
        /// Flags are int, not bool, so any integer is accepted. Their meaning rests entirely on the
        /// code that reads them, and they stay 0 until set.
        /// </summary>
        public int AfterEzafePFlag { set; get; }
        public int BainEzafePFlag { set; get; }
        public int HolidayEzafePFlag { set; get; }

        public int PrevEzafeNpFlag { set; get; }
        public int AfterEzafeNpFlag { set; get; }
        public int BainEzafeNpFlag { set; get; }
        public int HolidayEzafeNpFlag { set; get; }

        /// <summary>
        /// This MamTo flag block mirrors the ezafe flag block above, one flag per Prev, After, Bain
        /// and Holiday slot, for both P and Np.
        /// </summary>
        public int MamToPrevEzafePFlag { set; get; }
        public int MamToAfterEzafePFlag { set; get; }
        public int MamToBainEzafePFlag { set; get; }
        public int MamToHolidayEzafePFlag { set; get; }

        public int MamToPrevEzafeNpFlag { set; get; }
        public int MamToAfterEzafeNpFlag { set; get; }
        public int MamToBainEzafeNpFlag { set; get; }
        public int MamToHolidayEzafeNpFlag { set; get; }

        //mam to ezafe
        public int MamToPrevEzafeP { set; get; }
        /// <summary>
        /// Each MamTo amount has the same Prev, After, Bain and Holiday slots as the plain ezafe
        /// amounts. An amount here changes nothing in the matching flag or plain amount.
        /// </summary>
        public int MamToAfterEzafeP { set; get; }
        public int MamToBainEzafeP { set; get; }
        public int MamToHolidayEzafeP { set; get; }

        public int MamToPrevEzafeNp { set; get; }
        public int MamToAfterEzafeNp { set; get; }
        public int MamToBainEzafeNp { set; get; }
        public int MamToHolidayEzafeNp { set; get; }

        public int MamToPrevEzafeNd { set; get; }
        public int MamToAfterEzafeNd { set; get; }
        public int MamToBainEzafeNd { set; get; }
        public int MamToHolidayEzafeNd { set; get; }

        //movajah delay to ezafe
        public int MovajahDelayToPrevEzafePFlag { set; get; }
        /// <summary>
        /// The MovajahDelay blocks repeat the MamTo pattern: P flags, P amounts, Np amounts, Np
        /// flags and Nd amounts, each covering the four ezafe slots.
        /// </summary>
        public int MovajahDelayToAfterEzafePFlag { set; get; }
        public int MovajahDelayToBainEzafePFlag { set; get; }
        public int MovajahDelayToHolidayEzafePFlag { set; get; }

        public int MovajahDelayToPrevEzafeP { set; get; }
        public int MovajahDelayToAfterEzafeP { set; get; }
        public int MovajahDelayToBainEzafeP { set; get; }
        public int MovajahDelayToHolidayEzafeP { set; get; }

        public int MovajahDelayToPrevEzafeNp { set; get; }
        public int MovajahDelayToAfterEzafeNp { set; get; }
        public int MovajahDelayToBainEzafeNp { set; get; }
        public int MovajahDelayToHolidayEzafeNp { set; get; }

        public int MovajahDelayToPrevEzafeNpFlag { set; get; }
        public int MovajahDelayToAfterEzafeNpFlag { set; get; }
        public int MovajahDelayToBainEzafeNpFlag { set; get; }
        public int MovajahDelayToHolidayEzafeNpFlag { set; get; }

        public int MovajahDelayToPrevEzafeNd { set; get; }
        public int MovajahDelayToAfterEzafeNd { set; get; }
        public int MovajahDelayToBainEzafeNd { set; get; }
        public int MovajahDelayToHolidayEzafeNd { set; get; }

        //********* PhysicalIn *********

        //hourly
        public byte CountHourlyMam1 { set; get; }
        /// <summary>
        /// The numbered hourly groups run from 1 to 6. Count, amount and Valid amount with the same
        /// number belong together. Nothing enforces that a Valid amount stays at or below its raw
        /// amount.
        /// </summary>
        public byte CountHourlyMam2 { set; get; }
        public byte CountHourlyMam3 { set; get; }
        public byte CountHourlyMam4 { set; get; }
        public byte CountHourlyMam5 { set; get; }
        public byte CountHourlyMam6 { set; get; }

        public int HourlyMam1 { set; get; }
        public int HourlyMam2 { set; get; }
        public int HourlyMam3 { set; get; }
        public int HourlyMam4 { set; get; }
        public int HourlyMam5 { set; get; }
        public int HourlyMam6 { set; get; }

        public int ValidHourlyMam1 { set; get; }
        public int ValidHourlyMam2 { set; get; }
        public int ValidHourlyMam3 { set; get; }
        public int ValidHourlyMam4 { set; get; }
        public int ValidHourlyMam5 { set; get; }
        public int ValidHourlyMam6 { set; get; }

        /// <summary>
        /// ValidMamInShift is a single int with no per-number split and no matching Count field.
        /// </summary>
        public int ValidMamInShift { set; get; }

        //hourlyTwo
        public byte CountHourlyJanbazi { set; get; }
        public byte CountHourlySport { set; get; }
        /// <summary>
        /// Each hourly kind below has the same Count, amount and Valid trio as the numbered groups
        /// above, matched by suffix.
        /// </summary>
        public byte CountHourlyWithSalary1 { set; get; }
        public byte CountHourlyWithSalary2 { set; get; }
        public byte CountHourlyBh1 { set; get; }
        public byte CountHourlyBh2 { set; get; }
        public byte CountHourlyBh3 { set; get; }
        public byte CountHourlyEducational { set; get; }
        public byte CountHourlySh { set; get; }

        public int HourlyJanbazi { set; get; }
        public int HourlySport { set; get; }
        public int HourlyWithSalary1 { set; get; }
        public int HourlyWithSalary2 { set; get; }
        public int HourlyBh1 { set; get; }
        public int HourlyBh2 { set; get; }
        public int HourlyBh3 { set; get; }
        public int HourlyEducational { set; get; }
        public int HourlySh { set; get; }

        public int ValidHourlyJanbazi { set; get; }
        public int ValidHourlySport { set; get; }
        public int ValidHourlyWithSalary1 { set; get; }
        public int ValidHourlyWithSalary2 { set; get; }
        public int ValidHourlyBh1 { set; get; }
        public int ValidHourlyBh2 { set; get; }
        public int ValidHourlyBh3 { set; get; }
        public int ValidHourlyEducational { set; get; }
        public int ValidHourlySh { set; get; }

        //************ Delay 

        //hourly
        public byte CountHourlyMovajahDelay { set; get; }
        public byte CountHourlyServiceDelay { set; get; }

        /// <summary>
        /// The amount and Valid fields list Service before Movajah, while the counts list Movajah
        /// first. Map these fields by name, not by position.
        /// </summary>
        public int HourlyServiceDelay { set; get; }
        public int HourlyMovajahDelay { set; get; }

        public int ValidHourlyServiceDelay { set; get; }
        public int ValidHourlyMovajahDelay { set; get; }

        //****** Shift Overview

        public int MorningWork { set; get; }
        /// <summary>
        /// The shift totals are independent ints. The class does not keep PhysicalHozour equal to
        /// any sum of the other fields.
        /// </summary>
        public int NightWork { set; get; }
        public int PhysicalShiftHozour { set; get; }
        public int PhysicalHozour { set; get; }
        public int PhysicalHozourInEzafeNp { set; get; }
        public int HolidayWork { set; get; }

        //Hozour
        public int BreakfastHozour { set; get; }
        /// <summary>
        /// The meal Hozour amounts sit beside the MustCount flags below. Nothing in the class makes
        /// an amount depend on its flag.
        /// </summary>
        public int LunchHozour { set; get; }
        public int DinnerHozour { set; get; }

        /// <summary>
        /// These bools stay false until a caller sets them, so a fresh instance reports every meal
        /// flag as off.
        /// </summary>
        public bool MustCountBreakfast { set; get; }
        public bool MustCountLunch { set; get; }
        public bool MustCountDinner { set; get; }

        //ezafe
        public int BreakfastTimeInEzafe { set; get; }
        /// <summary>
        /// The meal times inside ezafe are kept apart from the MorSh and valid MorSh meal times
        /// below. The same meal can therefore hold three different values.
        /// </summary>
        public int LunchTimeInEzafe { set; get; }
        public int DinnerTimeInEzafe { set; get; }

        //***** MorSh
        public int BreakfastTimeInMorSh { set; get; }
        /// <summary>
        /// The MorSh meal times are separate fields from the valid MorSh ones that follow, and no
        /// rule links the two sets.
        /// </summary>
        public int LunchTimeInMorSh { set; get; }
        public int DinnerTimeInMorSh { set; get; }

        //valid morSh
        public int BreakfastTimeInValidMorSh { set; get; }
        /// <summary>
        /// The valid MorSh meal times close the class. Like every field here, each one reads 0
        /// until written.
        /// </summary>
        public int LunchTimeInValidMorSh { set; get; }
        public int DinnerTimeInValidMorSh { set; get; }
    }
}
