/*
 * Describes a group by code, title and active flag, and holds its NewSpecialGroupValue entries in
 * a list.
 */
using System.Collections.Generic;

namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewSpecialGroup
    {
        public int GroupCode { get; set; }
        public string Title { get; set; }
        public bool SysActive { get; set; }

        /// <summary>
        /// Has no initializer, so it is null until assigned.
        /// </summary>
        public List<NewSpecialGroupValue> SpecialGroupValues { get; set; }
    }
}
