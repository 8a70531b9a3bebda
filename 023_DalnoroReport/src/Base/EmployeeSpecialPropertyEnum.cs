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
    // Names the other parts use that this enumeration lacked; their numbers are new.
    AfterBNOver = 2,
    DeActive = 3,
    Female = 4,
    Filtered = 5,
    Fix = 6,
    Floating = 7,
    HolidayBNOver = 8,
    JustFix = 9,
    JustFloating = 10,
    JustNotFix = 11,
    Male = 12,
    NotFix = 13,
    NotFloating = 14,
    NotUniq = 15,
    Sabet = 16,
    Uniq = 17,
    Uniq_UniqMaster = 18
}
