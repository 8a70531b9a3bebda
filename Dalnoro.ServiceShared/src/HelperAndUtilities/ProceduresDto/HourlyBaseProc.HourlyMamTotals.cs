/*
 * Exposes values nested deep inside employeeWorkData as flat protected int and byte properties,
 * which code in HourlyBaseProc and its subclasses can read and update by a short name. None of
 * these properties keeps state of its own. Each get reads the target member on every call, and
 * each set writes straight into it, so a value set here is what any other reader of
 * employeeWorkData sees next, and the reverse holds too. The properties come in groups. Numbered
 * Mam values cover assistance coefficients, validated hourly and daily deductions, and daily
 * deduction counts. Hourly work reward items cover counts, values and validated values. Each
 * accessor walks its whole member path at call time, so a null reference anywhere on that path
 * makes the access throw NullReferenceException.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class HourlyBaseProc : CustomRoutineBase
    {
        /// <summary>
        /// Coefficient group: HourlyMam2T to HourlyMam6T map one to one onto Mam2 to Mam6 of
        /// EmployeeAssistance.AssistanceValueCoefficients. The numbering in this group starts at 2,
        /// unlike the deduction groups below, which start at 1.
        /// </summary>
        protected int HourlyMam2T
        {
            get
            {
                return employeeWorkData.EmployeeAssistance.AssistanceValueCoefficients.Mam2;
            }
            set
            {
                // A compound update such as HourlyMam2T += n runs the getter and then this setter,
                // so it reads and rewrites the coefficient held in employeeWorkData.
                employeeWorkData.EmployeeAssistance.AssistanceValueCoefficients.Mam2 = value;
            }
        }
        protected int HourlyMam3T
        {
            get
            {
                return employeeWorkData.EmployeeAssistance.AssistanceValueCoefficients.Mam3;
            }
            set
            {
                employeeWorkData.EmployeeAssistance.AssistanceValueCoefficients.Mam3 = value;
            }
        }
        protected int HourlyMam4T
        {
            get
            {
                return employeeWorkData.EmployeeAssistance.AssistanceValueCoefficients.Mam4;
            }
            set
            {
                employeeWorkData.EmployeeAssistance.AssistanceValueCoefficients.Mam4 = value;
            }
        }
        protected int HourlyMam5T
        {
            get
            {
                return employeeWorkData.EmployeeAssistance.AssistanceValueCoefficients.Mam5;
            }
            set
            {
                employeeWorkData.EmployeeAssistance.AssistanceValueCoefficients.Mam5 = value;
            }
        }
        protected int HourlyMam6T
        {
            get
            {
                return employeeWorkData.EmployeeAssistance.AssistanceValueCoefficients.Mam6;
            }
            set
            {
                employeeWorkData.EmployeeAssistance.AssistanceValueCoefficients.Mam6 = value;
            }
        }


        /// <summary>
        /// Validated hourly deductions: ValidHourlyMam1T to ValidHourlyMam6T map to Mam1 to Mam6 of
        /// Validation.ValidHourlyDeductions. That member path is different from the coefficient
        /// path above, even though the member names Mam2 to Mam6 repeat.
        /// </summary>
        protected int ValidHourlyMam1T
        {
            get
            {
                return employeeWorkData.Validation.ValidHourlyDeductions.Mam1;
            }
            set
            {
                employeeWorkData.Validation.ValidHourlyDeductions.Mam1 = value;
            }
        }
        protected int ValidHourlyMam2T
        {
            get
            {
                return employeeWorkData.Validation.ValidHourlyDeductions.Mam2;
            }
            set
            {
                employeeWorkData.Validation.ValidHourlyDeductions.Mam2 = value;
            }
        }
        protected int ValidHourlyMam3T
        {
            get
            {
                return employeeWorkData.Validation.ValidHourlyDeductions.Mam3;
            }
            set
            {
                employeeWorkData.Validation.ValidHourlyDeductions.Mam3 = value;
            }
        }
        /// <summary>
        /// The Nth property always maps to MamN in this group, for example ValidHourlyMam4T to
        /// ValidHourlyDeductions.Mam4.
        /// </summary>
        protected int ValidHourlyMam4T
        {
            get
            {
                return employeeWorkData.Validation.ValidHourlyDeductions.Mam4;
            }
            set
            {
                employeeWorkData.Validation.ValidHourlyDeductions.Mam4 = value;
            }
        }
        protected int ValidHourlyMam5T
        {
            get
            {
                return employeeWorkData.Validation.ValidHourlyDeductions.Mam5;
            }
            set
            {
                employeeWorkData.Validation.ValidHourlyDeductions.Mam5 = value;
            }
        }
        protected int ValidHourlyMam6T
        {
            get
            {
                return employeeWorkData.Validation.ValidHourlyDeductions.Mam6;
            }
            set
            {
                employeeWorkData.Validation.ValidHourlyDeductions.Mam6 = value;
            }
        }

        /// <summary>
        /// DailyMam1T to DailyMam6T have no Valid in their names, but they read and write
        /// Validation.ValidDailyDeductions. That object sits beside ValidHourlyDeductions, and the
        /// Nth property maps to its MamN.
        /// </summary>
        protected int DailyMam1T
        {
            get
            {
                return employeeWorkData.Validation.ValidDailyDeductions.Mam1;
            }
            set
            {
                employeeWorkData.Validation.ValidDailyDeductions.Mam1 = value;
            }
        }
        protected int DailyMam2T
        {
            get
            {
                return employeeWorkData.Validation.ValidDailyDeductions.Mam2;
            }
            set
            {
                employeeWorkData.Validation.ValidDailyDeductions.Mam2 = value;
            }
        }
        protected int DailyMam3T
        {
            get
            {
                return employeeWorkData.Validation.ValidDailyDeductions.Mam3;
            }
            set
            {
                employeeWorkData.Validation.ValidDailyDeductions.Mam3 = value;
            }
        }
        /// <summary>
        /// Keeps the same numbering as the hourly group: DailyMam4T pairs by number with
        /// ValidHourlyMam4T and CountDailyMam4T.
        /// </summary>
        protected int DailyMam4T
        {
            get
            {
                return employeeWorkData.Validation.ValidDailyDeductions.Mam4;
            }
            set
            {
                employeeWorkData.Validation.ValidDailyDeductions.Mam4 = value;
            }
        }
        protected int DailyMam5T
        {
            get
            {
                return employeeWorkData.Validation.ValidDailyDeductions.Mam5;
            }
            set
            {
                employeeWorkData.Validation.ValidDailyDeductions.Mam5 = value;
            }
        }
        protected int DailyMam6T
        {
            get
            {
                return employeeWorkData.Validation.ValidDailyDeductions.Mam6;
            }
            set
            {
                employeeWorkData.Validation.ValidDailyDeductions.Mam6 = value;
            }
        }
        
        /// <summary>
        /// These count properties are byte, so each holds 0 to 255. In an unchecked context, ++ or
        /// += 1 on a value of 255 gives 0, and an explicit cast of a larger int also wraps; for
        /// example, (byte)300 is 44. CountDailyMamNT maps to CountMamN of
        /// Validation.CountDailyDeductions.
        /// </summary>
        protected byte CountDailyMam1T
        {
            get
            {
                return employeeWorkData.Validation.CountDailyDeductions.CountMam1;
            }
            set
            {
                // Pairs by number with DailyMam1T, but it is stored under CountDailyDeductions as
                // CountMam1, a separate member from ValidDailyDeductions.Mam1.
                employeeWorkData.Validation.CountDailyDeductions.CountMam1 = value;
            }
        }
        protected byte CountDailyMam2T
        {
            get
            {
                return employeeWorkData.Validation.CountDailyDeductions.CountMam2;
            }
            set
            {
                employeeWorkData.Validation.CountDailyDeductions.CountMam2 = value;
            }
        }
        protected byte CountDailyMam3T
        {
            get
            {
                return employeeWorkData.Validation.CountDailyDeductions.CountMam3;
            }
            set
            {
                employeeWorkData.Validation.CountDailyDeductions.CountMam3 = value;
            }
        }
        protected byte CountDailyMam4T
        {
            get
            {
                return employeeWorkData.Validation.CountDailyDeductions.CountMam4;
            }
            set
            {
                employeeWorkData.Validation.CountDailyDeductions.CountMam4 = value;
            }
        }
        /// <summary>
        /// Maps to CountMam5; the same byte range and wrap apply as for the other daily counts.
        /// </summary>
        protected byte CountDailyMam5T
        {
            get
            {
                return employeeWorkData.Validation.CountDailyDeductions.CountMam5;
            }
            set
            {
                employeeWorkData.Validation.CountDailyDeductions.CountMam5 = value;
            }
        }
        protected byte CountDailyMam6T
        {
            get
            {
                return employeeWorkData.Validation.CountDailyDeductions.CountMam6;
            }
            set
            {
                employeeWorkData.Validation.CountDailyDeductions.CountMam6 = value;
            }
        }


        /// <summary>
        /// Hourly reward counts are also byte, with the same 0 to 255 range, and they read and
        /// write employeeWorkData.HourlyCountHourlyWorkReward. For most of them the property name
        /// and the target member name differ, so trace a count by its target member name when
        /// looking for where it is set.
        /// </summary>
        protected byte CountHourlyJanbaziT
        {
            get
            {
                return employeeWorkData.HourlyCountHourlyWorkReward.CountHourlyJanbaziT;
            }
            set
            {
                employeeWorkData.HourlyCountHourlyWorkReward.CountHourlyJanbaziT = value;
            }
        }
        /// <summary>
        /// CountHourlySportT reads and writes the member CountHourlySpotT, which is spelled without
        /// the r in Sport.
        /// </summary>
        protected byte CountHourlySportT
        {
            get
            {
                return employeeWorkData.HourlyCountHourlyWorkReward.CountHourlySpotT;
            }
            set
            {
                employeeWorkData.HourlyCountHourlyWorkReward.CountHourlySpotT = value;
            }
        }
        /// <summary>
        /// CountHourlyWithSalary1T and CountHourlyWithSalary2T map to Hourly1Bh1T and Hourly2Bh2T.
        /// Those are the members whose names contain Bh, while the CountHourlyBhNT properties below
        /// do not map to them.
        /// </summary>
        protected byte CountHourlyWithSalary1T
        {
            get
            {
                return employeeWorkData.HourlyCountHourlyWorkReward.Hourly1Bh1T;
            }
            set
            {
                employeeWorkData.HourlyCountHourlyWorkReward.Hourly1Bh1T = value;
            }
        }
        protected byte CountHourlyWithSalary2T
        {
            get
            {
                return employeeWorkData.HourlyCountHourlyWorkReward.Hourly2Bh2T;
            }
            set
            {
                employeeWorkData.HourlyCountHourlyWorkReward.Hourly2Bh2T = value;
            }
        }
        /// <summary>
        /// CountHourlyBh1T to CountHourlyBh3T map to HourlyMam1T to HourlyMam3T and keep the
        /// number, so Bh1 goes to Mam1, Bh2 to Mam2 and Bh3 to Mam3.
        /// </summary>
        protected byte CountHourlyBh1T
        {
            get
            {
                return employeeWorkData.HourlyCountHourlyWorkReward.HourlyMam1T;
            }
            set
            {
                employeeWorkData.HourlyCountHourlyWorkReward.HourlyMam1T = value;
            }
        }
        protected byte CountHourlyBh2T
        {
            get
            {
                return employeeWorkData.HourlyCountHourlyWorkReward.HourlyMam2T;
            }
            set
            {
                employeeWorkData.HourlyCountHourlyWorkReward.HourlyMam2T = value;
            }
        }
        protected byte CountHourlyBh3T
        {
            get
            {
                return employeeWorkData.HourlyCountHourlyWorkReward.HourlyMam3T;
            }
            set
            {
                employeeWorkData.HourlyCountHourlyWorkReward.HourlyMam3T = value;
            }
        }
        /// <summary>
        /// Continues that numbering: CountHourlyEducationalT maps to HourlyMam4T.
        /// </summary>
        protected byte CountHourlyEducationalT
        {
            get
            {
                return employeeWorkData.HourlyCountHourlyWorkReward.HourlyMam4T;
            }
            set
            {
                employeeWorkData.HourlyCountHourlyWorkReward.HourlyMam4T = value;
            }
        }
        /// <summary>
        /// CountHourlyShT maps to HourlyShT. Along with CountHourlyJanbaziT, it is one of the two
        /// counts whose target member keeps the item name of the property.
        /// </summary>
        protected byte CountHourlyShT
        {
            get
            {
                return employeeWorkData.HourlyCountHourlyWorkReward.HourlyShT;
            }
            set
            {
                employeeWorkData.HourlyCountHourlyWorkReward.HourlyShT = value;
            }
        }
        
        
        /// <summary>
        /// Hourly reward values are int and live under
        /// employeeWorkData.HourlyWorkReward.MinuteHourlyWorkReward. These nine properties have the
        /// count names without the Count prefix and pair with the counts item by item.
        /// HourlyJanbaziT, HourlySportT and HourlyShT map to members of the same name.
        /// </summary>
        protected int HourlyJanbaziT
        {
            get
            {
                return employeeWorkData.HourlyWorkReward.MinuteHourlyWorkReward.HourlyJanbaziT;
            }
            set
            {
                employeeWorkData.HourlyWorkReward.MinuteHourlyWorkReward.HourlyJanbaziT = value;
            }
        }
        /// <summary>
        /// Unlike CountHourlySportT, whose target is CountHourlySpotT, this value maps to a member
        /// spelled HourlySportT.
        /// </summary>
        protected int HourlySportT
        {
            get
            {
                return employeeWorkData.HourlyWorkReward.MinuteHourlyWorkReward.HourlySportT;
            }
            set
            {
                employeeWorkData.HourlyWorkReward.MinuteHourlyWorkReward.HourlySportT = value;
            }
        }
        /// <summary>
        /// HourlyWithSalary1T and HourlyWithSalary2T map to Hourly1BH1T and Hourly2BH2T. These are
        /// written with a capital H in BH, unlike the count members Hourly1Bh1T and Hourly2Bh2T.
        /// </summary>
        protected int HourlyWithSalary1T
        {
            get
            {
                return employeeWorkData.HourlyWorkReward.MinuteHourlyWorkReward.Hourly1BH1T;
            }
            set
            {
                employeeWorkData.HourlyWorkReward.MinuteHourlyWorkReward.Hourly1BH1T = value;
            }
        }
        protected int HourlyWithSalary2T
        {
            get
            {
                return employeeWorkData.HourlyWorkReward.MinuteHourlyWorkReward.Hourly2BH2T;
            }
            set
            {
                employeeWorkData.HourlyWorkReward.MinuteHourlyWorkReward.Hourly2BH2T = value;
            }
        }
        /// <summary>
        /// As with the counts, HourlyBh1T to HourlyBh3T map to HourlyMam1T to HourlyMam3T under
        /// MinuteHourlyWorkReward.
        /// </summary>
        protected int HourlyBh1T
        {
            get
            {
                return employeeWorkData.HourlyWorkReward.MinuteHourlyWorkReward.HourlyMam1T;
            }
            set
            {
                employeeWorkData.HourlyWorkReward.MinuteHourlyWorkReward.HourlyMam1T = value;
            }
        }
        protected int HourlyBh2T
        {
            get
            {
                return employeeWorkData.HourlyWorkReward.MinuteHourlyWorkReward.HourlyMam2T;
            }
            set
            {
                employeeWorkData.HourlyWorkReward.MinuteHourlyWorkReward.HourlyMam2T = value;
            }
        }
        protected int HourlyBh3T
        {
            get
            {
                return employeeWorkData.HourlyWorkReward.MinuteHourlyWorkReward.HourlyMam3T;
            }
            set
            {
                employeeWorkData.HourlyWorkReward.MinuteHourlyWorkReward.HourlyMam3T = value;
            }
        }
        /// <summary>
        /// HourlyEducationalT maps to HourlyMam4T, matching CountHourlyEducationalT.
        /// </summary>
        protected int HourlyEducationalT
        {
            get
            {
                return employeeWorkData.HourlyWorkReward.MinuteHourlyWorkReward.HourlyMam4T;
            }
            set
            {
                employeeWorkData.HourlyWorkReward.MinuteHourlyWorkReward.HourlyMam4T = value;
            }
        }
        /// <summary>
        /// HourlyShT has no ValidHourly counterpart among the properties declared here, so it is
        /// the only reward value in this list without a validated partner.
        /// </summary>
        protected int HourlyShT
        {
            get
            {
                return employeeWorkData.HourlyWorkReward.MinuteHourlyWorkReward.HourlyShT;
            }
            set
            {
                employeeWorkData.HourlyWorkReward.MinuteHourlyWorkReward.HourlyShT = value;
            }
        }

        /// <summary>
        /// Validated values are eight int properties under
        /// Validation.ValidHourlyWorkReward.MinuteHourlyWorkReward, using the same member names as
        /// the values above and running from Janbazi to Educational. Reading HourlyXT next to
        /// ValidHourlyXT gives the two stored figures for the same item through two separate member
        /// paths.
        /// </summary>
        protected int ValidHourlyJanbaziT
        {
            get
            {
                return employeeWorkData.Validation.ValidHourlyWorkReward.MinuteHourlyWorkReward.HourlyJanbaziT;
            }
            set
            {
                employeeWorkData.Validation.ValidHourlyWorkReward.MinuteHourlyWorkReward.HourlyJanbaziT = value;
            }
        }
        /// <summary>
        /// Maps to HourlySportT under the validated path, the same name used by HourlySportT.
        /// </summary>
        protected int ValidHourlySportT
        {
            get
            {
                return employeeWorkData.Validation.ValidHourlyWorkReward.MinuteHourlyWorkReward.HourlySportT;
            }
            set
            {
                employeeWorkData.Validation.ValidHourlyWorkReward.MinuteHourlyWorkReward.HourlySportT = value;
            }
        }
        /// <summary>
        /// ValidHourlyWithSalary1T and ValidHourlyWithSalary2T map to Hourly1BH1T and Hourly2BH2T,
        /// with the same capital BH spelling as the unvalidated values.
        /// </summary>
        protected int ValidHourlyWithSalary1T
        {
            get
            {
                return employeeWorkData.Validation.ValidHourlyWorkReward.MinuteHourlyWorkReward.Hourly1BH1T;
            }
            set
            {
                employeeWorkData.Validation.ValidHourlyWorkReward.MinuteHourlyWorkReward.Hourly1BH1T = value;
            }
        }
        protected int ValidHourlyWithSalary2T
        {
            get
            {
                return employeeWorkData.Validation.ValidHourlyWorkReward.MinuteHourlyWorkReward.Hourly2BH2T;
            }
            set
            {
                employeeWorkData.Validation.ValidHourlyWorkReward.MinuteHourlyWorkReward.Hourly2BH2T = value;
            }
        }
        /// <summary>
        /// ValidHourlyBh1T to ValidHourlyBh3T map to HourlyMam1T to HourlyMam3T, keeping the Bh to
        /// Mam numbering used by the counts and values.
        /// </summary>
        protected int ValidHourlyBh1T
        {
            get
            {
                return employeeWorkData.Validation.ValidHourlyWorkReward.MinuteHourlyWorkReward.HourlyMam1T;
            }
            set
            {
                employeeWorkData.Validation.ValidHourlyWorkReward.MinuteHourlyWorkReward.HourlyMam1T = value;
            }
        }
        protected int ValidHourlyBh2T
        {
            get
            {
                return employeeWorkData.Validation.ValidHourlyWorkReward.MinuteHourlyWorkReward.HourlyMam2T;
            }
            set
            {
                employeeWorkData.Validation.ValidHourlyWorkReward.MinuteHourlyWorkReward.HourlyMam2T = value;
            }
        }
        protected int ValidHourlyBh3T
        {
            get
            {
                return employeeWorkData.Validation.ValidHourlyWorkReward.MinuteHourlyWorkReward.HourlyMam3T;
            }
            set
            {
                employeeWorkData.Validation.ValidHourlyWorkReward.MinuteHourlyWorkReward.HourlyMam3T = value;
            }
        }
        /// <summary>
        /// The last validated value: ValidHourlyEducationalT maps to HourlyMam4T, matching
        /// HourlyEducationalT and CountHourlyEducationalT.
        /// </summary>
        protected int ValidHourlyEducationalT
        {
            get
            {
                return employeeWorkData.Validation.ValidHourlyWorkReward.MinuteHourlyWorkReward.HourlyMam4T;
            }
            set
            {
                employeeWorkData.Validation.ValidHourlyWorkReward.MinuteHourlyWorkReward.HourlyMam4T = value;
            }
        }
    }
}
