/*
 * Holds one day-of-week row for a user access group: a raw day byte with a typed view of it,
 * twenty-four boolean flags T1 to T24, and a link to the owning group. The group is reached both
 * through the UserAccessGroupId value and through the UserAccessGroup object.
 */
using System;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data
{
    public class UagWeekTime : EntityBaseType
    {
        #region Properties

        #region Main

        public int Id { get; set; }

        public int UserAccessGroupId { get; set; }

        public byte DayOfWeek { get; set; }

        /// <summary>
        /// Casts the stored byte without any range check, so 1 gives Monday and 0 gives Sunday,
        /// while 9 yields an undefined DayOfWeek value rather than an error.
        /// </summary>
        public System.DayOfWeek DayOfWeekEnum { get { return (System.DayOfWeek)DayOfWeek; } }

        public bool T1 { get; set; }

        public bool T2 { get; set; }

        public bool T3 { get; set; }

        public bool T4 { get; set; }

        public bool T5 { get; set; }

        public bool T6 { get; set; }

        public bool T7 { get; set; }

        public bool T8 { get; set; }

        public bool T9 { get; set; }

        public bool T10 { get; set; }

        public bool T11 { get; set; }

        public bool T12 { get; set; }

        public bool T13 { get; set; }

        public bool T14 { get; set; }

        public bool T15 { get; set; }

        public bool T16 { get; set; }

        public bool T17 { get; set; }

        public bool T18 { get; set; }

        public bool T19 { get; set; }

        public bool T20 { get; set; }

        public bool T21 { get; set; }

        public bool T22 { get; set; }

        public bool T23 { get; set; }

        public bool T24 { get; set; }

        #endregion

        #endregion

        #region Foreign Keys Objects

        public virtual UserAccessGroup UserAccessGroup { get; set; }

        #endregion
    }
}
