/*
 * Carries a flat summary of one employee: identifiers, names, dates, and section, type, grade and
 * group codes with their titles. It also holds five special-group id and value pairs, device user
 * settings, and face, finger and palm counts. Every member is a plain auto-property except
 * IsHourlyContract, which is computed from UserDeviceCardId. The MetadataType attribute attaches
 * the annotations declared on EmployeeMetadata to these properties.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Dalnoro.Data.Metadata;
using System.ComponentModel.DataAnnotations;
namespace Dalnoro.Data
{
    /// <summary>
    /// نمای مختصر مشخصات عمومی فرد
    /// </summary>
    [MetadataType(typeof(EmployeeMetadata))]
    public class EmployeeSummaryInformation : EntityBaseType
    {
        #region Properties

        public Int32 Emp_No { get; set; }
        public Int64 Pers_No { get; set; }
        public string Name { get; set; }
        public string Family { get; set; }
        /// <summary>
        /// Stored separately rather than built from Name and Family, so setting those two leaves
        /// NameFamily and FamilyName unchanged.
        /// </summary>
        public string NameFamily { get; set; }
        public string FamilyName { get; set; }
        public string NationalId { get; set; }
        public int Emp_Date { get; set; }
        /// <summary>
        /// Nullable, unlike Emp_Date, so a record can lack an end date while always carrying a
        /// start value.
        /// </summary>
        public Int32? End_Date { get; set; }
        public byte Gender { get; set; }
        public bool IsCut { get; set; }
        public Int16 Is_Uniq { get; set; }
        public Int32 Sec_No { get; set; }
        public String SectionTitle { get; set; }
        public Int32 Emp_Type { get; set; }
        public String EmpTypeTitle { get; set; }
        public Int32 Grade_No { get; set; }
        public String GradeTitle { get; set; }
        public Int32? Pos_No { get; set; }
        public Int16? Grp_No { get; set; }
        public String GroupTitle { get; set; }
        public Int32 BranchCode { get; set; }
        public Int16 Fix_Kar { get; set; }
        public bool Sys_Active { get; set; }
        public Int32? SpecialGroup1Id { get; set; }
        public String SpecialGroup1Value { get; set; }
        public Int32? SpecialGroup2Id { get; set; }
        public String SpecialGroup2Value { get; set; }
        public Int32? SpecialGroup3Id { get; set; }
        public String SpecialGroup3Value { get; set; }
        public Int32? SpecialGroup4Id { get; set; }
        public String SpecialGroup4Value { get; set; }
        public Int32? SpecialGroup5Id { get; set; }
        public String SpecialGroup5Value { get; set; }
        public String P10 { get; set; }
        public String P11 { get; set; }
        public String PositionTitle { get; set; }
        public Int32 MaxDayOver { get; set; }
        public String UserDevicePassword { get; set; }
        public Int16 UserDevicePrivilage { get; set; }
        public bool UserDeviceEnabled { get; set; }
        public Int32 UserDeviceAuth { get; set; }
        public Int64? UserDeviceCardId { get; set; }
        /// <summary>
        /// Computed on each read and never stored. A card id of 21000 gives true, while null or any
        /// other value gives false, because comparing a null Int64? with a number yields false.
        /// </summary>
        public bool IsHourlyContract
        {
            get
            {
                return UserDeviceCardId == 21000;
            }
        }

        /// <summary>
        /// Held apart from UserDeviceCardId, and IsHourlyContract reads neither of these two.
        /// </summary>
        public Int64? UserDeviceCardIdInDataBase { get; set; }
        public Int64? UserDeviceCardIdInDevice { get; set; }
        /// <summary>
        /// Plain ints that default to zero when unset, so zero cannot be told apart from a count
        /// that was never filled.
        /// </summary>
        public int DBFaceCount { get; set; }
        public int DBFingerCount { get; set; }
        public int DBPalmCount { get; set; }
        public int DeviceFaceCount { get; set; }
        public int DeviceFingerCount { get; set; }
        public int DevicePalmCount { get; set; }
        #endregion
    }
}
