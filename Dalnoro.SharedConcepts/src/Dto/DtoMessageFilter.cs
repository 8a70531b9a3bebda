/*
 * Plain filter options without data contract attributes; FromDate is nullable, so it can be left
 * unset.
 */
using System;

namespace Dalnoro.SharedConcepts.Dto
{
    public class DtoMessageFilter
    {
        public bool GetUnread { get; set; }

        public DateTime? FromDate { get; set; }

        public int MT { get; set; }

        public string Subject { get; set; }
    }
}
