/*
 * Describes one weekday row of a user access group's weekly schedule, with twenty-four independent
 * boolean slots for that day.
 */
using System;

namespace Dalnoro.ServiceShared.Dto.Shared
{
  
    public class NewUagWeekTime
    {
        public int Id { get; set; }
        public int UserAccessGroupId { get; set; }
        /// <summary>
        /// Stored as a raw byte, and read through DayOfWeekEnum for typed use.
        /// </summary>
        public byte DayOfWeek { get; set; }
        public bool Slot1 { get; set; }
        public bool Slot2 { get; set; }
        public bool Slot3 { get; set; }
        public bool Slot4 { get; set; }
        public bool Slot5 { get; set; }
        public bool Slot6 { get; set; }
        public bool Slot7 { get; set; }
        public bool Slot8 { get; set; }
        public bool Slot9 { get; set; }
        public bool Slot10 { get; set; }
        public bool Slot11 { get; set; }
        public bool Slot12 { get; set; }
        public bool Slot13 { get; set; }
        public bool Slot14 { get; set; }
        public bool Slot15 { get; set; }
        public bool Slot16 { get; set; }
        public bool Slot17 { get; set; }
        public bool Slot18 { get; set; }
        public bool Slot19 { get; set; }
        public bool Slot20 { get; set; }
        public bool Slot21 { get; set; }
        public bool Slot22 { get; set; }
        public bool Slot23 { get; set; }
        public bool Slot24 { get; set; }


        /// <summary>
        /// Casts the byte directly, so 0 maps to Sunday and 6 to Saturday; values above 6 are not
        /// rejected and become unnamed enum values.
        /// </summary>
        public System.DayOfWeek DayOfWeekEnum => (System.DayOfWeek)DayOfWeek;
    }


}
