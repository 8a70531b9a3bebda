/*
 * Carries a summary of one employee across a data contract boundary: identity numbers and several
 * name forms, employment dates and flags, section, type, grade, position and group codes each
 * paired with a display title, device user settings, five special-group slots, and paired database
 * and device counts. Every value is a plain auto-property with no validation. The one computed
 * member is rebuilt from two stored fields and is not serialized.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// With DataContract, serialization is opt-in, so only properties marked DataMember travel. A
    /// new property without that attribute is silently dropped on the wire.
    /// </summary>
    [DataContract]
    public class DtoEmployeeSummaryInformation : DtoBase
    {
        [DataMember]
        public int Emp_No { get; set; }

        [DataMember]
        public long Pers_No { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Family { get; set; }

        [DataMember]
        public string NameFamily { get; set; }

        [DataMember]
        public string FamilyName { get; set; }

        /// <summary>
        /// Recomputed on each read and never serialized, so the receiver rebuilds it from Emp_No
        /// and FamilyName. For example, Emp_No 42 with FamilyName "A B" gives "42 A B". A null
        /// FamilyName gives "42 " because concatenation treats null as empty.
        /// </summary>
        [IgnoreDataMember]
        public string EmpNoAndFullName { get { return Emp_No + " " + FamilyName; } }

        [DataMember]
        public string NationalId { get; set; }

        [DataMember]
        public Int32 Emp_Date { get; set; }

        /// <summary>
        /// Nullable, unlike Emp_Date, so a record can omit this value. Emp_Date always has a number
        /// and defaults to 0.
        /// </summary>
        [DataMember]
        public Int32? End_Date { get; set; }

        [DataMember]
        public byte Gender { get; set; }

        [DataMember]
        public bool IsCut { get; set; }

        [DataMember]
        public short Is_Uniq { get; set; }

        [DataMember]
        public short Fix_Kar { get; set; }

        [DataMember]
        public int Sec_No { get; set; }

        [DataMember]
        public string SectionTitle { get; set; }

        [DataMember]
        public int Emp_Type { get; set; }

        [DataMember]
        public string EmpTypeTitle { get; set; }

        [DataMember]
        public int Grade_No { get; set; }

        [DataMember]
        public string GradeTitle { get; set; }

        /// <summary>
        /// Nullable code, while Sec_No, Emp_Type and Grade_No are not. Its PositionTitle is a
        /// separate string that nothing here keeps in step with it.
        /// </summary>
        [DataMember]
        public int? Pos_No { get; set; }

        [DataMember]
        public string PositionTitle { get; set; }

        [DataMember]
        public Int16? Grp_No { get; set; }

        [DataMember]
        public string GroupTitle { get; set; }

        [DataMember]
        public bool Sys_Active { get; set; }

        [DataMember]
        public int BranchCode { get; set; }


        //Personel Device
        [DataMember]
        public string UserDevicePassword { get; set; }

        [DataMember]
        public Int16 UserDevicePrivilage { get; set; }

        [DataMember]
        public bool UserDeviceEnabled { get; set; }

        [DataMember]
        public int UserDeviceAuth { get; set; }

        /// <summary>
        /// Nullable, so an employee can be sent with no card number at all.
        /// </summary>
        [DataMember]
        public long? UserDeviceCardId { get; set; }


        #region SpecialGroups

        #region SpecialGroup 1
        /// <summary>
        /// Each of the five special-group regions pairs a nullable id with a free string value. The
        /// two halves of a pair are set independently.
        /// </summary>
        [DataMember]
        public int? SpecialGroup1Id { get; set; }

        [DataMember]
        public string SpecialGroup1Value { get; set; }
        #endregion

        #region SpecialGroup 2
        [DataMember]
        public int? SpecialGroup2Id { get; set; }

        [DataMember]
        public string SpecialGroup2Value { get; set; }
        #endregion

        #region SpecialGroup 3
        [DataMember]
        public int? SpecialGroup3Id { get; set; }

        [DataMember]
        public string SpecialGroup3Value { get; set; }
        #endregion

        #region SpecialGroup 4
        [DataMember]
        public int? SpecialGroup4Id { get; set; }

        [DataMember]
        public string SpecialGroup4Value { get; set; }
        #endregion

        #region SpecialGroup 5
        [DataMember]
        public int? SpecialGroup5Id { get; set; }

        [DataMember]
        public string SpecialGroup5Value { get; set; }
        #endregion

        #endregion

        #region Contract 
        [DataMember]
        public string CustomText10 { get; set; }

        [DataMember]
        public string CustomText11 { get; set; }

        [DataMember]
        public int CardYearlyLimit { get; set; }

        [DataMember]
        public int CardConsumedInInterval { get; set; }

        /// <summary>
        /// Sits beside UserDeviceCardId and UserDeviceCardIdInDevice. No code here links the three,
        /// so whatever fills them decides how they agree.
        /// </summary>
        [DataMember]
        public long? UserDeviceCardIdInDataBase { get; set; }

        [DataMember]
        public long? UserDeviceCardIdInDevice { get; set; }

        [DataMember]
        public bool HasPersonnelPhoto { get; set; }

        [DataMember]
        public bool HasTemplate { get; set; }

        /// <summary>
        /// The three DB counts and the three Device counts are plain ints that default to 0. An
        /// unset count cannot be told apart from a real zero.
        /// </summary>
        [DataMember]
        public int DBFaceCount { get; set; }

        [DataMember]
        public int DBFingerCount { get; set; }

        [DataMember]
        public int DBPalmCount { get; set; }

        [DataMember]
        public int DeviceFaceCount { get; set; }

        [DataMember]
        public int DeviceFingerCount { get; set; }

        [DataMember]
        public int DevicePalmCount { get; set; }
        #endregion
    }
}
