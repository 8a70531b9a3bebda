using System.Collections.Generic;

namespace Dalnoro.Data
{
    /// <summary>
    /// A named set of allowed login hours: one UagWeekTime row per weekday, and the users that
    /// the group applies to.
    /// </summary>
    public class UserAccessGroup : EntityBaseType
    {
        public UserAccessGroup()
        {
            UagWeekTimes = new List<UagWeekTime>();
            Users = new List<User>();
        }

        #region Properties
        public int Id { get; set; }

        public string Title { get; set; }

        public virtual List<UagWeekTime> UagWeekTimes { get; set; }

        public virtual List<User> Users { get; set; }
        #endregion
    }
}
