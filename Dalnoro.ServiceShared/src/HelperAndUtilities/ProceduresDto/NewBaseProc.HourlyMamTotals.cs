/*
 * Exposes the hourly and daily totals kept in employeeWorkData.CalculationData.HourlyMamValues as
 * typed protected properties of NewBaseProc. Nothing is stored here: each getter reads the field
 * again on every access and passes it through Convert.ToInt32 or Convert.ToByte, and each setter
 * writes straight back into the same field. A write through one property is therefore seen at once
 * by any other code reading that HourlyMamValues object. employeeWorkData, its CalculationData and
 * their HourlyMamValues must all be non-null before any property is touched, or the access throws
 * NullReferenceException.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using System;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
   public partial class NewBaseProc: CustomRoutineBase
    {
            /// <summary>
            /// The setter assigns an int straight to the field, so the field's type must accept an
            /// implicit conversion from int. On the way back, Convert.ToInt32 returns the value
            /// unchanged when it is already an int. If the field is a wider, floating or nullable
            /// type written by other code, a null reads as 0, a fraction is rounded to the nearest
            /// integer with ties to even (2.5 reads as 2, 3.5 as 4), and anything outside the int
            /// range throws OverflowException.
            /// </summary>
            protected int HourlyMam6T
            {
                get { return Convert.ToInt32(employeeWorkData.CalculationData.HourlyMamValues.HourlyMam6t); }
                set { employeeWorkData.CalculationData.HourlyMamValues.HourlyMam6t = value; }
            }
            /// <summary>
            /// The six ValidHourlyMam properties differ only in the tier digit, which also appears
            /// in the field name before a lower-case t. A copy-pasted accessor that reads one
            /// tier's field but writes another's still compiles, so when adding or editing a tier,
            /// both the get and the set must name the same field.
            /// </summary>
            protected int ValidHourlyMam1T
            {
                get { return Convert.ToInt32(employeeWorkData.CalculationData.HourlyMamValues.ValidHourlyMam1t); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.ValidHourlyMam1t = value;
                }
            }
            /// <summary>
            /// Same pass-through pattern as tier 1; only the field suffix 2t changes.
            /// </summary>
            protected int ValidHourlyMam2T
            {
                get { return Convert.ToInt32(employeeWorkData.CalculationData.HourlyMamValues.ValidHourlyMam2t); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.ValidHourlyMam2t = value;
                }
            }
            protected int ValidHourlyMam3T
            {
                get { return Convert.ToInt32(employeeWorkData.CalculationData.HourlyMamValues.ValidHourlyMam3t); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.ValidHourlyMam3t = value;
                }
            }
            /// <summary>
            /// Each tier is an independent field: writing tier 4 leaves tiers 3 and 5 untouched,
            /// and nothing here adds the tiers together.
            /// </summary>
            protected int ValidHourlyMam4T
            {
                get { return Convert.ToInt32(employeeWorkData.CalculationData.HourlyMamValues.ValidHourlyMam4t); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.ValidHourlyMam4t = value;
                }
            }
            protected int ValidHourlyMam5T
            {
                get { return Convert.ToInt32(employeeWorkData.CalculationData.HourlyMamValues.ValidHourlyMam5t); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.ValidHourlyMam5t = value;
                }
            }
            protected int ValidHourlyMam6T
            {
                get { return Convert.ToInt32(employeeWorkData.CalculationData.HourlyMamValues.ValidHourlyMam6t); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.ValidHourlyMam6t = value;
                }
            }
            /// <summary>
            /// The DailyMam tiers follow the same int pass-through as the ValidHourlyMam tiers. A
            /// compound update such as DailyMam1T += n reads the field through the getter and then
            /// writes the sum through the setter. The addition is unchecked by default, so a sum
            /// past int.MaxValue wraps to a negative number instead of throwing.
            /// </summary>
            protected int DailyMam1T
            {
                get { return Convert.ToInt32(employeeWorkData.CalculationData.HourlyMamValues.DailyMam1t); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.DailyMam1t = value;
                }
            }
            protected int DailyMam2T
            {
                get { return Convert.ToInt32(employeeWorkData.CalculationData.HourlyMamValues.DailyMam2t); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.DailyMam2t = value;
                }
            }
            protected int DailyMam3T
            {
                get { return Convert.ToInt32(employeeWorkData.CalculationData.HourlyMamValues.DailyMam3t); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.DailyMam3t = value;
                }
            }
            /// <summary>
            /// Mirrors DailyMam1T for tier 4; the getter's conversion rules are the same.
            /// </summary>
            protected int DailyMam4T
            {
                get { return Convert.ToInt32(employeeWorkData.CalculationData.HourlyMamValues.DailyMam4t); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.DailyMam4t = value;
                }
            }
            protected int DailyMam5T
            {
                get { return Convert.ToInt32(employeeWorkData.CalculationData.HourlyMamValues.DailyMam5t); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.DailyMam5t = value;
                }
            }
            protected int DailyMam6T
            {
                get { return Convert.ToInt32(employeeWorkData.CalculationData.HourlyMamValues.DailyMam6t); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.DailyMam6t = value;
                }
            }
            /// <summary>
            /// The count properties are bytes. The setter cannot write a value outside 0 to 255,
            /// but if other code stores a larger or negative number in the field, Convert.ToByte in
            /// the getter throws OverflowException (for example, 300 or -1). CountDailyMam1T++ is
            /// computed as a byte and, in the default unchecked context, wraps from 255 to 0.
            /// </summary>
            protected byte  CountDailyMam1T
            {
                get { return Convert.ToByte(employeeWorkData.CalculationData.HourlyMamValues.CountDailyMam1t); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.CountDailyMam1t = value;
                }
            }
            /// <summary>
            /// Same byte pass-through as tier 1, over the field with suffix 2t.
            /// </summary>
            protected byte CountDailyMam2T
            {
                get { return Convert.ToByte(employeeWorkData.CalculationData.HourlyMamValues.CountDailyMam2t); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.CountDailyMam2t = value;
                }
            }
            protected byte CountDailyMam3T
            {
                get { return Convert.ToByte(employeeWorkData.CalculationData.HourlyMamValues.CountDailyMam3t); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.CountDailyMam3t = value;
                }
            }
            /// <summary>
            /// Tier 4 count; as with every count here, its pairing with DailyMam4T is only by name
            /// and is not enforced in this file.
            /// </summary>
            protected byte CountDailyMam4T
            {
                get { return Convert.ToByte(employeeWorkData.CalculationData.HourlyMamValues.CountDailyMam4t); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.CountDailyMam4t = value;
                }
            }
            protected byte CountDailyMam5T
            {
                get { return Convert.ToByte(employeeWorkData.CalculationData.HourlyMamValues.CountDailyMam5t); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.CountDailyMam5t = value;
                }
            }
            /// <summary>
            /// Last of the six daily count tiers; the rules from tier 1 apply unchanged.
            /// </summary>
            protected byte CountDailyMam6T
            {
                get { return Convert.ToByte(employeeWorkData.CalculationData.HourlyMamValues.CountDailyMam6t); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.CountDailyMam6t = value;
                }
            }

            /// <summary>
            /// From here on, the property names end in T but the fields they map to do not
            /// (CountHourlyJanbaziT reads CountHourlyJanbazi). Searching for a field name with the
            /// T added will not find these fields.
            /// </summary>
            protected byte CountHourlyJanbaziT
            {
                get { return Convert.ToByte(employeeWorkData.CalculationData.HourlyMamValues.CountHourlyJanbazi); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.CountHourlyJanbazi = value;
                }
            }

            /// <summary>
            /// Byte count with the same 0 to 255 read range and the same wrap on increment as the
            /// daily counts.
            /// </summary>
            protected byte CountHourlySportT
            {
                get { return Convert.ToByte(employeeWorkData.CalculationData.HourlyMamValues.CountHourlySport); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.CountHourlySport = value;
                }
            }

            /// <summary>
            /// The two WithSalary counts are separate fields with suffixes 1 and 2, and neither
            /// property reads or updates the other.
            /// </summary>
            protected byte CountHourlyWithSalary1T
            {
                get { return Convert.ToByte(employeeWorkData.CalculationData.HourlyMamValues.CountHourlyWithSalary1); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.CountHourlyWithSalary1 = value;
                }
            }
            protected byte CountHourlyWithSalary2T
            {
                get { return Convert.ToByte(employeeWorkData.CalculationData.HourlyMamValues.CountHourlyWithSalary2); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.CountHourlyWithSalary2 = value;
                }
            }
            /// <summary>
            /// The Bh property names use mixed case, but the fields use upper-case BH
            /// (CountHourlyBh1T maps to CountHourlyBH1). The same mapping holds for every Bh
            /// property below.
            /// </summary>
            protected byte CountHourlyBh1T
            {
                get { return Convert.ToByte(employeeWorkData.CalculationData.HourlyMamValues.CountHourlyBH1); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.CountHourlyBH1 = value;
                }
            }
            protected byte CountHourlyBh2T
            {
                get { return Convert.ToByte(employeeWorkData.CalculationData.HourlyMamValues.CountHourlyBH2); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.CountHourlyBH2 = value;
                }
            }
            protected byte CountHourlyBh3T
            {
                get { return Convert.ToByte(employeeWorkData.CalculationData.HourlyMamValues.CountHourlyBH3); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.CountHourlyBH3 = value;
                }
            }
            /// <summary>
            /// Byte count over CountHourlyEducational; no other logic is attached.
            /// </summary>
            protected byte CountHourlyEducationalT
            {
                get { return Convert.ToByte(employeeWorkData.CalculationData.HourlyMamValues.CountHourlyEducational); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.CountHourlyEducational = value;
                }
            }
            /// <summary>
            /// Byte count over CountHourlySh; it is independent of the HourlyShT, ValidHourlyShT
            /// and DailyShT values.
            /// </summary>
            protected byte CountHourlyShT
            {
                get { return Convert.ToByte(employeeWorkData.CalculationData.HourlyMamValues.CountHourlySh); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.CountHourlySh = value;
                }
            }
            /// <summary>
            /// The int Hourly properties in this group sit beside the byte counts of the same name.
            /// Only the hourly values use the wider int range; the counts still stop at 255 on
            /// read.
            /// </summary>
            protected int HourlyJanbaziT
            {
                get { return Convert.ToInt32(employeeWorkData.CalculationData.HourlyMamValues.HourlyJanbazi); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.HourlyJanbazi = value;
                }
            }

            /// <summary>
            /// Int pass-through over HourlySport, with the same Convert.ToInt32 rounding and
            /// overflow rules as HourlyMam6T.
            /// </summary>
            protected int HourlySportT
            {
                get { return Convert.ToInt32(employeeWorkData.CalculationData.HourlyMamValues.HourlySport); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.HourlySport = value;
                }
            }

            /// <summary>
            /// HourlyWithSalary1T and HourlyWithSalary2T write distinct fields; setting one never
            /// clears or changes the other.
            /// </summary>
            protected int HourlyWithSalary1T
            {
                get { return Convert.ToInt32(employeeWorkData.CalculationData.HourlyMamValues.HourlyWithSalary1); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.HourlyWithSalary1 = value;
                }
            }
            protected int HourlyWithSalary2T
            {
                get { return Convert.ToInt32(employeeWorkData.CalculationData.HourlyMamValues.HourlyWithSalary2); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.HourlyWithSalary2 = value;
                }
            }
            /// <summary>
            /// Follows the BH field naming noted for the counts: the property HourlyBh1T reads and
            /// writes HourlyBH1.
            /// </summary>
            protected int HourlyBh1T
            {
                get { return Convert.ToInt32(employeeWorkData.CalculationData.HourlyMamValues.HourlyBH1); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.HourlyBH1 = value;
                }
            }
            protected int HourlyBh2T
            {
                get { return Convert.ToInt32(employeeWorkData.CalculationData.HourlyMamValues.HourlyBH2); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.HourlyBH2 = value;
                }
            }
            protected int HourlyBh3T
            {
                get { return Convert.ToInt32(employeeWorkData.CalculationData.HourlyMamValues.HourlyBH3); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.HourlyBH3 = value;
                }
            }
            /// <summary>
            /// Int pass-through over HourlyEducational.
            /// </summary>
            protected int HourlyEducationalT
            {
                get { return Convert.ToInt32(employeeWorkData.CalculationData.HourlyMamValues.HourlyEducational); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.HourlyEducational = value;
                }
            }
            /// <summary>
            /// Int pass-through over HourlySh.
            /// </summary>
            protected int HourlyShT
            {
                get { return Convert.ToInt32(employeeWorkData.CalculationData.HourlyMamValues.HourlySh); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.HourlySh = value;
                }
            }
            /// <summary>
            /// The ValidHourly group has the same category layout as the Hourly group (Janbazi,
            /// Sport, WithSalary1/2, BH1 to BH3, Educational, Sh), but in separate fields. No
            /// getter here derives a Valid value from its Hourly counterpart; each holds only what
            /// was last written to it.
            /// </summary>
            protected int ValidHourlyJanbaziT
            {
                get { return Convert.ToInt32(employeeWorkData.CalculationData.HourlyMamValues.ValidHourlyJanbazi); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.ValidHourlyJanbazi = value;
                }
            }

            protected int ValidHourlySportT
            {
                get { return Convert.ToInt32(employeeWorkData.CalculationData.HourlyMamValues.ValidHourlySport); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.ValidHourlySport = value;
                }
            }

            /// <summary>
            /// Both ValidHourlyWithSalary fields are int pass-throughs, with suffixes 1 and 2.
            /// </summary>
            protected int ValidHourlyWithSalary1T
            {
                get { return Convert.ToInt32(employeeWorkData.CalculationData.HourlyMamValues.ValidHourlyWithSalary1); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.ValidHourlyWithSalary1 = value;
                }
            }
            protected int ValidHourlyWithSalary2T
            {
                get { return Convert.ToInt32(employeeWorkData.CalculationData.HourlyMamValues.ValidHourlyWithSalary2); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.ValidHourlyWithSalary2 = value;
                }
            }
            /// <summary>
            /// The field names keep the upper-case BH here as well (ValidHourlyBH1).
            /// </summary>
            protected int ValidHourlyBh1T
            {
                get { return Convert.ToInt32(employeeWorkData.CalculationData.HourlyMamValues.ValidHourlyBH1); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.ValidHourlyBH1 = value;
                }
            }
            protected int ValidHourlyBh2T
            {
                get { return Convert.ToInt32(employeeWorkData.CalculationData.HourlyMamValues.ValidHourlyBH2); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.ValidHourlyBH2 = value;
                }
            }
            protected int ValidHourlyBh3T
            {
                get { return Convert.ToInt32(employeeWorkData.CalculationData.HourlyMamValues.ValidHourlyBH3); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.ValidHourlyBH3 = value;
                }
            }
            /// <summary>
            /// Int pass-through over ValidHourlyEducational.
            /// </summary>
            protected int ValidHourlyEducationalT
            {
                get { return Convert.ToInt32(employeeWorkData.CalculationData.HourlyMamValues.ValidHourlyEducational); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.ValidHourlyEducational = value;
                }
            }
            /// <summary>
            /// Int pass-through over ValidHourlySh.
            /// </summary>
            protected int ValidHourlyShT
            {
                get { return Convert.ToInt32(employeeWorkData.CalculationData.HourlyMamValues.ValidHourlySh); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.ValidHourlySh = value;
                }
            }
            /// <summary>
            /// DailyShT is the only Daily value in this file outside the numbered DailyMam tiers.
            /// It reads and writes DailySh with the same int conversion rules.
            /// </summary>
            protected int DailyShT
            {
                get { return Convert.ToInt32(employeeWorkData.CalculationData.HourlyMamValues.DailySh); }
                set
                {
                    employeeWorkData.CalculationData.HourlyMamValues.DailySh = value;
                }
            }
    }
}
