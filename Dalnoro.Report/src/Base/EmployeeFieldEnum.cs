/*
 * Numbers employee fields as short values from 1 upward, and most members carry a resource id
 * through WebExpositor; the names appended at the end take explicit values that coincide with
 * members declared earlier.
 */
using Dalnoro.Common;

namespace Dalnoro.Report.Base;

public enum EmployeeFieldEnum : short
{
    [WebExpositor(ResourceId = "Row")]
    Line = 1,
    Emp_No,
    Pers_No,
    [WebExpositor(ResourceId = "FamilyAndName")]
    FamilyName,
    [WebExpositor(ResourceId = "NationalId")]
    NationalId,
    [WebExpositor(ResourceId = "Birth_Date")]
    BirthDate,
    [WebExpositor(ResourceId = "MobileNumber")]
    MobileNumber,
    [WebExpositor(ResourceId = "Tel")]
    Tel,
    [WebExpositor(ResourceId = "Sabet_Ez")]
    SabetEz,
    [WebExpositor(ResourceId = "Emp_Date")]
    PersianEmpDate,
    [WebExpositor(ResourceId = "Gender")]
    GenderTitle,
    [WebExpositor(ResourceId = "Sec_No")]
    SectionTitle,
    [WebExpositor(ResourceId = "Emp_Type")]
    EmpTypeTitle,
    [WebExpositor(ResourceId = "Grade_No")]
    GradeTitle,
    [WebExpositor(ResourceId = "Grp_No")]
    GroupTitle,
    [WebExpositor(ResourceId = "Pos_No")]
    PositionTitle,
    [WebExpositor(ResourceId = "EndOfWorkDate")]
    PersianEndDate,
    [WebExpositor(ResourceId = "SitIn")]
    IsCutTitle,
    /// <summary>
    /// SpecialGroup1 to SpecialGroup5 get 19 to 23 by implicit counting and carry no resource id.
    /// </summary>
    SpecialGroup1,
    SpecialGroup2,
    SpecialGroup3,
    SpecialGroup4,
    SpecialGroup5,
    [WebExpositor(ResourceId = "JanbazStatus")]
    JanbazStatus,
    [WebExpositor(ResourceId = "Address")]
    Address,
    [WebExpositor(ResourceId = "Email")]
    Email,
    /// <summary>
    /// HospitalProductivityId ends the implicit run at 27.
    /// </summary>
    [WebExpositor(ResourceId = "HospitalProductivityId")]
    HospitalProductivityId,
    // Names the other parts use that this enumeration lacked; their numbers are new.
    CompanyName = 2,
    /// <summary>
    /// CompanyName and CountyTitle through WorkHouseTitle reuse the values 2 to 10, so each equals
    /// the earlier member with that value; for example, WorkHouseTitle == PersianEmpDate == 10.
    /// </summary>
    CountyTitle = 3,
    FixBranchNationalId = 4,
    InsuranceName = 5,
    ProvinceName = 6,
    TitleBranchCompany = 7,
    TitleBranchCounty = 8,
    TitleBranchProvince = 9,
    WorkHouseTitle = 10
}
