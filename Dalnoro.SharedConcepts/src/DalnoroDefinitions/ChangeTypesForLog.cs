/*
 * Lists the kinds of change a log entry can record, as a short-backed data contract whose members,
 * 1 to 63, each carry EnumMember so DataContractSerializer can write them. The numbers are
 * assigned by hand with no gaps, so each name has its own number and the next free value is 64.
 */
using System.Runtime.Serialization;


namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// There is no member for 0, so an unset value names no change type.
    /// </summary>
    [DataContract]
    public enum ChangeTypesForLog : short
    {
        /// <summary>
        /// Insert, Update and Delete take 1 to 3. A value cast to short reads back as the same
        /// member only while these numbers stay as written.
        /// </summary>
        [EnumMember]
        Insert = 1,

        [EnumMember]
        Update = 2,

        [EnumMember]
        Delete = 3,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Add = 4,
        /// <summary>
        /// The AllowedFunctionsToMultiUser and AllowedUsersToMultiFunctions pairs appear as Add (5,
        /// 6), Delete (12, 13) and Edit (23, 24). Members 4 to 59 are numbered in alphabetical
        /// order of their names rather than by operation, so no arithmetic leads from an Add value
        /// to its Delete or Edit partner.
        /// </summary>
        [EnumMember]
        AddAllowedFunctionsToMultiUser = 5,
        [EnumMember]
        AddAllowedUsersToMultiFunctions = 6,
        [EnumMember]
        AddingNewthUser = 7,
        [EnumMember]
        BranchCardRepActive = 8,
        [EnumMember]
        Change = 9,
        [EnumMember]
        ChangeState = 10,
        [EnumMember]
        CreateNew = 11,
        [EnumMember]
        DeleteAllowedFunctionsToMultiUser = 12,
        [EnumMember]
        DeleteAllowedUsersToMultiFunctions = 13,
        [EnumMember]
        DeleteInformation = 14,
        [EnumMember]
        DeletePosition = 15,
        [EnumMember]
        DeleteRow = 16,
        [EnumMember]
        DeleteUagWeekTime = 17,
        [EnumMember]
        DeleteUserAccessGroup = 18,
        /// <summary>
        /// Deleted (19), Deletion (20), Delete (3), DeleteRow (16) and EntityDeleted (27) are
        /// separate values, so a check against one of them does not match the others.
        /// </summary>
        [EnumMember]
        Deleted = 19,
        [EnumMember]
        Deletion = 20,
        [EnumMember]
        DownloadExcelRadehePardakhteSabtEmza = 21,
        [EnumMember]
        Edit = 22,
        [EnumMember]
        EditAllowedFunctionsToMultiUser = 23,
        [EnumMember]
        EditAllowedUsersToMultiFunctions = 24,
        [EnumMember]
        EditInBusiness = 25,
        [EnumMember]
        EditUser = 26,
        [EnumMember]
        EntityDeleted = 27,
        [EnumMember]
        EntityInserted = 28,
        [EnumMember]
        EntityUpdated = 29,
        [EnumMember]
        InsertForDeletePermission = 30,
        [EnumMember]
        InsertForInsertPermission = 31,
        [EnumMember]
        InsertForModifyPermission = 32,
        [EnumMember]
        InsertNewRow = 33,
        [EnumMember]
        InsertPosition = 34,
        [EnumMember]
        InsertUagWeekTime = 35,
        [EnumMember]
        InsertUserAccessGroup = 36,
        [EnumMember]
        MergeUagWeekTime = 37,
        [EnumMember]
        MergeUserAccessGroup = 38,
        [EnumMember]
        NewSpecialGroupUpdate = 39,
        [EnumMember]
        NewSpecialGroupValueDelete = 40,
        [EnumMember]
        NewSpecialGroupValueInsert = 41,
        [EnumMember]
        NewSpecialGroupValueUpdate = 42,
        [EnumMember]
        ParamFile = 43,
        [EnumMember]
        RadehDelete = 44,
        [EnumMember]
        RadehEdit = 45,
        [EnumMember]
        RadehInsert = 46,
        [EnumMember]
        ReadByUser = 47,
        [EnumMember]
        ResetChanges = 48,
        [EnumMember]
        SetAccess = 49,
        [EnumMember]
        SetFixedDate = 50,
        [EnumMember]
        SimpleInsert = 51,
        [EnumMember]
        SimpleUpdate = 52,
        [EnumMember]
        UpdateApplicationSetting = 53,
        [EnumMember]
        UpdateInformation = 54,
        [EnumMember]
        UpdatePosition = 55,
        [EnumMember]
        UpdateRoleSetting = 56,
        [EnumMember]
        UpdateRow = 57,
        [EnumMember]
        UpdateUagWeekTime = 58,
        [EnumMember]
        UpdateUserAccessGroup = 59,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        ایجاد = 60,
        /// <summary>
        /// Members 60 to 63 use non-Latin identifiers, which C# accepts. DataContractSerializer
        /// writes enum members by name, so the spelling of these identifiers is part of what gets
        /// serialized.
        /// </summary>
        [EnumMember]
        حذف = 61,
        [EnumMember]
        خواندن_نامه_الکترونیک = 62,
        [EnumMember]
        ویرایش = 63
    }
}
