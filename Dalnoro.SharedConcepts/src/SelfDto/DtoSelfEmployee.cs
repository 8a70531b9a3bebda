/*
 * Carries one employee record across a service boundary as a WCF-style data contract. Every
 * property is a public auto-property marked as a data member, so a DataContractSerializer writes
 * and reads each of them. The class holds no logic or validation of its own beyond whatever it
 * inherits from DtoBase.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.SelfDto
{
    /// <summary>
    /// DataContract makes serialization opt-in, so a property added later without DataMember is
    /// silently left out of the serialized data.
    /// </summary>
    [DataContract]
    public class DtoSelfEmployee : Dto.DtoBase
    {

        [DataMember]
        public int Emp_No { get; set; }
        [DataMember]
        public long Pers_No { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Family { get; set; }
        /// <summary>
        /// NameFamily and FamilyName are stored strings, not built from Name and Family, so whoever
        /// fills the object must set each one or it arrives as null.
        /// </summary>
        [DataMember]
        public string NameFamily { get; set; }
        [DataMember]
        public string FamilyName { get; set; }
        [DataMember]
        public string NationalId { get; set; }
        [DataMember]
        public int Emp_Date { get; set; }
        /// <summary>
        /// Nullable, so an absent value travels as null, whereas the non-nullable Emp_Date arrives
        /// as 0 when unset.
        /// </summary>
        [DataMember]
        public int ?End_Date { get; set; }
        [DataMember]
        public byte Gender { get; set; }
        [DataMember]
        public bool IsCut { get; set; }

        [DataMember]
        public int Sec_No { get; set; }
        [DataMember]
        public string SectionTitle { get; set; }

        [DataMember]
        public int Emp_Type { get; set; }
        [DataMember]
        public string EmpTypeTitle { get; set; }
        /// <summary>
        /// Nullable like End_Date, so null and 0 stay distinguishable for receivers.
        /// </summary>
        [DataMember]
        public int ?Pos_No { get; set; }
        [DataMember]
        public string PositionTitle { get; set; }
        [DataMember]
        public bool Sys_Active { get; set; }
        [DataMember]
        public int BranchCode { get; set; }
        /// <summary>
        /// The eight TermNAllowed flags are independent booleans; nothing here keeps them
        /// consistent with one another.
        /// </summary>
        [DataMember]
        public bool Term1Allowed { get; set; }
        [DataMember]
        public bool Term2Allowed { get; set; }
        [DataMember]
        public bool Term3Allowed { get; set; }
        [DataMember]
        public bool Term4Allowed { get; set; }
        [DataMember]
        public bool Term5Allowed { get; set; }
        [DataMember]
        public bool Term6Allowed { get; set; }
        [DataMember]
        public bool Term7Allowed { get; set; }
        [DataMember]
        public bool Term8Allowed { get; set; }
        [DataMember]
        public Int16 IoControl { get; set; }
        [DataMember]
        public bool Presale { get; set; }
        [DataMember]
        public bool IsPresaleAssistant { get; set; }
        [DataMember]
        public int ?PresaleAssistant { get; set; }
        [DataMember]
        public bool Payroll { get; set; }
        [DataMember]
        public Int16 MaxMeals { get; set; }
        [DataMember]
        public Int16 FirstMeals { get; set; }
        [DataMember]
        public Int16 SecondMeals { get; set; }
        [DataMember]
        public Int16 ThirdMeals { get; set; }
        /// <summary>
        /// The LunchPrice fields are Int16, capped at 32767, while the MealPrice fields below are
        /// int, so values copied between them can overflow.
        /// </summary>
        [DataMember]
        public Int16 FirstLunchPrice { get; set; }
        [DataMember]
        public Int16 SecondLunchPrice { get; set; }
        [DataMember]
        public Int16 ThirdLunchPrice { get; set; }
        [DataMember]
        public int FirstMealPrice { get; set; }
        [DataMember]
        public int SecondMealPrice { get; set; }
        [DataMember]
        public int ThirdMealPrice { get; set; }
        [DataMember]
        public Int16 PayMethod { get; set; }
        [DataMember]
        public bool IsMehman { get; set; }

        [DataMember]
        public string SelfPresalePassword { get; set; }

        [DataMember]
        public int CreditValue { get; set; }
        [DataMember]
        public string Address { get; set; }
        [DataMember]
        public string Tel { get; set; }
        [DataMember]
        public int ?BaseCalory { get; set; }
        [DataMember]
        public int ?LunchCalory { get; set; }
        /// <summary>
        /// An unset DateTime serializes as DateTime.MinValue, not null.
        /// </summary>
        [DataMember]
        public DateTime LastModifyDate { get; set; }
        [DataMember]
        public double ?Weight { get; set; }
        [DataMember]
        public int ?Height { get; set; }
        /// <summary>
        /// BMI is stored, not computed from Weight and Height here, so it can disagree with them if
        /// only one side is updated.
        /// </summary>
        [DataMember]
        public double ?BMI { get; set; }
        [DataMember]
        public int MinHozoor4Meal{ get; set; }
        [DataMember]
        public string UserDevicePassword { get; set; }
        [DataMember]
        public Int16 UserDevicePrivilage { get; set; }
        [DataMember]
        public bool UserDeviceEnabled { get; set; }
        [DataMember]
        public int UserDeviceAuth { get; set; }
        /// <summary>
        /// Nullable long, so a missing value is sent as null rather than 0.
        /// </summary>
        [DataMember]
        public long?UserDeviceCardId{ get; set; }
        [DataMember]
        public Int16 MaxDsr { get; set; }
        [DataMember]
        public Int16 IfNoPresaled { get; set; }
        [DataMember]
        public bool ShiftOrder { get; set; }
    }
}
