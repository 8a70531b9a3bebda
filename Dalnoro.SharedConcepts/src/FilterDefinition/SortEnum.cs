/*
 * Defines the sort-key enumerations for a long list of entities, one enumeration per entity, each
 * marked for DataContract serialization with every member tagged [EnumMember]. They are pure type
 * definitions: nothing here decides how a chosen key orders data or which keys a given list
 * accepts. Members without an explicit number take the previous member's value plus one, starting
 * at zero. The explicitly numbered tail members continue that count rather than restarting it.
 * DataContractSerializer writes each value by its member name, so renaming a member changes what
 * is exchanged, while inserting or reordering members shifts the integers that any cast or stored
 * number relies on.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    /// <summary>
    /// Id is 0, EmployeeNumber is 1 and Date is 2, so the explicit RecCreateDateDesc = 3 takes
    /// exactly the slot an implicit member would get. A new member placed between Date and
    /// RecCreateDateDesc without a number would also become 3 and alias it. C# allows that
    /// silently, and the two could not then be told apart by value, so append new keys after the
    /// last explicit member or give them their own number.
    /// </summary>
    [DataContract]
    public enum EmployeeMobileDataSortEnumeration
    {
        /// <summary>
        /// Under DataContractSerializer, an enum marked [DataContract] can only serialize members
        /// carrying [EnumMember]. Serializing a value whose member lacks the attribute, or any
        /// undefined integer cast to this type, throws a SerializationException, so every new
        /// member needs the attribute too.
        /// </summary>
        [EnumMember]
        Id,
        [EnumMember]
        EmployeeNumber,
        [EnumMember]
        Date,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        RecCreateDateDesc = 3
    }

    /// <summary>
    /// BranchCode is 0 and Title is 1. An enum field that is never assigned holds 0, so an unset
    /// sort key of this type reads as BranchCode.
    /// </summary>
    [DataContract]
    public enum BranchSortEnumeration
    {
        [EnumMember]
        BranchCode,
        [EnumMember]
        Title
    }

    [DataContract]
    public enum GateSortEnumeration
    {
        [EnumMember]
        GateId,
        [EnumMember]
        Title,
        [EnumMember]
        BranchCode
    }

    /// <summary>
    /// Title is the only member and equals 0, so an unset field and an explicit Title choice hold
    /// the same value and cannot be distinguished. BranchConfigSortEnumeration below has the same
    /// single-member shape with BranchCode.
    /// </summary>
    [DataContract]
    public enum LocationSortEnumeration
    {
        [EnumMember]
        Title
    }

    [DataContract]
    public enum DeviceSortEnumeration
    {
        [EnumMember]
        DeviceNumber,
        [EnumMember]
        Title
    }

    [DataContract]
    public enum BranchConfigSortEnumeration
    {
        [EnumMember]
        BranchCode
    }

    /// <summary>
    /// All twenty members are implicitly numbered, UserId 0 through SectionTitle 19, so each value
    /// depends only on position. Inserting a member after Username, for example, would move Emp_No
    /// from 2 to 3 and shift every later value by one. Name, Family, NameFamily and FamilyName are
    /// four distinct values, 13 through 16.
    /// </summary>
    [DataContract]
    public enum NewUserSortEnumeration
    {
        [EnumMember]
        UserId,
        [EnumMember]
        Username,
        [EnumMember]
        Emp_No,
        [EnumMember]
        IsActive,
        [EnumMember]
        BranchCode,
        [EnumMember]
        ParentUserId,
        [EnumMember]
        AccessDomain,
        [EnumMember]
        AccessLevel,
        [EnumMember]
        AccessTime,
        [EnumMember]
        ActiveDirectoryUsername,
        [EnumMember]
        WorkflowAccessDomain,
        [EnumMember]
        ApplicationId,
        [EnumMember]
        UserAccessSetting,
        [EnumMember]
        Name,
        [EnumMember]
        Family,
        [EnumMember]
        NameFamily,
        [EnumMember]
        FamilyName,
        [EnumMember]
        SectionNumber,
        [EnumMember]
        IsCut,
        [EnumMember]
        SectionTitle
    }

    /// <summary>
    /// Sixty-eight members are numbered purely by position, from EmployeeNumber at 0 to
    /// HolidayKasrBh at 67. With no explicit numbers, appending at the end is the only change that
    /// keeps existing values; an insertion anywhere else renumbers everything after it.
    /// </summary>
    [DataContract]
    public enum NewEmployeeSortEnumeration
    {
        [EnumMember]
        EmployeeNumber,
        [EnumMember]
        PersonalNumber,
        [EnumMember]
        Name,
        [EnumMember]
        Family,
        [EnumMember]
        NameFamily,
        [EnumMember]
        FamilyName,
        [EnumMember]
        EmpDate,
        [EnumMember]
        EndDate,
        [EnumMember]
        PostionNumber,
        [EnumMember]
        PositionTitle,
        [EnumMember]
        SectionNumber,
        [EnumMember]
        SectionTitle,
        [EnumMember]
        GradeNumber,
        [EnumMember]
        GradeTitle,
        [EnumMember]
        EmpTypeCode,
        [EnumMember]
        EmpTypeTitle,
        [EnumMember]
        BirthDate,
        [EnumMember]
        Gender,
        [EnumMember]
        IsCut,
        [EnumMember]
        DelayTime,
        [EnumMember]
        HurryTime,
        [EnumMember]
        FloatingType,
        [EnumMember]
        MJobran,
        [EnumMember]
        RJobran,
        [EnumMember]
        FloatingState,
        [EnumMember]
        DelayFloatingTime,
        [EnumMember]
        HurryFloatingTime,
        [EnumMember]
        ExitFloatingTime,
        [EnumMember]
        MaxFloatingTime,
        [EnumMember]
        MaxFloatingCount,
        [EnumMember]
        FloatingToMor,
        [EnumMember]
        MaxDayOver,
        [EnumMember]
        MaxHolidOver,
        [EnumMember]
        MinPrevOver,
        [EnumMember]
        MinBainOver,
        [EnumMember]
        MinAfterOver,
        [EnumMember]
        MinHolidOver,
        [EnumMember]
        PrevBNOver,
        [EnumMember]
        AfterBNOver,
        [EnumMember]
        BainBNOver,
        [EnumMember]
        HolidayBNOver,
        [EnumMember]
        MinShab,
        [EnumMember]
        EzType,
        [EnumMember]
        MazadTime,
        [EnumMember]
        MazadTimeR,
        [EnumMember]
        MazadTimeRz,
        [EnumMember]
        SysActive,
        [EnumMember]
        EstehSaveMain,
        [EnumMember]
        EstehSave,
        [EnumMember]
        GroupNumber,
        [EnumMember]
        GroupTitle,
        [EnumMember]
        FixKar,
        [EnumMember]
        IsUniq,
        [EnumMember]
        PeldaviaPrsnt,
        [EnumMember]
        SabetEz,
        [EnumMember]
        Grp1Number,
        [EnumMember]
        Grp1Title,
        [EnumMember]
        Grp2Number,
        [EnumMember]
        Grp2Title,
        [EnumMember]
        Grp3Number,
        [EnumMember]
        Grp3Title,
        [EnumMember]
        Grp4Number,
        [EnumMember]
        Grp4Title,
        [EnumMember]
        Grp5Number,
        [EnumMember]
        Grp5Title,
        [EnumMember]
        KasrEsthType,
        [EnumMember]
        HolidayKasrEsth,
        [EnumMember]
        HolidayKasrBh
    }

    /// <summary>
    /// NationalId through BlackListReason run from 0 to 7, and the explicit tail continues at 8
    /// with Bl. Bl, BlReason, Id and Nid are separate members from IsBlackList, BlackListReason and
    /// NationalId, with their own values 8 to 11, so comparing against one never matches the other.
    /// </summary>
    [DataContract]
    public enum PersonSortEnumeration
    {
        [EnumMember]
        NationalId,
        [EnumMember]
        Name,
        [EnumMember]
        Family,
        [EnumMember]
        FullName,
        [EnumMember]
        Gender,
        [EnumMember]
        Mobile,
        [EnumMember]
        IsBlackList,
        [EnumMember]
        BlackListReason,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Bl = 8,
        [EnumMember]
        BlReason = 9,
        [EnumMember]
        Id = 10,
        [EnumMember]
        Nid = 11
    }

    /// <summary>
    /// Id through ExitDateTime take 0 to 4, and the explicit members continue from 5. Default is an
    /// ordinary member with value 9; the language default of this enum, what an unset field holds,
    /// is 0, which is Id.
    /// </summary>
    [DataContract]
    public enum AttendanceSortEnumeration
    {
        [EnumMember]
        Id,
        [EnumMember]
        ReceptionId,
        [EnumMember]
        NationalId,
        [EnumMember]
        VisitCard,
        [EnumMember]
        ExitDateTime,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        ByExitDateTime = 5,
        [EnumMember]
        ByNId = 6,
        [EnumMember]
        ByReceptionId = 7,
        [EnumMember]
        ByVisitCard = 8,
        [EnumMember]
        Default = 9
    }

    /// <summary>
    /// The seven implicit members are 0 to 6, with ExitDateTime at 6, and the Ascending members
    /// continue from 7 to 13. Count (4) and CountAscending (7) are therefore two unrelated values
    /// rather than one key with a direction flag.
    /// </summary>
    [DataContract]
    public enum IncludedItemSortEnumeration
    {
        [EnumMember]
        Id,
        [EnumMember]
        ReceptionId,
        [EnumMember]
        NationalId,
        [EnumMember]
        Title,
        [EnumMember]
        Count,
        [EnumMember]
        Description,
        [EnumMember]
        ExitDateTime,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        CountAscending = 7,
        [EnumMember]
        DescriptionAscending = 8,
        [EnumMember]
        ExitDateTimeAscending = 9,
        [EnumMember]
        IdAscending = 10,
        [EnumMember]
        NIdAscending = 11,
        [EnumMember]
        ReceptionIdAscending = 12,
        [EnumMember]
        TitleAscending = 13
    }

    /// <summary>
    /// Twelve implicitly numbered members run from Id at 0 to ExitDateTime at 11; there are no
    /// explicit values here.
    /// </summary>
    [DataContract]
    public enum GuestCarSortEnumeration
    {
        [EnumMember]
        Id,
        [EnumMember]
        ReceptionId,
        [EnumMember]
        PlateText,
        [EnumMember]
        First,
        [EnumMember]
        Middle,
        [EnumMember]
        Third,
        [EnumMember]
        Color,
        [EnumMember]
        Brand,
        [EnumMember]
        Type,
        [EnumMember]
        Usage,
        [EnumMember]
        Description,
        [EnumMember]
        ExitDateTime
    }

    /// <summary>
    /// CardNumber through WorkflowActionId are 0 to 3, and the explicit members take 4 to 7. Number
    /// and CardNumber, or WF_CardType and WorkflowCardType, are distinct values, each compared only
    /// against itself.
    /// </summary>
    [DataContract]
    public enum CardSortEnumeration
    {
        [EnumMember]
        CardNumber,
        [EnumMember]
        CardTypeCode,
        [EnumMember]
        WorkflowCardType,
        [EnumMember]
        WorkflowActionId,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Number = 4,
        [EnumMember]
        Type = 5,
        [EnumMember]
        WF_ActionID = 6,
        [EnumMember]
        WF_CardType = 7
    }

    /// <summary>
    /// ReportOrder is 6 as the seventh implicit member, so CardNo = 7 continues the sequence.
    /// CardNo and CardNumber, which is 1, stay separate values.
    /// </summary>
    [DataContract]
    public enum BranchCardSortEnumeration
    {
        [EnumMember]
        Id,
        [EnumMember]
        CardNumber,
        [EnumMember]
        BranchCode,
        [EnumMember]
        Title,
        [EnumMember]
        SubTitle,
        [EnumMember]
        OneTitle,
        [EnumMember]
        ReportOrder,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        CardNo = 7
    }

    /// <summary>
    /// SpecCode through SysActive are 0 to 4, and the five prefixed members continue at 5 to 9.
    /// Their prefix is part of the member name, and therefore part of the serialized form.
    /// </summary>
    [DataContract]
    public enum MonthSpecTitleSortEnumeration
    {
        [EnumMember]
        SpecCode,
        [EnumMember]
        Title,
        [EnumMember]
        Name,
        [EnumMember]
        SpecType,
        [EnumMember]
        SysActive,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        MonthSpecTitleFilter_SortById = 5,
        [EnumMember]
        MonthSpecTitleFilter_SortByIsOvertime = 6,
        [EnumMember]
        MonthSpecTitleFilter_SortByName = 7,
        [EnumMember]
        MonthSpecTitleFilter_SortBySpecType = 8,
        [EnumMember]
        MonthSpecTitleFilter_SortByTitle = 9
    }

    [DataContract]
    public enum EmpYearSpecSortEnumeration
    {
        [EnumMember]
        Id,
        [EnumMember]
        EmployeeNumber,
        [EnumMember]
        Year,
        [EnumMember]
        SpecCode
    }

    [DataContract]
    public enum MessageSortEnumeration
    {
        [EnumMember]
        MessageId,
        [EnumMember]
        Title,
        [EnumMember]
        MessageBody,
        [EnumMember]
        SenderName,
        [EnumMember]
        ReceiverName
    }

    [DataContract]
    public enum NotificationSortEnumeration
    {
        [EnumMember]
        Id,
        [EnumMember]
        NotificationNumber,
        [EnumMember]
        IssueDate,
        [EnumMember]
        Title,
        [EnumMember]
        NotificationContent,
        [EnumMember]
        StartDate,
        [EnumMember]
        EndDate,
        [EnumMember]
        SendToAll,
        [EnumMember]
        Attachment,
        [EnumMember]
        BranchCode
    }

    [DataContract]
    public enum GrpShiftSortEnumeration
    {
        /// <summary>
        /// Grp_No comes first, so it is 0 and is what an unset field of this type holds.
        /// </summary>
        [EnumMember]
        Grp_No,
        [EnumMember]
        Year,
        [EnumMember]
        Month
    }

    /// <summary>
    /// IncType is 5 as the sixth implicit member, so EmployeeId = 6 and Id = 7 follow directly.
    /// EmployeeId and EmployeeNumber, which is 1, are different values.
    /// </summary>
    [DataContract]
    public enum MorMamSortEnumeration
    {
        [EnumMember]
        RefNumber,
        [EnumMember]
        EmployeeNumber,
        [EnumMember]
        StartDate,
        [EnumMember]
        EndDate,
        [EnumMember]
        Type,
        [EnumMember]
        IncType,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        EmployeeId = 6,
        [EnumMember]
        Id = 7
    }

    [DataContract]
    public enum KarkardSortEnumeration
    {
        [EnumMember]
        Id,
        [EnumMember]
        EmployeeNumber,
        [EnumMember]
        Year,
        [EnumMember]
        Month
    }

    [DataContract]
    public enum OverTimeSortEnumeration
    {
        [EnumMember]
        Id,
        [EnumMember]
        EmployeeNumber,
        [EnumMember]
        OverDate,
        [EnumMember]
        IssueDate
    }

    [DataContract]
    public enum EmployeeTemplateSortEnumeration
    {
        [EnumMember]
        Id,
        [EnumMember]
        EmployeeNumber,
        [EnumMember]
        EnrollType,
        [EnumMember]
        EnrollStandard,
        [EnumMember]
        TemplateIndex,
        [EnumMember]
        ProducerNo
    }

    [DataContract]
    public enum EmpGrpSortEnumeration
    {
        [EnumMember]
        EmployeeNumber,
        [EnumMember]
        GroupNumber,
        [EnumMember]
        Date
    }

    [DataContract]
    public enum HospitalProductivitySortEnumeration
    {
        [EnumMember]
        Id,
        [EnumMember]
        Grade,
        [EnumMember]
        GTime
    }

    /// <summary>
    /// ShiftId, ShiftIdAsc and ShiftIdDesc are three independent members numbered 1, 2 and 3, after
    /// Id at 0. Nothing in the type ties them together as one key with a direction.
    /// </summary>
    [DataContract]
    public enum HpShiftSortEnumeration
    {
        [EnumMember]
        Id,
        [EnumMember]
        ShiftId,
        [EnumMember]
        ShiftIdAsc,
        [EnumMember]
        ShiftIdDesc
    }

    [DataContract]
    public enum CalenSortEnumeration
    {
        [EnumMember]
        Id,
        [EnumMember]
        Year,
        [EnumMember]
        Month
    }

    [DataContract]
    public enum DailyWorkSortEnumeration
    {
        [EnumMember]
        Id,
        [EnumMember]
        EmployeeNumber,
        [EnumMember]
        Date
    }

    /// <summary>
    /// Id through Duration are 0 to 7, so FileDate = 8, JobYearCode = 9 and RowNumber = 10 extend
    /// the count without gaps. A new implicit member inserted before FileDate would collide with it
    /// at 8.
    /// </summary>
    [DataContract]
    public enum DataFileSortEnumeration
    {
        [EnumMember]
        Id,
        [EnumMember]
        EmployeeNumber,
        [EnumMember]
        Date,
        [EnumMember]
        Time,
        [EnumMember]
        Status,
        [EnumMember]
        ApplicationId,
        [EnumMember]
        DeviceNumber,
        [EnumMember]
        Duration,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        FileDate = 8,
        [EnumMember]
        JobYearCode = 9,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        RowNumber = 10
    }

    [DataContract]
    public enum HandworkSortEnumeration
    {
        [EnumMember]
        Id,
        [EnumMember]
        EmployeeNumber,
        [EnumMember]
        Year,
        [EnumMember]
        Month
    }

    [DataContract]
    public enum LogDataFileSortEnumeration
    {
        [EnumMember]
        Id,
        [EnumMember]
        EmployeeNumber,
        [EnumMember]
        IoDate
    }

    [DataContract]
    public enum LogEmployeeSortEnumeration
    {
        [EnumMember]
        Id,
        [EnumMember]
        EmployeeNumber,
        [EnumMember]
        Year,
        [EnumMember]
        Month
    }

    [DataContract]
    public enum ParamFileMonthlySortEnumeration
    {
        [EnumMember]
        Id,
        [EnumMember]
        Year,
        [EnumMember]
        Month
    }

    [DataContract]
    public enum ParamFileYearlySortEnumeration
    {
        [EnumMember]
        Id,
        [EnumMember]
        Year
    }

    [DataContract]
    public enum EmpTypeSortEnumeration
    {
        [EnumMember]
        EmpTypeNumber,
        [EnumMember]
        Title
    }

    /// <summary>
    /// GradeNumber, Title and Sequence are 0, 1 and 2, and GradeID = 3 continues from there.
    /// GradeID and GradeNumber are separate values.
    /// </summary>
    [DataContract]
    public enum GradeSortEnumeration
    {
        [EnumMember]
        GradeNumber,
        [EnumMember]
        Title,
        [EnumMember]
        Sequence,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        GradeID = 3
    }

    [DataContract]
    public enum PartTimeSortEnumeration
    {
        [EnumMember]
        Id,
        [EnumMember]
        EmployeeNumber,
        [EnumMember]
        Year,
        [EnumMember]
        Month
    }

    [DataContract]
    public enum PayStructureSortEnumeration
    {
        [EnumMember]
        Id,
        [EnumMember]
        PayFormat
    }

    [DataContract]
    public enum PositionSortEnumeration
    {
        [EnumMember]
        PositionNumber,
        [EnumMember]
        Title
    }

    /// <summary>
    /// Title is listed first here, so Title is 0 and Grp_No is 1. Swapping the two lines would swap
    /// their values and change what an unset field means.
    /// </summary>
    [DataContract]
    public enum GroupSortEnumeration
    {
        [EnumMember]
        Title,
        [EnumMember]
        Grp_No
    }

    /// <summary>
    /// CardTypeCode 0, Title 1 and ReportOrder 2 are numbered independently of
    /// NewWorkflowCardTypeSortEnumeration below. Equal names across these enumerations do not imply
    /// equal values in general; they share a number only where position happens to match.
    /// </summary>
    [DataContract]
    public enum CardTypeSortEnumeration
    {
        [EnumMember]
        CardTypeCode,
        [EnumMember]
        Title,
        [EnumMember]
        ReportOrder
    }

    [DataContract]
    public enum NewWorkflowCardTypeSortEnumeration
    {
        [EnumMember]
        CardTypeCode,
        [EnumMember]
        Title
    }

    [DataContract]
    public enum OverSortEnumeration
    {
        [EnumMember]
        Id,
        [EnumMember]
        EmployeeNumber,
        [EnumMember]
        OverDate
    }

    [DataContract]
    public enum EmpShiftSortEnumeration
    {
        [EnumMember]
        EmployeeNumber,
        [EnumMember]
        Year,
        [EnumMember]
        Month
    }

    [DataContract]
    public enum EzReasonSortEnumeration
    {
        [EnumMember]
        ReasonCode,
        [EnumMember]
        Title
    }

    /// <summary>
    /// Id, EmployeeNumber and DeviceNumber take 0, 1 and 2. As with the other enumerations here,
    /// append new keys at the end to keep these numbers stable.
    /// </summary>
    [DataContract]
    public enum DeviceSpecialCardSortEnumeration
    {
        [EnumMember]
        Id,
        [EnumMember]
        EmployeeNumber,
        [EnumMember]
        DeviceNumber
    }
}
