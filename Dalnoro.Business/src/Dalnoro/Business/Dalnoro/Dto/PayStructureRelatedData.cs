/*
 * Bundles a branch code, a pay format, a list of PayStructure rows and a BranchConfig so they
 * travel together; nothing checks the four against each other. The enum alias uses global::
 * because, inside Dalnoro.Business.Dalnoro, a bare Dalnoro would resolve to the enclosing
 * namespace.
 */
using System.Collections.Generic;
using Dalnoro.SharedConcepts;
using Dalnoro.Data;

namespace Dalnoro.Business.Dalnoro.Dto
{
    using DalnoroDefinitions = global::Dalnoro.SharedConcepts.DalnoroDefinitions;

    public class PayStructureRelatedData
    {
        private int _branchCode;

        /// <summary>
        /// The constructor assigns nothing, so PayFormatEnum starts at the enum's zero value.
        /// </summary>
        private DalnoroDefinitions.PayFormatEnumeration _payFormatEnum;

        /// <summary>
        /// PayStructures and PayrollInfo start null; callers must assign a list before adding to
        /// it.
        /// </summary>
        private List<PayStructure> _payStructures;

        private BranchConfig _payrollInfo;

        public PayStructureRelatedData()
        { }

        public int BranchCode
        {
            get { return _branchCode; }
            set { _branchCode = value; }
        }

        public DalnoroDefinitions.PayFormatEnumeration PayFormatEnum
        {
            get { return _payFormatEnum; }
            set { _payFormatEnum = value; }
        }

        public List<PayStructure> PayStructures
        {
            get { return _payStructures; }
            set { _payStructures = value; }
        }
    
        public BranchConfig PayrollInfo
        {
            get { return _payrollInfo; }
            set { _payrollInfo = value; }
        }
    
    }
}
