/*
 * Describes one day's hourly flags for a user access group: each row carries the group's id, a day
 * value and twenty-four boolean hour slots.
 */
using AutoMapper;

namespace Dalnoro.Web.Models
{
    public class UagWeekTimeModel
    {
        public int Id { get; set; }
        public int UserAccessGroupId { get; set; }
        /// <summary>
        /// Stored as a byte; together with UserAccessGroupId it places this row's hour flags within
        /// the group's week.
        /// </summary>
        public byte DayOfWeek { get; set; }
        /// <summary>
        /// Hour1 through Hour24 are independent flags, one per hour slot, so a day is described by
        /// which of the 24 are true.
        /// </summary>
        public bool Hour1 { get; set; }
        public bool Hour2 { get; set; }
        public bool Hour3 { get; set; }
        public bool Hour4 { get; set; }
        public bool Hour5 { get; set; }
        public bool Hour6 { get; set; }
        public bool Hour7 { get; set; }
        public bool Hour8 { get; set; }
        public bool Hour9 { get; set; }
        public bool Hour10 { get; set; }
        public bool Hour11 { get; set; }
        public bool Hour12 { get; set; }
        public bool Hour13 { get; set; }
        public bool Hour14 { get; set; }
        public bool Hour15 { get; set; }
        public bool Hour16 { get; set; }
        public bool Hour17 { get; set; }
        public bool Hour18 { get; set; }
        public bool Hour19 { get; set; }
        public bool Hour20 { get; set; }
        public bool Hour21 { get; set; }
        public bool Hour22 { get; set; }
        public bool Hour23 { get; set; }
        public bool Hour24 { get; set; }
        /// <summary>
        /// Related group object, marked IgnoreMapping, unlike the scalar UserAccessGroupId above.
        /// </summary>
        [IgnoreMapping]
        public UserAccessGroupModel UserAccessGroup { get; set; }
    }
}
