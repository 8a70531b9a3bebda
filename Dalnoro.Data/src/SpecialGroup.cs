/*
 * Describes a group identified by a numeric code and a title, with an active flag and the list of
 * values it owns.
 */
namespace Dalnoro.Data
{
    using System.Collections.Generic;
    
    public class SpecialGroup : EntityBaseType
    {
        public SpecialGroup()
        {
            // Starts empty rather than null, so callers can add values at once.
            this.SpecialGroupValues = new List<SpecialGroupValue>();
        }
        public int GroupCode { get; set; }
        public string Title { get; set; }    
        public bool SysActive { get; set; }
        public virtual List<SpecialGroupValue> SpecialGroupValues { get; set; }
    }
}
