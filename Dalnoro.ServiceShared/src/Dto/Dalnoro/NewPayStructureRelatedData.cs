/*
 * Groups a branch code, its pay format, a list of pay structures and a branch config into one
 * object.
 */
using System.Collections.Generic;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewPayStructureRelatedData
    {
        public NewPayStructureRelatedData()
        {
        }
        public int BranchCode { get; set; }
        public global::Dalnoro.SharedConcepts.DalnoroDefinitions.PayFormatEnumeration PayFormatEnum { get; set; }
        /// <summary>
        /// Stays null until it is assigned, so readers must check it before iterating.
        /// </summary>
        public List<NewPayStructure> PayStructures { get; set; }
        public NewDalnoroBranchConfig PayrollInfo { get; set; }
    }
}
