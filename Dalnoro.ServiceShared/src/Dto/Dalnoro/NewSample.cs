/*
 * Holds an integer code, a title, a raw short type and 28 nullable short slots as a plain settable
 * property bag, with DayTypeEnum reading the stored type back as SampleTypeEnumeration.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;

using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    /// <summary>
    /// نمونه برای هر روز کاری
    /// </summary>
    public class NewSample
    {
        public int Code { get; set; }

        public string Title { get; set; }

        public short SampleType { get; set; }

        /// <summary>
        /// Each slot is nullable, so null marks a slot with no value, kept apart from an explicit
        /// 0; ShortSlot1 through ShortSlot28 all follow this rule.
        /// </summary>
        public short? ShortSlot1 { get; set; }

        public short? ShortSlot2 { get; set; }

        public short? ShortSlot3 { get; set; }

        public short? ShortSlot4 { get; set; }

        public short? ShortSlot5 { get; set; }

        public short? ShortSlot6 { get; set; }

        public short? ShortSlot7 { get; set; }

        public short? ShortSlot8 { get; set; }

        public short? ShortSlot9 { get; set; }

        public short? ShortSlot10 { get; set; }

        public short? ShortSlot11 { get; set; }

        public short? ShortSlot12 { get; set; }

        public short? ShortSlot13 { get; set; }

        public short? ShortSlot14 { get; set; }

        public short? ShortSlot15 { get; set; }

        public short? ShortSlot16 { get; set; }

        public short? ShortSlot17 { get; set; }

        public short? ShortSlot18 { get; set; }

        public short? ShortSlot19 { get; set; }

        public short? ShortSlot20 { get; set; }

        public short? ShortSlot21 { get; set; }

        public short? ShortSlot22 { get; set; }

        public short? ShortSlot23 { get; set; }

        public short? ShortSlot24 { get; set; }

        public short? ShortSlot25 { get; set; }

        public short? ShortSlot26 { get; set; }

        public short? ShortSlot27 { get; set; }

        public short? ShortSlot28 { get; set; }

        /// <summary>
        /// Worked out on every read by an unchecked cast, so it always follows SampleType; a number
        /// with no named member comes back as that raw value instead of throwing.
        /// </summary>
        public SampleTypeEnumeration DayTypeEnum => (SampleTypeEnumeration)SampleType;
    }
}
