/*
 * Entity Framework record belonging to one LogShift, holding a shift number, a day type, integer
 * start and end times, and delay and hurry amounts.
 */
namespace Dalnoro.Data {
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Infrastructure;

    public   class LogShiftPart : EntityBaseType
    {
        public int Id { get; set; }


        /// <summary>
        /// Non-nullable foreign key for LogShift, so every row must have a parent.
        /// </summary>
        public int LogShiftId { get; set; }


        public short Shift_No { get; set; }


        public short DayType { get; set; }


        public int Start_Time { get; set; }


        public int End_Time { get; set; }


        public int DelayTime { get; set; }


        public int HurryTime { get; set; }

        public virtual LogShift LogShift { get; set; }
    }
}
