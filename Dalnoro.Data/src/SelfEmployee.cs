/*
 * Holds one employee's data as a mutable record: identity, employment, section and position, meal
 * quotas and prices, pay method, device credentials and body measurements. Nearly all members are
 * plain settable properties with no validation. The few computed members derive values on each
 * read: enum views cast from stored short codes, and a body mass index from weight and height.
 */
using Dalnoro.SharedConcepts.SelfDefinitions;
using MD.PersianDateTime;
using ServiceShared;
using System;

namespace Dalnoro.Data
{
    public class SelfEmployee : SelfEntityBaseType
    {

        /// <summary>
        /// Leaves every property at its default: null strings and nullables, zero numbers, false
        /// flags.
        /// </summary>
        public SelfEmployee() { }

        public int Emp_No { get; set; }
        public long Pers_No { get; set; }
        public string Name { get; set; }
        public string Family { get; set; }
        public string NameFamily { get; set; }
        public string FamilyName { get; set; }
        public string NationalId { get; set; }
        public int Emp_Date { get; set; }
        public int? End_Date { get; set; }
        public byte Gender { get; set; }
        public bool IsCut { get; set; }
        public bool Sys_Active { get; set; }
        public int Sec_No { get; set; }
        public string SectionTitle { get; set; }
        public int Emp_Type { get; set; }
        public string EmpTypeTitle { get; set; }
        public int? Pos_No { get; set; }
        public string PositionTitle { get; set; }
        public int BranchCode { get; set; }
        public bool Presale { get; set; }
        public int CreditValue { get; set; }
        public bool Term1Allowed { get; set; }
        public bool Term2Allowed { get; set; }
        public bool Term3Allowed { get; set; }
        public bool Term4Allowed { get; set; }
        public bool Term5Allowed { get; set; }
        public bool Term6Allowed { get; set; }
        public bool Term7Allowed { get; set; }
        public bool Term8Allowed { get; set; }
        public bool IsPresaleAssistant { get; set; }
        public int? PresaleAssistant { get; set; }
        public short IoControl { get; set; }
        /// <summary>
        /// Each enum view casts the stored short without a range check, so an undefined code gives
        /// an unnamed enum value rather than an exception; change the value through the short
        /// property, since the view has no setter.
        /// </summary>
        public MealPriceTypeEnumeration FirstLunchPriceEnum => (MealPriceTypeEnumeration)FirstLunchPrice;
        public MealPriceTypeEnumeration SecondLunchPriceEnum => (MealPriceTypeEnumeration)SecondLunchPrice;
        public MealPriceTypeEnumeration ThirdLunchPriceEnum => (MealPriceTypeEnumeration)ThirdLunchPrice;
        public bool Payroll { get; set; }
        public short MaxMeals { get; set; }
        public short FirstMeals { get; set; }
        public short SecondMeals { get; set; }
        public short ThirdMeals { get; set; }
        public short FirstLunchPrice { get; set; }
        public short SecondLunchPrice { get; set; }
        public short ThirdLunchPrice { get; set; }
        public int FirstMealPrice { get; set; }
        public int SecondMealPrice { get; set; }
        public int ThirdMealPrice { get; set; }
        public short PayMethod { get; set; }
        /// <summary>
        /// Same unchecked cast as the lunch price views, read from PayMethod.
        /// </summary>
        public PayMethodEnumeration PayMethodEnum => (PayMethodEnumeration)PayMethod;
        public string Address { get; set; }
        public string Tel { get; set; }
        /// <summary>
        /// Same unchecked cast, read from IoControl.
        /// </summary>
        public IoControlEnumeration IoControlEnum => (IoControlEnumeration)IoControl;
        public string SelfPresalePassword { get; set; }
        public int? BaseCalory { get; set; }
        public int? LunchCalory { get; set; }
        public bool IsMehman { get; set; }
        public DateTime LastModifyDate { get; set; }
        public int MinHozoor4Meal { get; set; }
        public double? Weight { get; set; }
        public int? Height { get; set; }
        /// <summary>
        /// Weight divided by the square of Height/100, rounded to two decimals; for example Weight
        /// 70 and Height 175 give 70 / (1.75 × 1.75) = 22.857…, returned as 22.86.
        /// </summary>
        public double? BMI
        {
            get
            {
                // Returns null when either value is missing, and when Height is zero or negative,
                // which would otherwise divide by zero.
                if (Weight == null || Height == null || Height <= 0)
                    return null;

                var cw = Weight;
                var ch = Height;

                // Both operands are nullable, so the arithmetic yields a double?; the cast cannot
                // fail because nulls were excluded above. Math.Round uses round-half-to-even at
                // midpoints.
                return Math.Round((double)(cw / ((ch / 100.0) * (ch / 100.0))), 2);
            }
        }
        public string UserDevicePassword { get; set; }
        public short UserDevicePrivilage { get; set; }
        public bool UserDeviceEnabled { get; set; }
        public int UserDeviceAuth { get; set; }
        public long? UserDeviceCardId { get; set; }
        public short MaxDsr { get; set; }
        public short IfNoPresaled { get; set; }
        public bool ShiftOrder { get; set; }
    }
}
