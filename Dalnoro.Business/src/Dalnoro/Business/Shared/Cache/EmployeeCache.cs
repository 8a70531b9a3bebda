using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.CacheManagment;

namespace Dalnoro.Business.Shared.Cache
{
    //كارمند، پرسنل  در ارتباط با ساعت اداري می باشد و از همین رو در بین کارت ها ظاهر می گردد، اما از نظر نوع اطلاعات متفاوت است که در این کلاس اطلاعاتی آن ذخیره می گردند
    public class EmployeeCache : ICacheable
    {
        #region Properties

        public int Emp_No { get; set; }
        public long Pers_No { get; set; }
        public string Name { get; set; }
        public string Family { get; set; }
        public int Emp_Date { get; set; }
        /// <summary>
        /// Nullable, unlike Emp_Date, so a missing end date stays null rather than becoming zero.
        /// </summary>
        public int? End_Date { get; set; }
        public int? Pos_No { get; set; }
        public int Sec_No { get; set; }
        public int Grade_No { get; set; }
        public int Emp_Type { get; set; }
        public bool IsCut { get; set; }
        public byte Gender { get; set; }
        public int BranchCode { get; set; }
        public short Is_Uniq { get; set; }
        public short Ez_Type { get; set; }
        public bool Sys_Active { get; set; }
        public short Fix_Kar { get; set; }

        #endregion

        #region Additional Properies

        /// <summary>
        /// Joins the two parts with one space. A null Name or Family becomes an empty string under
        /// string concatenation, so this never throws.
        /// </summary>
        public string FullName { get { return Name + " " + Family; } }

        /// <summary>
        /// May be null; nothing in this class creates it.
        /// </summary>
        public SelfEmployeeCacheInformation SelfInfo { get; set; } // اطلاعاتی که مخصوص کارمند صاحب شمارة کارت می باشد

        #endregion

        #region Additional Properies (Enums)

        /// <summary>
        /// The only enum property with a setter. Setting it writes the value back into Is_Uniq as a
        /// short, so both properties always agree.
        /// </summary>
        public IsUniqueEnumeration IsUniqueEnum
        {
            get { return (IsUniqueEnumeration)Is_Uniq; }
            set { Is_Uniq = (short)value; }
        }

        public EzTypeEmployeeEnumeration EzComputingTypeEnum { get { return (EzTypeEmployeeEnumeration)Ez_Type; } }
        public FixKarEnumeration Fix_KarEnum { get { return (FixKarEnumeration)Fix_Kar; } }

        #endregion

        #region Additional Properies (Hourly Contract)

        public bool IsHourlyContract
        {
            // The rule of the Employee row this entry caches: only an Emp_Type of the hour-contract
            // insurance type counts as hourly.
            get { return Emp_Type == (int)EmpTypeInsuranceTypeEnumeration.CardToCardHourContract; }
        }

        #endregion

        #region Other

        /// <summary>
        /// The key is Emp_No as decimal text. Pers_No is a separate long and does not take part in
        /// the key.
        /// </summary>
        public string GetKey()
        {
            return Emp_No.ToString();
        }

        #endregion
    }

    #region SelfEmployeeCacheInformation

    public class SelfEmployeeCacheInformation
    {
        public bool IsMehman { get; set; }// مشخص میکند کارمند «مهمان» است یا خیر
    }

    #endregion
}
