/*
 * Entity Framework record belonging to one LogShift, giving a day type, a shift number and integer
 * start and end times.
 */
namespace Dalnoro.Data {
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Infrastructure;

    public  class LogShiftRestPart : EntityBaseType
    {
        public int Id { get; set; }


        public int LogShiftId { get; set; }


        public short DayType { get; set; }


        public short Shift_No { get; set; }


        public int Start_Time { get; set; }


        public int End_Time { get; set; }

        /// <summary>
        /// Virtual, so Entity Framework can lazy-load the parent.
        /// </summary>
        public virtual LogShift LogShift { get; set; }
    }
}
