/*
 * Describes a user account: identity, login credentials, the bound employee, access ranges and
 * time windows, plus related objects and lists marked IgnoreMapping. Most scalar properties carry
 * a column name and validation attributes. Each time and date appears twice: a formatted string
 * whose validation attribute names its integer sibling through SourcePropertyName, and the integer
 * itself. UserFunctionModel links one user to a function id with an access type and holds a
 * reference back to its UserModel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Dalnoro.Web.Properties;
using Support;

namespace Dalnoro.Web.Models
{
    [Serializable]
    public class UserModel
    {
        public UserModel() {}

        public Guid UserId { get; set; }

        public Guid? ParentUserId { get; set; }

        /// <summary>
        /// Computed only, with no setter. When SecurityContext.IsAdmin is true, it returns the
        /// admin resource text before ViewEmployee is looked at, so an employee name is ignored
        /// then. Otherwise, a ViewEmployee equal to its default gives an empty string instead of
        /// being dereferenced.
        /// </summary>
        public string FullName
        {
            get
            {
                if (SecurityContext.IsAdmin)
                    return Resources.SystemAdmin;
                if (ViewEmployee == default(EmployeeModel))
                    return string.Empty;
                return ViewEmployee.NameFamily;
            }
        }

        [ColumnName("CloudId")]
        public string CloudId { get; set; }

        public string CompanyName { get; set; }

		public byte MaxSession { get; set; }

        [ColumnName("Username")]
        [RequiredValidation("")]
        public string Username { get; set; }

        [ColumnName("Password"), DataType(DataType.Password)]
        public string Password { get; set; }

        /// <summary>
        /// PasswordCompare names the Password property above as the value this one is compared
        /// with.
        /// </summary>
        [ColumnName("ConfirmPassword"), DataType(DataType.Password)]
        [PasswordCompare("Password")]
        public string ConfirmPassword { get; set; }

        /// <summary>
        /// ClientRange starts at 1, so zero, the default for an unset int, falls outside the
        /// allowed range.
        /// </summary>
        [ColumnName("Emp_No")]
        [ClientInteger]
        [ClientRange(1, int.MaxValue)]
        [RequiredValidation("")]
        public int Emp_No { get; set; }

        [ColumnName("Active")]
        public bool IsActive { get; set; }

        [ColumnName("SelfConnected")]
        public bool SelfConnected { get; set; }

        public bool IsDefinedInSelf { get; set; }

        [ColumnName("Poll")]
        public bool IsPoll { get; set; }

        public int BranchCode { get; set; }

        public int ApplicationId { get; set; }

        public int PastDataAccessMonth { get; set; }

        [ColumnName("ActiveDirectoryUsername")]
        public string ActiveDirectoryUsername { get; set; }

        public int? WF_AccessDomain { get; set; }

        public int OnlyUda { get; set; }

        [ColumnName("AccessTimeGroup")]
        [ClientInteger]
        public int UserAccessGroupId { get; set; }

        [ColumnName("AccessDomain")]
        [ClientInteger]
        [ClientRange(1, 6)]
        [RequiredValidation("")]
        public short AccessDomain { get; set; }

        /// <summary>
        /// Named AccessLevel while its column name is ActionDomain, with an allowed range of 1 to
        /// 3. AccessDomain above allows 1 to 6.
        /// </summary>
        [ColumnName("ActionDomain")]
        [ClientInteger]
        [ClientRange(1, 3)]
        [RequiredValidation("")]
        public short AccessLevel { get; set; }

        [ColumnName("AccessTime")]
        [ClientInteger]
        [ClientRange(1, 4)]
        public short AccessTime { get; set; }

        /// <summary>
        /// The string is validated as a time and points at ShiftStartTolerance through
        /// SourcePropertyName, with a metadata default of 00:30. Nothing in this class converts
        /// between the string and the int, so whoever fills the model sets both.
        /// </summary>
        [TimeValidation(SourcePropertyName = "ShiftStartTolerance")]
        [ColumnName("ShiftStartTolerance")]
        [SettingMetadata(DefaultValue = "00:30")]
        public string ShiftStartToleranceFormatted { get; set; }

        public int ShiftStartTolerance { get; set; }

        [TimeValidation(SourcePropertyName = "ShiftEndTolerance")]
        [ColumnName("ShiftEndTolerance")]
        [SettingMetadata(DefaultValue = "00:30")]
        public string ShiftEndToleranceFormatted { get; set; }

        public int ShiftEndTolerance { get; set; }

        /// <summary>
        /// By metadata, the free window defaults to 00:00 here and to 23:59 in FreeEndTimeFormatted
        /// below.
        /// </summary>
        [SettingMetadata(DefaultValue="00:00")]
        [TimeValidation(SourcePropertyName = "FreeStartTime")]
        [ColumnName("StartTime")]
        public string FreeStartTimeFormatted { get; set; }

        public int FreeStartTime { get; set; }

        [ColumnName("EndTime")]
        [TimeValidation(SourcePropertyName = "FreeEndTime")]
        [SettingMetadata(DefaultValue = "23:59")]
        public string FreeEndTimeFormatted { get; set; }

        public int FreeEndTime { get; set; }

        [ColumnName("ExpireDate")]
        [PersianDateValidation(SourcePropertyName = "ExpireDate")]
        public string ExpireDateFormatted { get; set; }

        /// <summary>
        /// Nullable, unlike the time integers, so an account can hold no expiry value.
        /// ExpireDateFormatted points at it through SourcePropertyName.
        /// </summary>
        public int? ExpireDate { get; set; }

        /// <summary>
        /// From here on, the properties are related objects and lists excluded by IgnoreMapping.
        /// All of them start as null, since the constructor sets nothing.
        /// </summary>
        [IgnoreMapping]
        public BranchModel Branch { get; set; }

        [IgnoreMapping]
        public List<UserEmployeeModel> UserEmployees { get; set; }

        [IgnoreMapping]
        public List<UserFunctionModel> UserFunctions { get; set; }

        [IgnoreMapping]
        public List<RecoveryModel> Recoveries { get; set; }
        
        [IgnoreMapping]
        public List<UserSectionModel> UserSections { get; set; }

        [IgnoreMapping]
        public UserAccessGroupModel UserAccessGroup { get; set; }

        [IgnoreMapping]
        public List<UserModel> ChildUsers { get; set; }

        [IgnoreMapping]
        public UserModel ParentUser { get; set; }

        [IgnoreMapping]
        public List<UserActivityModel> UserActivities { get; set; }

        [IgnoreMapping]
        public List<UserProfileModel> UserProfiles { get; set; }

        [IgnoreMapping]
        public List<HandworkModel> Handworks { get; set; }
        
        [IgnoreMapping]
        public List<OverModel> Overs { get; set; }

        [IgnoreMapping]
        public EmployeeModel ViewEmployee { get; set; }

        [IgnoreMapping]
        public List<UserGateModel> UserGates { get; set; }

        [IgnoreMapping]
        public List<UserCardModel> UserCards { get; set; }

        /// <summary>
        /// The internal setter lets only code in the same assembly assign this count.
        /// </summary>
        public int DevicesCount { get; internal set; }

        public bool PasswordMustBeChanged { get; set; }

        public bool HasAccessToPresale { get; set; }
    }

    [Serializable]
    public class UserFunctionModel
    {
        public UserFunctionModel() {}

        public int Id { get; set; }

        public Guid UserId { get; set; }

        public int FunctionId { get; set; }

        public int AccessType { get; set; }

        public int ApplicationId { get; set; }

        /// <summary>
        /// Nothing here keeps this reference in step with UserId, so the two are set independently.
        /// </summary>
        public UserModel User { get; set; } 
    }
}
