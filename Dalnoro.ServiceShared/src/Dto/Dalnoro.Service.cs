/*
 * Defines plain data carriers in the nested namespace Dalnoro.ServiceShared.Dto.Dalnoro. Each
 * class wraps private fields in get/set properties that do no validation, so any value, including
 * null for strings and lists, is stored and returned unchanged. The only computed member is a
 * read-only flag on the employee summary, which compares the employee type with an integer read
 * from an embedded blob each time it is read. The save-result class is the only one with a
 * constructor, which starts it with four empty lists for callers to fill.
 */
namespace Dalnoro.ServiceShared.Dto
{
    namespace Dalnoro
    {
        /// <summary>
        /// Holds an employee number with a branch and a calculation year and month. Nothing checks
        /// ranges or ties the values together, so a month of 0 or 13 is stored as given.
        /// </summary>
        public class NewEmployeeBranchAndCalcDateInfo
        {
            private long empNo;
            private int branchCode;
            private int startDay;
            private int calcYear;
            private int calcMonth;

            public long Emp_No { get => empNo; set => empNo = value; }

            public int BranchCode { get => branchCode; set => branchCode = value; }

            public int StartDay { get => startDay; set => startDay = value; }

            public int CalcYear { get => calcYear; set => calcYear = value; }

            public int CalcMonth { get => calcMonth; set => calcMonth = value; }
        }

        /// <summary>
        /// Pairs a section number with a shift number. Shift_No is a short, so an int value must be
        /// cast explicitly when it is assigned.
        /// </summary>
        public class NewSectionShift
        {
            private int secNo;
            private short shiftNo;

            public int Sec_No { get => secNo; set => secNo = value; }

            public short Shift_No { get => shiftNo; set => shiftNo = value; }
        }

        /// <summary>
        /// Flattened employee record in which Name, Family, NameFamily and FamilyName are stored
        /// independently, so setting Name or Family does not update the combined fields.
        /// </summary>
        public class NewDalnoroLogEmployeeSummary
        {
            private int id;
            private long empNo;
            private long persNo;
            private string name;
            private string family;
            private string nameFamily;
            private string familyName;
            private string nationalId;
            private int empDate;
            /// <summary>
            /// Nullable, so a missing end date stays distinct from 0. Callers must check HasValue
            /// before they read Value.
            /// </summary>
            private int? endDate;
            private byte gender;
            private bool isCut;
            private short isUniq;
            private bool sysActive;
            private int secNo;
            private short fixKar;
            private string sectionTitle;
            private int empType;
            private string empTypeTitle;
            private int gradeNo;
            private string gradeTitle;
            /// <summary>
            /// Nullable like End_Date, so null and 0 are different states for Pos_No.
            /// </summary>
            private int? posNo;
            private int branchCode;
            private string positionTitle;

            public int Id { get => id; set => id = value; }

            public long Emp_No { get => empNo; set => empNo = value; }

            public long Pers_No { get => persNo; set => persNo = value; }

            public string Name { get => name; set => name = value; }

            public string Family { get => family; set => family = value; }

            public string NameFamily { get => nameFamily; set => nameFamily = value; }

            public string FamilyName { get => familyName; set => familyName = value; }

            public string NationalId { get => nationalId; set => nationalId = value; }

            public int Emp_Date { get => empDate; set => empDate = value; }

            public int? End_Date { get => endDate; set => endDate = value; }

            public byte Gender { get => gender; set => gender = value; }

            public bool IsCut { get => isCut; set => isCut = value; }

            public short Is_Uniq { get => isUniq; set => isUniq = value; }

            public bool Sys_Active { get => sysActive; set => sysActive = value; }

            public int Sec_No { get => secNo; set => secNo = value; }

            public short Fix_Kar { get => fixKar; set => fixKar = value; }

            public string SectionTitle { get => sectionTitle; set => sectionTitle = value; }

            public int Emp_Type { get => empType; set => empType = value; }

            public string EmpTypeTitle { get => empTypeTitle; set => empTypeTitle = value; }

            public int Grade_No { get => gradeNo; set => gradeNo = value; }

            public string GradeTitle { get => gradeTitle; set => gradeTitle = value; }

            public int? Pos_No { get => posNo; set => posNo = value; }

            public int BranchCode { get => branchCode; set => branchCode = value; }

            public string PositionTitle { get => positionTitle; set => positionTitle = value; }

            /// <summary>
            /// Has no setter and no backing field, so its value follows Emp_Type and changes
            /// whenever Emp_Type is reassigned.
            /// </summary>
            public bool IsHourlyContract
            {
                // Calls global::Singletons.EmbeddedBlobReader.ReadInt32At with a fixed offset on
                // every get, so repeated reads repeat the lookup. The global:: prefix keeps
                // Singletons from being resolved inside the enclosing Dalnoro namespaces.
                get { return this.Emp_Type == global::Singletons.EmbeddedBlobReader.ReadInt32At(7556); }
            }
        }

        /// <summary>
        /// Overtime entry keyed by employee and OverDate. Nothing checks that EndTime follows
        /// StartTime, and AddedDay and EndAddedDay are stored separately from the times.
        /// </summary>
        public class NewOverTimeSummary
        {
            private long empNo;
            private int overDate;
            private int startTime;
            private int endTime;
            private int addedDay;
            private int endAddedDay;
            private bool mojaz;

            public long Emp_No { get => empNo; set => empNo = value; }

            public int OverDate { get => overDate; set => overDate = value; }

            public int StartTime { get => startTime; set => startTime = value; }

            public int EndTime { get => endTime; set => endTime = value; }

            public int AddedDay { get => addedDay; set => addedDay = value; }

            public int EndAddedDay { get => endAddedDay; set => endAddedDay = value; }

            public bool Mojaz { get => mojaz; set => mojaz = value; }
        }

        /// <summary>
        /// Remaining-balance record keyed by employee and branch, whose fields are stored as given
        /// without cross-checks.
        /// </summary>
        public class NewRemainKardexExtendedInformation
        {
            private long empNo;
            private int branchCode;
            private int remainCardexValue;
            private bool isMoreDay;
            private int mmDate;
            private int estehDayTime;

            public long Emp_No { get => empNo; set => empNo = value; }

            public int BranchCode { get => branchCode; set => branchCode = value; }

            public int RemainCardexValue { get => remainCardexValue; set => remainCardexValue = value; }

            public bool IsMoreDay { get => isMoreDay; set => isMoreDay = value; }

            public int M_M_Date { get => mmDate; set => mmDate = value; }

            public int EstehDayTime { get => estehDayTime; set => estehDayTime = value; }
        }

        /// <summary>
        /// Collects the outcome of a save as four separate lists. One record may be added to more
        /// than one list, because nothing here prevents it.
        /// </summary>
        public class NewSaveDataFileResult
        {
            private System.Collections.Generic.List<NewDataFile> insertedDataFile;
            private System.Collections.Generic.List<NewDataFile> updatedDataFile;
            private System.Collections.Generic.List<NewDataFile> invalidRecord;
            private System.Collections.Generic.List<NewDataFile> notUpdatedDueToSetting;

            /// <summary>
            /// Creating every list up front lets callers call Add without null checks. A setter can
            /// still replace a list with null, which would bring those checks back.
            /// </summary>
            public NewSaveDataFileResult()
            {
                insertedDataFile = new System.Collections.Generic.List<NewDataFile>();
                updatedDataFile = new System.Collections.Generic.List<NewDataFile>();
                invalidRecord = new System.Collections.Generic.List<NewDataFile>();
                notUpdatedDueToSetting = new System.Collections.Generic.List<NewDataFile>();
            }

            /// <summary>
            /// The getter returns the stored list instance itself, so items added through it appear
            /// directly in this result.
            /// </summary>
            public System.Collections.Generic.List<NewDataFile> InsertedDataFile { get => insertedDataFile; set => insertedDataFile = value; }

            public System.Collections.Generic.List<NewDataFile> UpdatedDataFile { get => updatedDataFile; set => updatedDataFile = value; }

            public System.Collections.Generic.List<NewDataFile> InvalidRecord { get => invalidRecord; set => invalidRecord = value; }

            public System.Collections.Generic.List<NewDataFile> NotUpdatedDueToSetting { get => notUpdatedDueToSetting; set => notUpdatedDueToSetting = value; }
        }
    }
}
