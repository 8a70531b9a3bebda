/*
 * Names an access group by Id and Title and holds its NewUagWeekTime list.
 */
using System.Collections.Generic;

namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewUserAccessGroup
    {
        public int Id { get; set; }
        public string Title { get; set; }

        /// <summary>
        /// Virtual and without an initializer, so it starts null.
        /// </summary>
        public virtual List<NewUagWeekTime> UagWeekTimes { get; set; }
    }
}
