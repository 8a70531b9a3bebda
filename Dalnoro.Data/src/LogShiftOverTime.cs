/*
 * Entity Framework record optionally tied to a LogShift, holding a shift number and integer start
 * and end times, each paired with its own day value.
 */
namespace Dalnoro.Data {
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Infrastructure;

    public   class LogShiftOverTime : EntityBaseType
    {
        public int Id { get; set; }


        public short Shift_No { get; set; }


        public int StartTime { get; set; }


        public int AddedDay { get; set; }


        public int EndTime { get; set; }


        public int EndAddedDay { get; set; }


        public bool Mojaz { get; set; }


        /// <summary>
        /// Nullable, so a row may exist without any LogShift.
        /// </summary>
        public int? LogShiftId { get; set; }

        public virtual LogShift LogShift { get; set; }
    }
}
