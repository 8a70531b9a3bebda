using Dalnoro.Common;

namespace Dalnoro.Report.Base;

/// <summary>
/// Numbered from Woman = 1, so 0 names no property. Later members follow implicitly (Man = 2,
/// Active = 3), and inserting one renumbers the rest.
/// </summary>
public enum EmployeeSpecialPropertyEnum
{
    [WebExpositor(ResourceId = "Female")]
    Woman = 1,
    [WebExpositor(ResourceId = "Male")]
    Man,
    Active,
    [WebExpositor(ResourceId = "Deactive")]
    NotActive,
    Janbaz,
    [WebExpositor(ResourceId = "WithGroup")]
    Group,
    [WebExpositor(ResourceId = "SpecialCalendar")]
    SpecialCalender,
    [WebExpositor(ResourceId = "ProductivityEmployees1")]
    Productivity,
    NeedNormalOverTime,
    NeedHolidayOverTime,
    HaveStaticOverTime,
    [WebExpositor(ResourceId = "HaveFullTimeKarkard")]
    HaveFullTimeKarkerd,
    HaveStaticNobatkari,
    JobranKasr,
    HaveHurryOrDelayTime,
    [WebExpositor(ResourceId = "FloatingEmployees")]
    FloatingTime,
    [WebExpositor(ResourceId = "ManualKarkardEmployees")]
    Manualkarkerd,
    [WebExpositor(ResourceId = "NotCompleteKarkardEmployees")]
    HaveNotFullTimeKarkerd,
    // Names the other parts use that this enumeration lacked: Male, Female and DeActive name the
    // members above; the numbers of the rest are new, after the last.
    AfterBNOver = 19,
    DeActive = NotActive,
    Female = Woman,
    Filtered = 20,
    Fix = 21,
    Floating = 22,
    HolidayBNOver = 23,
    JustFix = 24,
    JustFloating = 25,
    JustNotFix = 26,
    Male = Man,
    NotFix = 27,
    NotFloating = 28,
    NotUniq = 29,
    Sabet = 30,
    Uniq = 31,
    Uniq_UniqMaster = 32
}
