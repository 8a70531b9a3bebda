/*
 * Carries an employee's number, start date, optional end date, type and flags, and turns the start
 * and end dates into Persian dates through DalnoroConvertUtilities on first read, caching each
 * result in a nullable backing field.
 */
using Dapper;
using Dalnoro.SharedConcepts.DalnoroDefinitions;


namespace Dalnoro.Framework.BusinessBase.Self.Dto
{
    public class SelfDataOrganizerEmployeeInfo
    {

        private MD.PersianDateTime.PersianDateTime? _Emp_DateStandardDatePersian;

        public MD.PersianDateTime.PersianDateTime Emp_DateStandardDatePersian
        {
            get
            {
                // Converted once on first read; later changes to Emp_Date are not picked up unless
                // the setter replaces the cached value.
                if (!_Emp_DateStandardDatePersian.HasValue)
                    _Emp_DateStandardDatePersian = global::Dalnoro.Framework.BusinessBase.Helper.DalnoroConvertUtilities.ConvertMiladiDateToPersianDate(Emp_Date);
                return _Emp_DateStandardDatePersian.Value;
            }
            set { _Emp_DateStandardDatePersian = value; }
        }


        private MD.PersianDateTime.PersianDateTime? _End_DateStandardDatePersian;

        public MD.PersianDateTime.PersianDateTime? End_DateStandardDatePersian
        {
            get
            {
                if (!this._End_DateStandardDatePersian.HasValue)
                {
                    int? EndDate = End_Date;
                    // With no End_Date the getter returns null and caches nothing, so an End_Date
                    // set later is still converted on the next read.
                    if (EndDate.HasValue)
                    {
                        EndDate = End_Date;
                        this._End_DateStandardDatePersian = global::Dalnoro.Framework.BusinessBase.Helper.DalnoroConvertUtilities.ConvertMiladiDateToPersianDate(EndDate.Value);
                    }
                }
                return this._End_DateStandardDatePersian;
            }
            set { this._End_DateStandardDatePersian = value; }
        }



        public int Emp_No { get; set; }

        public int Emp_Date { get; set; }

        public int? End_Date { get; set; }

        public int Emp_Type { get; set; }

        public bool IsCut { get; set; }

        public short Is_Uniq { get; set; }

        public bool IsMehman { get; set; }

        public IsUniqueEnumeration IsUniqueEnum
        {
            // A plain cast of the raw Is_Uniq short; undefined values pass through unchecked.
            get { return (IsUniqueEnumeration)Is_Uniq; }
        }
    }
}
