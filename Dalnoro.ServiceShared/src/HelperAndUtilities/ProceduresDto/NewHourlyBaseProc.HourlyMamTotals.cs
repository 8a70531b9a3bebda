/*
 * Exposes nullable totals and counts on employeeWorkData.WorkReport as plain protected int and
 * byte properties, so the calculation code in this class can use them without null checks. Each
 * getter returns the stored value, or 0 when it is null. Each setter writes the value straight
 * back to the report. The report is the only storage, and nothing is cached here. Both
 * employeeWorkData and its WorkReport must be set before any of these properties is touched.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class NewHourlyBaseProc : CustomRoutineBase
    {
        /// <summary>
        /// Because a null field reads as 0, a read-then-write turns null into a number. For
        /// example, HourlyMam3T += 90 on a null field stores 90. After any write through this
        /// property the field is never null again, so "not recorded" and "zero" can no longer be
        /// told apart.
        /// </summary>
        protected int HourlyMam3T
        {
            get => employeeWorkData.WorkReport.HourlyMam3T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.HourlyMam3T = value;
        }

        /// <summary>
        /// Every get and set goes to the report at the time of the call. A change made elsewhere to
        /// WorkReport.HourlyMam4T shows up on the next read here, and a write here is seen by any
        /// other code using the same report.
        /// </summary>
        protected int HourlyMam4T
        {
            get => employeeWorkData.WorkReport.HourlyMam4T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.HourlyMam4T = value;
        }

        protected int HourlyMam5T
        {
            get => employeeWorkData.WorkReport.HourlyMam5T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.HourlyMam5T = value;
        }

        protected int HourlyMam6T
        {
            get => employeeWorkData.WorkReport.HourlyMam6T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.HourlyMam6T = value;
        }

        /// <summary>
        /// If employeeWorkData or its WorkReport is null, both get and set throw
        /// NullReferenceException. Only a missing value falls back to 0, not a missing report.
        /// </summary>
        protected int ValidHourlyMam1T
        {
            get => employeeWorkData.WorkReport.ValidHourlyMam1T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.ValidHourlyMam1T = value;
        }

        protected int ValidHourlyMam2T
        {
            get => employeeWorkData.WorkReport.ValidHourlyMam2T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.ValidHourlyMam2T = value;
        }

        protected int ValidHourlyMam3T
        {
            get => employeeWorkData.WorkReport.ValidHourlyMam3T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.ValidHourlyMam3T = value;
        }

        protected int ValidHourlyMam4T
        {
            get => employeeWorkData.WorkReport.ValidHourlyMam4T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.ValidHourlyMam4T = value;
        }

        protected int ValidHourlyMam5T
        {
            get => employeeWorkData.WorkReport.ValidHourlyMam5T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.ValidHourlyMam5T = value;
        }

        protected int ValidHourlyMam6T
        {
            get => employeeWorkData.WorkReport.ValidHourlyMam6T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.ValidHourlyMam6T = value;
        }

        /// <summary>
        /// Sums on these int totals follow the build's overflow setting. In the default unchecked
        /// context, going past int.MaxValue wraps to a negative number instead of throwing.
        /// </summary>
        protected int DailyMam1T
        {
            get => employeeWorkData.WorkReport.DailyMam1T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.DailyMam1T = value;
        }

        protected int DailyMam2T
        {
            get => employeeWorkData.WorkReport.DailyMam2T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.DailyMam2T = value;
        }

        protected int DailyMam3T
        {
            get => employeeWorkData.WorkReport.DailyMam3T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.DailyMam3T = value;
        }

        protected int DailyMam4T
        {
            get => employeeWorkData.WorkReport.DailyMam4T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.DailyMam4T = value;
        }

        protected int DailyMam5T
        {
            get => employeeWorkData.WorkReport.DailyMam5T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.DailyMam5T = value;
        }

        protected int DailyMam6T
        {
            get => employeeWorkData.WorkReport.DailyMam6T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.DailyMam6T = value;
        }

        /// <summary>
        /// Count properties are byte, so they range from 0 to 255. CountDailyMam1T++ and
        /// CountDailyMam1T += 1 compile because the compound forms convert back to byte.
        /// CountDailyMam1T = CountDailyMam1T + 1 needs an explicit cast, since byte plus int is
        /// int. Unchecked, 255 plus 1 stores 0.
        /// </summary>
        protected byte CountDailyMam1T
        {
            get => employeeWorkData.WorkReport.CountDailyMam1T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.CountDailyMam1T = value;
        }

        protected byte CountDailyMam2T
        {
            get => employeeWorkData.WorkReport.CountDailyMam2T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.CountDailyMam2T = value;
        }

        protected byte CountDailyMam3T
        {
            get => employeeWorkData.WorkReport.CountDailyMam3T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.CountDailyMam3T = value;
        }

        protected byte CountDailyMam4T
        {
            get => employeeWorkData.WorkReport.CountDailyMam4T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.CountDailyMam4T = value;
        }

        protected byte CountDailyMam5T
        {
            get => employeeWorkData.WorkReport.CountDailyMam5T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.CountDailyMam5T = value;
        }

        protected byte CountDailyMam6T
        {
            get => employeeWorkData.WorkReport.CountDailyMam6T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.CountDailyMam6T = value;
        }

        /// <summary>
        /// Nothing here links a count to its matching total. Writing CountHourlyJanbaziT leaves
        /// HourlyJanbaziT as it was, and the reverse also holds, so code that keeps them in step
        /// must write both.
        /// </summary>
        protected byte CountHourlyJanbaziT
        {
            get => employeeWorkData.WorkReport.CountHourlyJanbaziT.GetValueOrDefault();
            set => employeeWorkData.WorkReport.CountHourlyJanbaziT = value;
        }

        protected byte CountHourlySportT
        {
            get => employeeWorkData.WorkReport.CountHourlySportT.GetValueOrDefault();
            set => employeeWorkData.WorkReport.CountHourlySportT = value;
        }

        /// <summary>
        /// A null count is read as 0. For example, CountHourlyWithSalary1T++ on a null field stores
        /// 1, and a second increment stores 2.
        /// </summary>
        protected byte CountHourlyWithSalary1T
        {
            get => employeeWorkData.WorkReport.CountHourlyWithSalary1T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.CountHourlyWithSalary1T = value;
        }

        protected byte CountHourlyWithSalary2T
        {
            get => employeeWorkData.WorkReport.CountHourlyWithSalary2T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.CountHourlyWithSalary2T = value;
        }

        protected byte CountHourlyBh1T
        {
            get => employeeWorkData.WorkReport.CountHourlyBh1T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.CountHourlyBh1T = value;
        }

        protected byte CountHourlyBh2T
        {
            get => employeeWorkData.WorkReport.CountHourlyBh2T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.CountHourlyBh2T = value;
        }

        protected byte CountHourlyBh3T
        {
            get => employeeWorkData.WorkReport.CountHourlyBh3T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.CountHourlyBh3T = value;
        }

        protected byte CountHourlyEducationalT
        {
            get => employeeWorkData.WorkReport.CountHourlyEducationalT.GetValueOrDefault();
            set => employeeWorkData.WorkReport.CountHourlyEducationalT = value;
        }

        protected byte CountHourlyShT
        {
            get => employeeWorkData.WorkReport.CountHourlyShT.GetValueOrDefault();
            set => employeeWorkData.WorkReport.CountHourlyShT = value;
        }

        /// <summary>
        /// Assigning 0 stores 0, not null. None of these properties can put a field back to null;
        /// that has to be done on WorkReport itself.
        /// </summary>
        protected int HourlyJanbaziT
        {
            get => employeeWorkData.WorkReport.HourlyJanbaziT.GetValueOrDefault();
            set => employeeWorkData.WorkReport.HourlyJanbaziT = value;
        }

        protected int HourlySportT
        {
            get => employeeWorkData.WorkReport.HourlySportT.GetValueOrDefault();
            set => employeeWorkData.WorkReport.HourlySportT = value;
        }

        /// <summary>
        /// The getter does not check the range or sign of the value. A negative number written here
        /// is stored and read back as it is.
        /// </summary>
        protected int HourlyWithSalary1T
        {
            get => employeeWorkData.WorkReport.HourlyWithSalary1T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.HourlyWithSalary1T = value;
        }

        protected int HourlyWithSalary2T
        {
            get => employeeWorkData.WorkReport.HourlyWithSalary2T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.HourlyWithSalary2T = value;
        }

        protected int HourlyBh1T
        {
            get => employeeWorkData.WorkReport.HourlyBh1T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.HourlyBh1T = value;
        }

        protected int HourlyBh2T
        {
            get => employeeWorkData.WorkReport.HourlyBh2T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.HourlyBh2T = value;
        }

        protected int HourlyBh3T
        {
            get => employeeWorkData.WorkReport.HourlyBh3T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.HourlyBh3T = value;
        }

        protected int HourlyEducationalT
        {
            get => employeeWorkData.WorkReport.HourlyEducationalT.GetValueOrDefault();
            set => employeeWorkData.WorkReport.HourlyEducationalT = value;
        }

        /// <summary>
        /// The int value is widened to the nullable field on assignment, so any int, including 0
        /// and negative values, is accepted without conversion.
        /// </summary>
        protected int HourlyShT
        {
            get => employeeWorkData.WorkReport.HourlyShT.GetValueOrDefault();
            set => employeeWorkData.WorkReport.HourlyShT = value;
        }

        /// <summary>
        /// The Valid totals are read and written on their own fields. Nothing here keeps
        /// ValidHourlyJanbaziT at or below HourlyJanbaziT, so any such limit is up to the callers.
        /// </summary>
        protected int ValidHourlyJanbaziT
        {
            get => employeeWorkData.WorkReport.ValidHourlyJanbaziT.GetValueOrDefault();
            set => employeeWorkData.WorkReport.ValidHourlyJanbaziT = value;
        }

        protected int ValidHourlySportT
        {
            get => employeeWorkData.WorkReport.ValidHourlySportT.GetValueOrDefault();
            set => employeeWorkData.WorkReport.ValidHourlySportT = value;
        }

        protected int ValidHourlyWithSalary1T
        {
            get => employeeWorkData.WorkReport.ValidHourlyWithSalary1T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.ValidHourlyWithSalary1T = value;
        }

        protected int ValidHourlyWithSalary2T
        {
            get => employeeWorkData.WorkReport.ValidHourlyWithSalary2T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.ValidHourlyWithSalary2T = value;
        }

        /// <summary>
        /// A read followed by a write is two separate accesses to the report. If other code changes
        /// ValidHourlyBh1T between them, the write overwrites that change.
        /// </summary>
        protected int ValidHourlyBh1T
        {
            get => employeeWorkData.WorkReport.ValidHourlyBh1T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.ValidHourlyBh1T = value;
        }

        protected int ValidHourlyBh2T
        {
            get => employeeWorkData.WorkReport.ValidHourlyBh2T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.ValidHourlyBh2T = value;
        }

        /// <summary>
        /// These are properties, not fields, so they cannot be passed by ref or out. To update one
        /// through a helper that takes ref int, copy ValidHourlyBh3T to a local, pass the local,
        /// and assign it back.
        /// </summary>
        protected int ValidHourlyBh3T
        {
            get => employeeWorkData.WorkReport.ValidHourlyBh3T.GetValueOrDefault();
            set => employeeWorkData.WorkReport.ValidHourlyBh3T = value;
        }
    }
}
