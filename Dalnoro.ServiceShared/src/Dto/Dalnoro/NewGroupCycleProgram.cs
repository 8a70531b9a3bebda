/*
 * Carries one group's program record: a title, group number, an integer start value, nullable
 * short values P_Days and P_Tat, forty nullable short slots Sh1 to Sh40, and a branch code. Two
 * read-only views are derived from the raw fields. P_TatEnum reinterprets P_Tat as a
 * PTatEnumeration. P_SDateStandardDatePersian parses P_SDate into a PersianDateTime once and
 * caches it. Because the cache is not cleared when P_SDate changes, set P_SDate before the first
 * read of the date view, or assign the date view directly.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewGroupCycleProgram
    {
        public string Title { get; set; }

        public short Grp_No { get; set; }

        public int? P_SDate { get; set; }

        public short? P_Days { get; set; }

        public short? P_Tat { get; set; }

        public short? Sh1 { get; set; }

        public short? Sh2 { get; set; }

        public short? Sh3 { get; set; }

        public short? Sh4 { get; set; }

        public short? Sh5 { get; set; }

        public short? Sh6 { get; set; }

        public short? Sh7 { get; set; }

        public short? Sh8 { get; set; }

        public short? Sh9 { get; set; }

        public short? Sh10 { get; set; }

        public short? Sh11 { get; set; }

        public short? Sh12 { get; set; }

        public short? Sh13 { get; set; }

        public short? Sh14 { get; set; }

        public short? Sh15 { get; set; }

        public short? Sh16 { get; set; }

        public short? Sh17 { get; set; }

        public short? Sh18 { get; set; }

        public short? Sh19 { get; set; }

        public short? Sh20 { get; set; }

        public short? Sh21 { get; set; }

        public short? Sh22 { get; set; }

        public short? Sh23 { get; set; }

        public short? Sh24 { get; set; }

        public short? Sh25 { get; set; }

        public short? Sh26 { get; set; }

        public short? Sh27 { get; set; }

        public short? Sh28 { get; set; }

        public short? Sh29 { get; set; }

        public short? Sh30 { get; set; }

        public short? Sh31 { get; set; }

        public short? Sh32 { get; set; }

        public short? Sh33 { get; set; }

        public short? Sh34 { get; set; }

        public short? Sh35 { get; set; }

        public short? Sh36 { get; set; }

        public short? Sh37 { get; set; }

        public short? Sh38 { get; set; }

        public short? Sh39 { get; set; }

        public short? Sh40 { get; set; }

        public int BranchCode { get; set; }

        /// <summary>
        /// Returns null when P_Tat is null; otherwise the raw short is cast without any check that
        /// it names a defined member, so an unlisted number such as 99 comes back as an unnamed
        /// enum value.
        /// </summary>
        public PTatEnumeration? P_TatEnum
        {
            get
            {
                PTatEnumeration? res = null;
                if (P_Tat != null)
                {
                    res = (PTatEnumeration)P_Tat;
                }
                return res;
            }
        }

        /// <summary>
        /// Backing cache for the parsed start date; it is filled on first read or by the setter.
        /// </summary>
        private PersianDateTime? _operiodStartDate;
        public PersianDateTime? P_SDateStandardDatePersian
        {
            get
            {
                // A null cache triggers a fresh parse, so while P_SDate stays null every read
                // returns null and tries again.
                if (_operiodStartDate == null)
                {
                    var operiodStartDate = P_SDate;
                    if (operiodStartDate != null)
                    {
                        _operiodStartDate = PersianDateTime.Parse(operiodStartDate.Value);
                    }
                }
                return _operiodStartDate;
            }
            // Assigning null here makes the next read parse P_SDate again.
            set { _operiodStartDate = value; }
        }

    }
}
