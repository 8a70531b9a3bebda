/*
 * Exposes the current employee's daily work record to routine code as plain protected properties.
 * Counters, work-time totals and the Nakhales and Adi values read and write straight through to
 * employeeWorkData.TableData. Delay, Hurry, Absence, Kasr, DelayP and DayAbsentState go one level
 * deeper, into employeeWorkData.CalculationDayRelatedData.TableData. None of these properties
 * keeps state of its own, so a write through one of them is what any other reader of the same
 * employeeWorkData sees. The Sum and Count properties are read-only and are recomputed on every
 * access by adding other members of this class, so they reflect the latest stored values and need
 * no refresh step.
 */
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.HelperAndUtilities;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class NewBaseProc : CustomRoutineBase
    {
        /// <summary>
        /// Counter5 to Counter9 map one to one onto the ForDay fields of the same number. The
        /// getters and setters do no range checks, so any int, including a negative one, is stored
        /// as given.
        /// </summary>
        protected int Counter5
        {
            get { return employeeWorkData.TableData.Counter5ForDay; }
            set { employeeWorkData.TableData.Counter5ForDay = value; }
        }
        protected int Counter6
        {
            get { return employeeWorkData.TableData.Counter6ForDay; }
            set { employeeWorkData.TableData.Counter6ForDay = value; }
        }
        protected int Counter7
        {
            get { return employeeWorkData.TableData.Counter7ForDay; }
            set { employeeWorkData.TableData.Counter7ForDay = value; }
        }
       protected int Counter8
        {
            get { return employeeWorkData.TableData.Counter8ForDay; }
            set { employeeWorkData.TableData.Counter8ForDay = value; }
        }
        protected int Counter9
        {
            get { return employeeWorkData.TableData.Counter9ForDay; }
            set { employeeWorkData.TableData.Counter9ForDay = value; }
        }
        
        /// <summary>
        /// The time totals from here down forward the same way. Nothing in these properties keeps
        /// TotalWorkT consistent with MorningWorkT or NightWorkT, so a routine that changes one
        /// must update the others itself if they need to agree.
        /// </summary>
        protected int MorningWorkT
        {
            get { return employeeWorkData.TableData.MorningWorkT; }
            set { employeeWorkData.TableData.MorningWorkT = value; }
        }
        protected int NightWorkT
        {
            get { return employeeWorkData.TableData.NightWorkT; }
            set { employeeWorkData.TableData.NightWorkT = value; }
        }
        protected int NightWorkInNightShiftT
        {
            get { return employeeWorkData.TableData.NightWorkInNightShiftT; }
            set { employeeWorkData.TableData.NightWorkInNightShiftT = value; }
        }
        protected int TotalWorkT
        {
            get { return employeeWorkData.TableData.TotalWorkT; }
            set { employeeWorkData.TableData.TotalWorkT = value; }
        }
        protected int PhysicalShiftHozourT
        {
            get { return employeeWorkData.TableData.PhysicalShiftHozourT; }
            set { employeeWorkData.TableData.PhysicalShiftHozourT = value; }
        }
        protected int PhysicalHozourT
        {
            get { return employeeWorkData.TableData.PhysicalHozourT; }
            set { employeeWorkData.TableData.PhysicalHozourT = value; }
        }
        protected int HolidayWorkT
        {
            get { return employeeWorkData.TableData.HolidayWorkT; }
            set{ employeeWorkData.TableData.HolidayWorkT = value; }
        }
        protected int PhysicalHozourInEzafeNpT
        {
            get { return employeeWorkData.TableData.PhysicalHozourInEzafeNpT; }
            set { employeeWorkData.TableData.PhysicalHozourInEzafeNpT = value; }
        }

        /// <summary>
        /// Nakhales is a byte, so only 0 to 255 can be assigned. An int value must be cast by the
        /// caller, and an unchecked cast wraps larger values.
        /// </summary>
        protected byte Nakhales
        {
            get { return employeeWorkData.TableData.Nakhales; }
            set { employeeWorkData.TableData.Nakhales = value; }
        }
        protected int NakhalesTime
        {
            get { return employeeWorkData.TableData.NakhalesTime; }
            set { employeeWorkData.TableData.NakhalesTime = value; }
        }
        protected int Adi
        {
            get { return employeeWorkData.TableData.Adi; }
            set { employeeWorkData.TableData.Adi = value; }
        }
        protected int AdiDays
        {
            get { return employeeWorkData.TableData.AdiDays; }
            set { employeeWorkData.TableData.AdiDays = value; }
        }
        /// <summary>
        /// Adds all seventeen Daily terms as plain int sums with no clamping. The total equals
        /// SumDailyBhMors plus SumDailyWithSalaryMors plus DailyBimMS plus DailyZ. For example,
        /// DailyBPFA 1 and DailyB1 2 with all else 0 give 3 here, 3 for SumDailyWithSalaryMors and
        /// 1 for SumDailyBhAndBimAndZayemanMors.
        /// </summary>
        protected int SumDailyMors
        {
            get 
            {
                return (DailyBPFA
                       + DailyBhFS
                       + DailyBhE
                       + DailyBhDE
                       + DailyBhB
                       + DailyBimMS
                       + DailyB1
                       + DailyTF
                       + DailyZ
                       + DailyTM
                       + DailyEM
                       + DailyTMS
                       + DailyPM
                       + DailyPS
                       + DailyHM
                       + DailyB2
                       + DailyB3);
            }
        }
        
        /// <summary>
        /// Covers the four DailyBh terms, including DailyBhB, which has no ValidHourly counterpart
        /// in SumValidHourlyBhMors.
        /// </summary>
        protected int SumDailyBhMors
        {
            get
            {
                return (DailyBhFS
                       + DailyBhE
                       + DailyBhDE
                       + DailyBhB);
            }
        }
        /// <summary>
        /// Shares DailyBPFA with SumDailyWithSalaryMors, so adding the daily subset sums together
        /// counts that term twice.
        /// </summary>
        protected int SumDailyBhAndBimAndZayemanMors
        {
            get
            {
                return (DailyBPFA
                       + DailyBimMS
                       + DailyZ);
            }
        }
        /// <summary>
        /// Eleven terms: DailyBPFA plus every Daily term from DailyB1 onward in SumDailyMors,
        /// except DailyZ. DailyBimMS is also left out.
        /// </summary>
        protected int SumDailyWithSalaryMors
        {
            get
            {
                return (DailyBPFA
                       + DailyB1
                       + DailyTF
                       + DailyTM
                       + DailyEM
                       + DailyTMS
                       + DailyPM
                       + DailyPS
                       + DailyHM
                       + DailyB2
                       + DailyB3);
            }
        }
        /// <summary>
        /// The hourly set has nine terms and is narrower than the daily one. There is no
        /// ValidHourlyBhB, and none of the TF, TM, EM, TMS, PM, PS or HM kinds. Here the Bh and
        /// with-salary subsets do not overlap and together make up the whole sum.
        /// </summary>
        protected int SumValidHourlyMors
        {
            get
            {
                return (ValidHourlyBPFA
                        + ValidHourlyBhFS
                        + ValidHourlyBhE
                        + ValidHourlyBhDE
                        + ValidHourlyBimMS
                        + ValidHourlyB1
                        + ValidHourlyZ
                        + ValidHourlyB2
                        + ValidHourlyB3
                        );
            }
        }
        protected int SumValidHourlyBhMors
        {
            get
            {
                return (ValidHourlyBhFS
                       + ValidHourlyBhE
                       + ValidHourlyBhDE);
            }
        }
        /// <summary>
        /// Unlike SumDailyWithSalaryMors, this hourly version includes ValidHourlyBimMS and
        /// ValidHourlyZ. With ValidHourlyZ at 30 and all else 0, both this property and
        /// SumValidHourlyMors return 30, while SumValidHourlyBhMors returns 0.
        /// </summary>
        protected int SumValidHourlyWithSalaryMors
        {
            get
            {
                return (ValidHourlyBPFA
                        + ValidHourlyBimMS
                        + ValidHourlyB1
                        + ValidHourlyZ
                        + ValidHourlyB2
                        + ValidHourlyB3
                        );
            } 
        }
        /// <summary>
        /// The daily and hourly Mams sums add the same six kinds, listed in a different order, so
        /// the two stay comparable term for term.
        /// </summary>
        protected int SumDailyMams
        {
            get
            {
                return (DailyMFO
                       + DailyMFC
                       + DailyMBI
                       + DailyMBM
                       + DailyMHY
                       + DailyOM
                       );
            }
        }
        protected int SumValidHourlyMams
        {
            get
            {
                return (ValidHourlyMFO
                        + ValidHourlyMHY
                        + ValidHourlyMFC
                        + ValidHourlyMBI
                        + ValidHourlyMBM
                        + ValidHourlyOM
                        );
            }
        }
        /// <summary>
        /// Only the SE and SD hourly values count here. Neither appears in any of the Mors or Mams
        /// sums.
        /// </summary>
        protected int SumValidHourlyMovajahDelays
        {
            get
            {
                return (ValidHourlySE
                        + ValidHourlySD
                        );
            }
        }

        /// <summary>
        /// Runs parallel to SumDailyMors using CountProduction terms, whose suffixes drop the Bh
        /// and Bim prefixes (FS, E, D, B, MS). CountDailyBhMors and
        /// CountDailyBhAndBimAndZayemanMors use the same groupings as their Daily sums.
        /// </summary>
        protected int CountDailyMors
        {
            get
            {
                return (CountProductionPFA
                       + CountProductionFS
                       + CountProductionE
                       + CountProductionD
                       + CountProductionB
                       + CountProductionMS
                       + CountProductionB1
                       + CountProductionTF
                       + CountProductionZ
                       + CountProductionTM
                       + CountProductionEM
                       + CountProductionTMS
                       + CountProductionPM
                       + CountProductionPS
                       + CountProductionHM
                       + CountProductionB2
                       + CountProductionB3);

            }
        }
        protected int CountDailyBhMors
        {
            get
            {
                return (CountProductionFS
                        + CountProductionE
                        + CountProductionD
                        + CountProductionB);
            }
        }
        protected int CountDailyBhAndBimAndZayemanMors
        {
            get
            {
                return (CountProductionPFA
                        + CountProductionMS
                        + CountProductionZ);
            }
        }
        
        /// <summary>
        /// Unlike the properties after it, this one reads and writes CalculationDayRelatedData
        /// without a null check, so that object must be set before DayAbsentState is used.
        /// </summary>
        protected CalculationDayAbsentStateEnumeration DayAbsentState
        {
            get { return employeeWorkData.CalculationDayRelatedData.TableData.DayAbsentState ;}
            set { employeeWorkData.CalculationDayRelatedData.TableData.DayAbsentState = value ; }
        }
        /// <summary>
        /// When CalculationDayRelatedData is null, the getter returns the result of
        /// USystemGetMessage for its own message code instead of a stored value. Callers cannot
        /// tell that result apart from a real Delay by type alone. Hurry, Absence, Kasr and DelayP
        /// follow the same pattern, each with a different code.
        /// </summary>
        protected int Delay
        {
            get
            {
                if (employeeWorkData.CalculationDayRelatedData == null )
                    return USystemGetMessage(S0944);//تعريف نشده است!
                else
                    return employeeWorkData.CalculationDayRelatedData.TableData.Delay;
            }
            // A value set while CalculationDayRelatedData is null is dropped without writing
            // anything. It is not kept or applied later once the object is set.
            set
            {
                if (employeeWorkData.CalculationDayRelatedData != null)
                    employeeWorkData.CalculationDayRelatedData.TableData.Delay = value;
            }
        }
        protected int Hurry
        {
            get
            {
                if(employeeWorkData.CalculationDayRelatedData == null)
                    return USystemGetMessage(S0948);//تعريف نشده است!
                else
                    return employeeWorkData.CalculationDayRelatedData.TableData.Hurry;
            }
            // Same null guard as the Delay setter: with no day-related data, the assignment is
            // silently lost.
            set
            {
                if (employeeWorkData.CalculationDayRelatedData != null)
                    employeeWorkData.CalculationDayRelatedData.TableData.Hurry = value;
            }
        }
        protected int Absence
        {
            get
            {
                if (employeeWorkData.CalculationDayRelatedData == null)
                    return USystemGetMessage(S0952);//تعريف نشده است!
                else
                    return employeeWorkData.CalculationDayRelatedData.TableData.Absence;
            }
            set
            {
                if (employeeWorkData.CalculationDayRelatedData != null)
                    employeeWorkData.CalculationDayRelatedData.TableData.Absence = value;
            }
        }
        protected int Kasr
        {
            get
            {
                if (employeeWorkData.CalculationDayRelatedData == null)
                    return USystemGetMessage(S0956);//تعريف نشده است!
                else
                    return employeeWorkData.CalculationDayRelatedData.TableData.Kasr;
            }
            set
            {
                if (employeeWorkData.CalculationDayRelatedData != null)
                    employeeWorkData.CalculationDayRelatedData.TableData.Kasr = value;
            }
        }
        /// <summary>
        /// DelayP is stored in its own field, separate from Delay. Neither setter updates the
        /// other, so code that needs both values to agree must set each one.
        /// </summary>
        protected int DelayP
        {
            get
            {
                if (employeeWorkData.CalculationDayRelatedData == null)
                    return USystemGetMessage(S0960);//تعريف نشده است!
                else
                    return employeeWorkData.CalculationDayRelatedData.TableData.DelayP;
            }
            set
            {
                if (employeeWorkData.CalculationDayRelatedData != null)
                    employeeWorkData.CalculationDayRelatedData.TableData.DelayP = value;
            }
        }
    }
}
