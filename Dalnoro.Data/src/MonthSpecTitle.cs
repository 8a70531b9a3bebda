/*
 * Entity Framework record of a monthly spec definition, with a code, a title, a name, a type flag,
 * an active flag and default, minimum and maximum values. Two read-only properties turn the stored
 * code and flag into shared enumerations.
 */
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;
namespace Dalnoro.Data
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Infrastructure;
    using Dalnoro.SharedConcepts;

    public   class MonthSpecTitle : EntityBaseType
    {
        public int SpecCode { get; set; }


        public string Title { get; set; }


        public string Name { get; set; }



        public bool SpecType { get; set; }



        public bool SysActive { get; set; }


        public int DefaultValue { get; set; }


        public int MinValue { get; set; }


        public int MaxValue { get; set; }


        public DalnoroDefinitions.CardTimerCounterEnumeration SpecTypeEnum
        {
            // True maps to Counter and false maps to Timer.
            get { return this.SpecType ? DalnoroDefinitions.CardTimerCounterEnumeration.Counter : DalnoroDefinitions.CardTimerCounterEnumeration.Timer; }
        }

        public DalnoroDefinitions.PredefinedMonthSpecEnumeration PredefinedMonthSpecEnum
        {
            // Only the ShiftCount and DayOffCount codes are cast back to their own enum value. Any
            // other SpecCode yields Normal.
            get { return (this.SpecCode == (int)DalnoroDefinitions.PredefinedMonthSpecEnumeration.ShiftCount || this.SpecCode == (int)DalnoroDefinitions.PredefinedMonthSpecEnumeration.DayOffCount) ? (DalnoroDefinitions.PredefinedMonthSpecEnumeration)this.SpecCode : DalnoroDefinitions.PredefinedMonthSpecEnumeration.Normal; }
        }
    }
}
