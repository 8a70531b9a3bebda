/*
 * Holds a per-employee date range from S_Date to E_Date with a Type code, and exposes both dates
 * as Persian dates that are converted on first read and cached, and Type as CardNumberEnumeration.
 */
namespace Dalnoro.Framework.BusinessBase.Self.Dto
{
    public class SelfDataOrganizerMorMamInfo
    {
        private MD.PersianDateTime.PersianDateTime? _S_DateStandardDatePersian;
        public MD.PersianDateTime.PersianDateTime S_DateStandardDatePersian
        {
            get
            {
                // Once cached, the Persian value ignores later edits to S_Date, and assigning
                // through the setter replaces it directly; E_DateStandardDatePersian below works
                // the same way with E_Date.
                if (!this._S_DateStandardDatePersian.HasValue)
                    this._S_DateStandardDatePersian = global::Dalnoro.Framework.BusinessBase.Helper.DalnoroConvertUtilities.ConvertMiladiDateToPersianDate(S_Date);
                return this._S_DateStandardDatePersian.Value;
            }
            set { this._S_DateStandardDatePersian = value; }
        }
        private MD.PersianDateTime.PersianDateTime? _E_DateStandardDatePersian;
        public MD.PersianDateTime.PersianDateTime E_DateStandardDatePersian
        {
            get
            {
                if (!this._E_DateStandardDatePersian.HasValue)
                    this._E_DateStandardDatePersian = global::Dalnoro.Framework.BusinessBase.Helper.DalnoroConvertUtilities.ConvertMiladiDateToPersianDate(E_Date);
                return this._E_DateStandardDatePersian.Value;
            }
            set { this._E_DateStandardDatePersian = value; }
        }
        public int Emp_No { get; set; }

        public int S_Date { get; set; }

        public int E_Date { get; set; }

        public short Type { get; set; }

        public global::Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration MorMamTypeEnum
        {
            // Same enum as StatusEnum on SelfDataOrganizerDataFileInfo, and any short is cast
            // without a check.
            get { return (global::Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration)Type; }
        }
    }
}
