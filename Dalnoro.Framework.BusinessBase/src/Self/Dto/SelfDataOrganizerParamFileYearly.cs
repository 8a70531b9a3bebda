/*
 * Holds a branch code plus two pairs of int values, RamezanSDate/RamezanEDate and the optional
 * RamezanSDate2/RamezanEDate2, and also exposes each value as a PersianDateTime. Each
 * PersianDateTime property converts its int through ToPersianDateTime on first read and caches the
 * result in a nullable backing field. Its setter writes that field directly. Once a value is
 * cached, later changes to the int property are not reflected until the PersianDateTime property
 * is assigned again.
 */
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using MD.PersianDateTime;

namespace Dalnoro.Framework.BusinessBase.Self.Dto
{
    public class SelfDataOrganizerParamFileYearly
    {
        private PersianDateTime? _RamezanSDateStandardDatePersian;
        private PersianDateTime? _RamezanEDateStandardDatePersian;
        private PersianDateTime? _RamezanSDateStandardDatePersian2;
        private PersianDateTime? _RamezanEDateStandardDatePersian2;

        public int BranchCode { get; set; }

        public int RamezanSDate { get; set; }

        public int RamezanEDate { get; set; }

        public int? RamezanSDate2 { get; set; }

        public int? RamezanEDate2 { get; set; }

        /// <summary>
        /// The cache is filled only while it is empty, so assigning this property before reading it
        /// skips the conversion of RamezanSDate entirely. The E property below works the same way.
        /// </summary>
        public PersianDateTime RamezanSDateStandardDatePersian
        {
            get
            {
                if (!_RamezanSDateStandardDatePersian.HasValue)
                {
                    _RamezanSDateStandardDatePersian = RamezanSDate.ToPersianDateTime();
                }

                return _RamezanSDateStandardDatePersian.Value;
            }

            set
            {
                _RamezanSDateStandardDatePersian = value;
            }
        }

        public PersianDateTime RamezanEDateStandardDatePersian
        {
            get
            {
                if (!_RamezanEDateStandardDatePersian.HasValue)
                {
                    _RamezanEDateStandardDatePersian = RamezanEDate.ToPersianDateTime();
                }

                return _RamezanEDateStandardDatePersian.Value;
            }

            set
            {
                _RamezanEDateStandardDatePersian = value;
            }
        }

        /// <summary>
        /// A null RamezanSDate2 makes this return null before the cache is checked, so a value
        /// stored through the setter comes back only while RamezanSDate2 has a value.
        /// </summary>
        public PersianDateTime? RamezanSDateStandardDatePersian2
        {
            get
            {
                var ramezanStartDate2 = this.RamezanSDate2;
                if (!ramezanStartDate2.HasValue)
                {
                    return default(PersianDateTime?);
                }

                if (!_RamezanSDateStandardDatePersian2.HasValue)
                {
                    ramezanStartDate2 = this.RamezanSDate2;
                    _RamezanSDateStandardDatePersian2 = ramezanStartDate2.Value.ToPersianDateTime();
                }

                return _RamezanSDateStandardDatePersian2.Value; 
            }

            set
            {
                _RamezanSDateStandardDatePersian2 = value;
            }
        }

        /// <summary>
        /// Same rule as above, keyed on RamezanEDate2.
        /// </summary>
        public PersianDateTime? RamezanEDateStandardDatePersian2
        {
            get
            {
                var ramezanEndDate2 = this.RamezanEDate2;
                if (!ramezanEndDate2.HasValue)
                {
                    return default(PersianDateTime?);
                }

                if (!_RamezanEDateStandardDatePersian2.HasValue)
                {
                    ramezanEndDate2 = this.RamezanEDate2;
                    _RamezanEDateStandardDatePersian2 = ramezanEndDate2.Value.ToPersianDateTime();
                }

                return _RamezanEDateStandardDatePersian2.Value;
            }

            set
            {
                _RamezanEDateStandardDatePersian2 = value;
            }
        }
    }
}
