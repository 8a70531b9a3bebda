using Dalnoro.ServiceShared.FilterDefinition;
using System.Runtime.Serialization;
using Dalnoro.ServiceShared.Definition.Dalnoro;
using Dalnoro.Common;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    /// <summary>
    /// Backed by short. Holiday kinds start at 500, leaving 1 to 499 unused between them and
    /// Normal.
    /// </summary>
    [DataContract(Name = "CalenEnum")]
    public enum CalenEnum
        : short
    {
        //
        // Summary:
        //     روز کاری
        [EnumMember(Value = "Normal")]
        Normal = 0,

        //
        // Summary:
        //     تعطیل رسمی
        [EnumMember(Value = "Rasmi")]
        [WebExpositor(ResourceId = "OfficialHoliday")]
        Rasmi = 500,

        //
        // Summary:
        //     تعطیل
        [EnumMember(Value = "Tatil")]
        [WebExpositor(ResourceId = "DayOff")]
        Tatil = 501,

        //
        // Summary:
        //     تعطیل خاص
        [EnumMember(Value = "Khas")]
        [WebExpositor(ResourceId = "SpecialHoliday")]
        Khas = 502,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        Fault = 503,
        Holiday = 504,
        Night = 505,
        None = 506,
        TripDuty = 507
    }

    /// <summary>
    /// Shares 0, 501 and 502 with CalenEnum, so casting a short between them keeps Tatil and Khas.
    /// WorkDay and Normal differ only in name.
    /// </summary>
    [DataContract(Name = "WorkDayEnum")]
    public enum WorkDayEnum
        : short
    {
        //
        // Summary:
        //     روز کاری
        [EnumMember(Value = "WorkDay")]
        [WebExpositor(ResourceId = "Normal")]
        WorkDay = 0,

        //
        // Summary:
        //     تعطیل
        [EnumMember(Value = "Tatil")]
        [WebExpositor(ResourceId = "DayOff")]
        Tatil = 501,

        //
        // Summary:
        //     تعطیل خاص
        [EnumMember(Value = "Khas")]
        [WebExpositor(ResourceId = "SpecialHoliday")]
        Khas = 502,

        //
        // Summary:
        //     تعطیل روز کاری
        [EnumMember(Value = "TatilShift")]
        [WebExpositor(ResourceId = "ShiftHoliday")]
        TatilShift = 503,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        IsMorning = 504,
        IsOvernight = 505,
        None = 506
    }
}
