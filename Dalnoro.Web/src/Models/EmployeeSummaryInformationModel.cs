/*
 * Holds a flat record of employee fields, most tagged with column names, that the cut and
 * reemployment models inherit. Number fields such as Emp_Type, Grade_No, Pos_No and Grp_No each
 * sit beside a title string tagged with the same column name. The integer dates sit beside
 * formatted strings whose Persian date validation names the integer property as its source.
 */
namespace Dalnoro.Web.Models
{
    /// <summary>
    /// خلاصه اطلاعات کارمند 
    /// </summary>
    public class EmployeeSummaryInformationModel
    {
        #region Properties

        [Support.ColumnName(nameof(Emp_No))]
        public int Emp_No { get; set; }

        [Support.ColumnName(nameof(Pers_No))]
        public long Pers_No { get; set; }

        [Support.ColumnName(nameof(Name))]
        public string Name { get; set; }

        [Support.ColumnName(nameof(Family))]
        public string Family { get; set; }

        /// <summary>
        /// Mapped to the "FullName" column rather than to a name of its own; FamilyName beside it
        /// carries no column name.
        /// </summary>
        [Support.ColumnName("FullName")]
        public string NameFamily { get; set; }

        public string FamilyName { get; set; }

        [Support.ColumnName(nameof(NationalId))]
        public string NationalId { get; set; }

        [Support.ColumnName(nameof(Emp_Date))]
        [Support.PersianDateValidation(SourcePropertyName = nameof(Emp_Date))]
        public string EmpDateFormatted { get; set; }

        public int Emp_Date { get; set; }

        [Support.ColumnName(nameof(End_Date))]
        [Support.PersianDateValidation(SourcePropertyName = nameof(End_Date))]
        public string EndDateFormatted { get; set; }

        /// <summary>
        /// Nullable, unlike Emp_Date, so a missing end date stays null; its string form
        /// EndDateFormatted is tagged and validated the same way as EmpDateFormatted.
        /// </summary>
        public int? End_Date { get; set; }

        [Support.ColumnName(nameof(Gender))]
        public byte Gender { get; set; }

        /// <summary>
        /// Computed on each read and never stored: a Gender equal to the integer returned by
        /// EmbeddedDataReader.ReadInt32(11700) gives the Female resource, and any other value gives
        /// Male.
        /// </summary>
        public string GenderTitle
        {
            get
            {
                if (Gender == global::EmbeddedDataReader.ReadInt32(11700))
                    return Properties.Resources.Female;
                else
                    return Properties.Resources.Male;
            }
        }

        public bool IsCut { get; set; }

        public short Is_Uniq { get; set; }

        public short Fix_Kar { get; set; }

        public int Sec_No { get; set; }

        [Support.ColumnName(nameof(SectionTitle))]
        public string SectionTitle { get; set; }

        [Support.ColumnName(nameof(Emp_Type))]
        public int Emp_Type { get; set; }

        [Support.ColumnName(nameof(Emp_Type))]
        public string EmpTypeTitle { get; set; }

        [Support.ColumnName(nameof(Grade_No))]
        public int Grade_No { get; set; }

        [Support.ColumnName(nameof(Grade_No))]
        public string GradeTitle { get; set; }

        [Support.ColumnName(nameof(Pos_No))]
        public int? Pos_No { get; set; }

        [Support.ColumnName(nameof(Pos_No))]
        public string PositionTitle { get; set; }

        [Support.ColumnName(nameof(Grp_No))]
        public short? Grp_No { get; set; }

        [Support.ColumnName(nameof(Grp_No))]
        public string GroupTitle { get; set; }

        [Support.ColumnName(nameof(Sys_Active))]
        public bool Sys_Active { get; set; }

        /// <summary>
        /// These fields carry no column name; each of the five special groups pairs a nullable id
        /// with its value string.
        /// </summary>
        public int BranchCode { get; set; }
        public int? SpecialGroup1Id { get; set; }
        public string SpecialGroup1Value { get; set; }
        public int? SpecialGroup2Id { get; set; }
        public string SpecialGroup2Value { get; set; }
        public int? SpecialGroup3Id { get; set; }
        public string SpecialGroup3Value { get; set; }
        public int? SpecialGroup4Id { get; set; }
        public string SpecialGroup4Value { get; set; }
        public int? SpecialGroup5Id { get; set; }
        public string SpecialGroup5Value { get; set; }
        #endregion Properties
    }
}
