using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    /// <summary>
    /// Title of a monthly specification, with its default and the bounds for its value.
    /// </summary>
    public class NewMonthSpecTitle
    {
        public int SpecCode { get; set; }
        public string Title { get; set; }
        public string Name { get; set; }
        public bool SpecType { get; set; }
        public bool SysActive { get; set; }
        public int DefaultValue { get; set; }
        public int MinValue { get; set; }
        public int MaxValue { get; set; }

        /// <summary>
        /// False maps to Timer and true to Counter, so the kind is stored only in
        /// SpecType.
        /// </summary>
        public CardTimerCounterEnumeration SpecTypeEnum
        {
            get
            {
                return !this.SpecType ? CardTimerCounterEnumeration.Timer 
                                      : CardTimerCounterEnumeration.Counter;
            }
        }
    }
}
