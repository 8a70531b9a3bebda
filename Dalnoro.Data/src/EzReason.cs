/*
 * Entity for a reason with a code, title and branch code, linked to the OverTime records that
 * reference it. The constructor starts that list empty.
 */
namespace Dalnoro.Data
{
    using System.Collections.Generic;

    public class EzReason : EntityBaseType
    {
        public EzReason()
        {
            this.OverTimes = new List<OverTime>();
        }

        public int Id { get; set; }
        public int ReasonCode { get; set; }
        public string Title { get; set; }
        public int BranchCode { get; set; }

        public virtual List<OverTime> OverTimes { get; set; }
    }
}
