/*
 * Exposes per-day hourly values as protected properties: validated hours, delay totals and counts,
 * attendance, total work, meal figures and flags, and a service flag. Each property reads and
 * writes straight through to the HourlyBase() object of the day record returned by
 * employeeWorkData.DayRelatedData(). Nothing is cached here, so every read fetches the record
 * again and every write lands on that shared record, where the rest of the class sees it. When
 * DayRelatedData() returns null, getters fall back to 0 or false and setters drop the value
 * without error. The day record therefore has to exist before values are stored, or they are lost.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class HourlyBaseProc : CustomRoutineBase
    {
        #region Golbal Properties

        /// <summary>
        /// Reads and writes the field of the same name on the day record's HourlyBase() object.
        /// Every int property in this region follows this exact pattern, so a change to how one is
        /// stored has to be repeated in the others to keep them consistent.
        /// </summary>
        protected int ValidHourlyEducational
        {
            get
            {
                // The null-conditional stops the whole chain when the day record is null.
                // HourlyBase() is then not called, and the ?? turns the missing value into 0. Only
                // a null day record gives this fallback; HourlyBase() is used as returned.
                var result = employeeWorkData.DayRelatedData();
                return result?.HourlyBase()
                  .ValidHourlyEducational ??
                       0;
            }
            set
            {
                // A write while no day record exists is ignored. For example, with a null day
                // record, setting 480 and then reading gives 0, not 480. DayRelatedData() is
                // called once for the check and again for the write, so both calls are expected to
                // yield the same record.
                if (employeeWorkData.DayRelatedData() != null)
                {
                    employeeWorkData.DayRelatedData()
                        .HourlyBase()
                        .ValidHourlyEducational = value;
                }
            }
        }

        /// <summary>
        /// Same forwarding as ValidHourlyEducational: it reads as 0 when there is no day record,
        /// and writes are dropped in that case.
        /// </summary>
        protected int ValidHourlySh
        {
            get
            {
                var result = employeeWorkData.DayRelatedData();
                return result?.HourlyBase()
                  .ValidHourlySh ??
                       0;
            }
            set
            {
                if (employeeWorkData.DayRelatedData() != null)
                {
                    employeeWorkData.DayRelatedData()
                        .HourlyBase()
                        .ValidHourlySh = value;
                }
            }
        }

        /// <summary>
        /// This delay total is kept apart from its occurrence count, CountHourlyServiceDelay. They
        /// are separate fields on the record, and nothing here updates one when the other changes.
        /// </summary>
        protected int HourlyServiceDelay
        {
            get
            {
                var result = employeeWorkData.DayRelatedData();
                return result?.HourlyBase()
                  .HourlyServiceDelay ??
                       0;
            }
            set
            {
                if (employeeWorkData.DayRelatedData() != null)
                {
                    employeeWorkData.DayRelatedData()
                        .HourlyBase()
                        .HourlyServiceDelay = value;
                }
            }
        }

        /// <summary>
        /// Counting Service Delay Hour
        /// </summary>
        protected byte CountHourlyServiceDelay
        {
            // The field is a byte, so the count ranges from 0 to 255. With no day record, the
            // literal 0 in the ?? is taken as a byte and returned.
            get
            {
                var result = employeeWorkData.DayRelatedData();
                return result?.HourlyBase()
                  .CountHourlyServiceDelay ??
                       0;
            }
            set
            {
                // Callers holding an int count must cast it to byte to assign it. In an unchecked
                // context, a value above 255 wraps around; for example, 256 becomes 0.
                if (employeeWorkData.DayRelatedData() != null)
                {
                    employeeWorkData.DayRelatedData()
                        .HourlyBase()
                        .CountHourlyServiceDelay = value;
                }
            }
        }

        /// <summary>
        /// Pairs with CountHourlyMovajahDelay the same way HourlyServiceDelay pairs with its count.
        /// Both are plain pass-through fields with no link between them here.
        /// </summary>
        protected int HourlyMovajahDelay
        {
            get
            {
                var result = employeeWorkData.DayRelatedData();
                return result?.HourlyBase()
                  .HourlyMovajahDelay ??
                       0;
            }
            set
            {
                if (employeeWorkData.DayRelatedData() != null)
                {
                    employeeWorkData.DayRelatedData()
                        .HourlyBase()
                        .HourlyMovajahDelay = value;
                }
            }
        }

        /// <summary>
        /// Counting Movajah Delay Hour
        /// </summary>
        protected byte CountHourlyMovajahDelay
        {
            // A byte count like CountHourlyServiceDelay, limited to 0–255 and read as 0 when there
            // is no day record.
            get
            {
                var result = employeeWorkData.DayRelatedData();
                return result?.HourlyBase()
                  .CountHourlyMovajahDelay ??
                       0;
            }
            set
            {
                if (employeeWorkData.DayRelatedData() != null)
                {
                    employeeWorkData.DayRelatedData()
                        .HourlyBase()
                        .CountHourlyMovajahDelay = value;
                }
            }
        }

        /// <summary>
        /// Reads as 0 when no day record exists, and callers cannot tell that apart from a stored
        /// value of 0.
        /// </summary>
        protected int PhysicalHozour
        {
            get
            {
                var result = employeeWorkData.DayRelatedData();
                return result?.HourlyBase()
                  .PhysicalHozour ??
                       0;
            }
            set
            {
                if (employeeWorkData.DayRelatedData() != null)
                {
                    employeeWorkData.DayRelatedData()
                        .HourlyBase()
                        .PhysicalHozour = value;
                }
            }
        }

        /// <summary>
        /// TotalWork is stored, not computed. The getter returns whatever was last written to the
        /// record, and nothing here sums the other properties into it.
        /// </summary>
        protected int TotalWork
        {
            get
            {
                var result = employeeWorkData.DayRelatedData();
                return result?.HourlyBase()
                  .TotalWork ??
                       0;
            }
            set
            {
                if (employeeWorkData.DayRelatedData() != null)
                {
                    employeeWorkData.DayRelatedData()
                        .HourlyBase()
                        .TotalWork = value;
                }
            }
        }

        /// <summary>
        /// The three meal properties share one shape. Each has a matching MustCount flag and
        /// InMorSh and InValidMorSh values further down, all stored as separate fields on the
        /// record.
        /// </summary>
        protected int BreakfastHozour
        {
            get
            {
                var result = employeeWorkData.DayRelatedData();
                return result?.HourlyBase()
                  .BreakfastHozour ??
                       0;
            }
            set
            {
                if (employeeWorkData.DayRelatedData() != null)
                {
                    employeeWorkData.DayRelatedData()
                        .HourlyBase()
                        .BreakfastHozour = value;
                }
            }
        }

        /// <summary>
        /// Same pass-through as BreakfastHozour, with 0 when there is no day record and dropped
        /// writes in that case.
        /// </summary>
        protected int LunchHozour
        {
            get
            {
                var result = employeeWorkData.DayRelatedData();
                return result?.HourlyBase()
                  .LunchHozour ??
                       0;
            }
            set
            {
                if (employeeWorkData.DayRelatedData() != null)
                {
                    employeeWorkData.DayRelatedData()
                        .HourlyBase()
                        .LunchHozour = value;
                }
            }
        }

        /// <summary>
        /// Same pass-through as the other two meal values. Setting one meal field never touches the
        /// others.
        /// </summary>
        protected int DinnerHozour
        {
            get
            {
                var result = employeeWorkData.DayRelatedData();
                return result?.HourlyBase()
                  .DinnerHozour ??
                       0;
            }
            set
            {
                if (employeeWorkData.DayRelatedData() != null)
                {
                    employeeWorkData.DayRelatedData()
                        .HourlyBase()
                        .DinnerHozour = value;
                }
            }
        }

        /// <summary>
        /// The bool properties test for the day record with an explicit if rather than ?. and ??,
        /// but the outcome is the same: false when there is no record.
        /// </summary>
        protected bool MustCountBreakfast
        {
            get
            {
                if (employeeWorkData.DayRelatedData() != null)
                {
                    return employeeWorkData.DayRelatedData()
                      .HourlyBase()
                      .MustCountBreakfast;
                }
                // Reached only when DayRelatedData() returned null, so a stored true can never be
                // lost here.
                return false;
            }
            set
            {
                if (employeeWorkData.DayRelatedData() != null)
                {
                    employeeWorkData.DayRelatedData()
                        .HourlyBase()
                        .MustCountBreakfast = value;
                }
            }
        }

        /// <summary>
        /// Same shape as MustCountBreakfast: false when there is no day record, and writes are
        /// ignored in that case.
        /// </summary>
        protected bool MustCountLunch
        {
            get
            {
                if (employeeWorkData.DayRelatedData() != null)
                {
                    return employeeWorkData.DayRelatedData()
                      .HourlyBase()
                      .MustCountLunch;
                }
                return false;
            }
            set
            {
                if (employeeWorkData.DayRelatedData() != null)
                {
                    employeeWorkData.DayRelatedData()
                        .HourlyBase()
                        .MustCountLunch = value;
                }
            }
        }

        /// <summary>
        /// Same shape as the other MustCount flags. Each meal's flag is independent of its Hozour
        /// value.
        /// </summary>
        protected bool MustCountDinner
        {
            get
            {
                if (employeeWorkData.DayRelatedData() != null)
                {
                    return employeeWorkData.DayRelatedData()
                      .HourlyBase()
                      .MustCountDinner;
                }
                return false;
            }
            set
            {
                if (employeeWorkData.DayRelatedData() != null)
                {
                    employeeWorkData.DayRelatedData()
                        .HourlyBase()
                        .MustCountDinner = value;
                }
            }
        }

        /// <summary>
        /// Stores the breakfast figure for MorSh separately from BreakfastTimeInValidMorSh below.
        /// Nothing here relates the two, so each must be set on its own.
        /// </summary>
        protected int BreakfastTimeInMorSh
        {
            get
            {
                var result = employeeWorkData.DayRelatedData();
                return result?.HourlyBase()
                  .BreakfastTimeInMorSh ??
                       0;
            }
            set
            {
                if (employeeWorkData.DayRelatedData() != null)
                {
                    employeeWorkData.DayRelatedData()
                        .HourlyBase()
                        .BreakfastTimeInMorSh = value;
                }
            }
        }

        /// <summary>
        /// Pass-through like BreakfastTimeInMorSh, defaulting to 0 without a day record.
        /// </summary>
        protected int LunchTimeInMorSh
        {
            get
            {
                var result = employeeWorkData.DayRelatedData();
                return result?.HourlyBase()
                  .LunchTimeInMorSh ??
                       0;
            }
            set
            {
                if (employeeWorkData.DayRelatedData() != null)
                {
                    employeeWorkData.DayRelatedData()
                        .HourlyBase()
                        .LunchTimeInMorSh = value;
                }
            }
        }

        /// <summary>
        /// Pass-through like the other InMorSh values, defaulting to 0 without a day record.
        /// </summary>
        protected int DinnerTimeInMorSh
        {
            get
            {
                var result = employeeWorkData.DayRelatedData();
                return result?.HourlyBase()
                  .DinnerTimeInMorSh ??
                       0;
            }
            set
            {
                if (employeeWorkData.DayRelatedData() != null)
                {
                    employeeWorkData.DayRelatedData()
                        .HourlyBase()
                        .DinnerTimeInMorSh = value;
                }
            }
        }

        /// <summary>
        /// Defaults to 0 without a day record, like its MorSh counterpart, and is written
        /// independently of it.
        /// </summary>
        protected int BreakfastTimeInValidMorSh
        {
            get
            {
                var result = employeeWorkData.DayRelatedData();
                return result?.HourlyBase()
                  .BreakfastTimeInValidMorSh ??
                       0;
            }
            set
            {
                if (employeeWorkData.DayRelatedData() != null)
                {
                    employeeWorkData.DayRelatedData()
                        .HourlyBase()
                        .BreakfastTimeInValidMorSh = value;
                }
            }
        }

        /// <summary>
        /// Same pattern as BreakfastTimeInValidMorSh.
        /// </summary>
        protected int LunchTimeInValidMorSh
        {
            get
            {
                var result = employeeWorkData.DayRelatedData();
                return result?.HourlyBase()
                  .LunchTimeInValidMorSh ??
                       0;
            }
            set
            {
                if (employeeWorkData.DayRelatedData() != null)
                {
                    employeeWorkData.DayRelatedData()
                        .HourlyBase()
                        .LunchTimeInValidMorSh = value;
                }
            }
        }

        /// <summary>
        /// Same pattern as the other InValidMorSh values.
        /// </summary>
        protected int DinnerTimeInValidMorSh
        {
            get
            {
                var result = employeeWorkData.DayRelatedData();
                return result?.HourlyBase()
                  .DinnerTimeInValidMorSh ??
                       0;
            }
            set
            {
                if (employeeWorkData.DayRelatedData() != null)
                {
                    employeeWorkData.DayRelatedData()
                        .HourlyBase()
                        .DinnerTimeInValidMorSh = value;
                }
            }
        }

        /// <summary>
        /// A flag on the record, read and written like the meal flags. It reads false both when
        /// false is stored and when there is no day record.
        /// </summary>
        protected bool HasService
        {
            get
            {
                if (employeeWorkData.DayRelatedData() != null)
                {
                    return employeeWorkData.DayRelatedData()
                      .HourlyBase()
                      .HasService;
                }
                return false;
            }
            set
            {
                if (employeeWorkData.DayRelatedData() != null)
                {
                    // Like every setter here, this changes the shared record in place, so the new
                    // value is visible to any later read through this class for the same day.
                    employeeWorkData.DayRelatedData()
                        .HourlyBase()
                        .HasService = value;
                }
            }
        }

        #endregion Golbal Properties
    }
}
