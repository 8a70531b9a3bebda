
/*
 * Holds four private, mutable data-holder classes nested in EmployeeComponent, each a set of
 * backing fields exposed through plain get/set properties with no validation or logic.
 * KasrEsthRecord, HospitalKasrRecord and ShiftAllowanceRecord repeat the same five fields keyed by
 * Emp_No, and the latter two add their own extra fields. EmployeeContactRecord instead pairs the
 * employee number with identifiers and text. Because the classes are nested and private, only code
 * within EmployeeComponent's partial declarations can create or read them.
 */
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class EmployeeComponent : BaseComponent
    {
        /// <summary>
        /// Base shape of the three repeated records; the other two copy these five fields rather
        /// than inheriting them, so code that moves values between the types has to map each
        /// property by hand.
        /// </summary>
        private sealed class KasrEsthRecord
        {
            /// <summary>
            /// Every field keeps its default of 0 until assigned, so a record that is never filled
            /// in reads as zeros rather than signalling that values are missing.
            /// </summary>
            private int empNo;
            private int kasrEsth;
            private int holidayKasrEsth;
            private short kasrEsthType;
            private int holidayKasrBh;

            public int Emp_No
            {
                get { return empNo; }
                set { empNo = value; }
            }

            public int Kasr_Esth
            {
                get { return kasrEsth; }
                set { kasrEsth = value; }
            }

            public int Holiday_KasrEsth
            {
                get { return holidayKasrEsth; }
                set { holidayKasrEsth = value; }
            }

            /// <summary>
            /// Declared as short in all three records, so any value copied from a wider integer
            /// must fit the short range.
            /// </summary>
            public short Kasr_EsthType
            {
                get { return kasrEsthType; }
                set { kasrEsthType = value; }
            }

            public int Holiday_KasrBh
            {
                get { return holidayKasrBh; }
                set { holidayKasrBh = value; }
            }
        }

        /// <summary>
        /// Matches KasrEsthRecord field for field, plus the nullable HospitalProductivityId.
        /// </summary>
        private sealed class HospitalKasrRecord
        {
            private int empNo;
            private int kasrEsth;
            private int holidayKasrEsth;
            private short kasrEsthType;
            private int holidayKasrBh;
            /// <summary>
            /// Nullable, so a record can tell "no id" (null) apart from an id of 0, which the int
            /// fields above cannot do.
            /// </summary>
            private int? hospitalProductivityId;

            public int Emp_No
            {
                get { return empNo; }
                set { empNo = value; }
            }

            public int Kasr_Esth
            {
                get { return kasrEsth; }
                set { kasrEsth = value; }
            }

            public int Holiday_KasrEsth
            {
                get { return holidayKasrEsth; }
                set { holidayKasrEsth = value; }
            }

            public short Kasr_EsthType
            {
                get { return kasrEsthType; }
                set { kasrEsthType = value; }
            }

            public int Holiday_KasrBh
            {
                get { return holidayKasrBh; }
                set { holidayKasrBh = value; }
            }

            public int? HospitalProductivityId
            {
                get { return hospitalProductivityId; }
                set { hospitalProductivityId = value; }
            }
        }

        /// <summary>
        /// Emp_No is an int while Pers_No is a long, so the two numbers are not interchangeable
        /// without conversion.
        /// </summary>
        private sealed class EmployeeContactRecord
        {
            private int empNo;
            private long persNo;
            /// <summary>
            /// Both string fields start as null, so readers must handle null as well as empty text.
            /// </summary>
            private string email;
            private string nationalId;

            public int Emp_No
            {
                get { return empNo; }
                set { empNo = value; }
            }

            public long Pers_No
            {
                get { return persNo; }
                set { persNo = value; }
            }

            public string Email
            {
                get { return email; }
                set { email = value; }
            }

            public string NationalId
            {
                get { return nationalId; }
                set { nationalId = value; }
            }
        }

        /// <summary>
        /// Extends the shared five fields with three more integers; like the others, its setters
        /// accept any int, including negatives.
        /// </summary>
        private sealed class ShiftAllowanceRecord
        {
            private int empNo;
            private int kasrEsth;
            private int holidayKasrEsth;
            private short kasrEsthType;
            private int holidayKasrBh;
            private int monthOfKhedmat;
            private int hardWorkPercent;
            private int unusualTurnShiftTime;

            public int Emp_No
            {
                get { return empNo; }
                set { empNo = value; }
            }

            public int Kasr_Esth
            {
                get { return kasrEsth; }
                set { kasrEsth = value; }
            }

            public int Holiday_KasrEsth
            {
                get { return holidayKasrEsth; }
                set { holidayKasrEsth = value; }
            }

            public short Kasr_EsthType
            {
                get { return kasrEsthType; }
                set { kasrEsthType = value; }
            }

            public int Holiday_KasrBh
            {
                get { return holidayKasrBh; }
                set { holidayKasrBh = value; }
            }

            public int MonthOfKhedmat
            {
                get { return monthOfKhedmat; }
                set { monthOfKhedmat = value; }
            }

            public int HardWorkPercent
            {
                get { return hardWorkPercent; }
                set { hardWorkPercent = value; }
            }

            public int UnusualTurnShiftTime
            {
                get { return unusualTurnShiftTime; }
                set { unusualTurnShiftTime = value; }
            }
        }
    }
}
