/*
 * Describes a service linked to a branch, with a title, numbers, a reach time and two related
 * employee lists. The constructor pre-fills both lists, so new instances accept additions without
 * null checks. ServiceReachTimeStandardTime is derived lazily from ServiceReachTime and cached in
 * a nullable field, so its value depends on what ServiceReachTime held when it was first read.
 */
namespace Dalnoro.Data
{
    using Dalnoro.Data.Metadata;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    
    [MetadataTypeAttribute(typeof(ServiceMetadata))]
    public class Service : EntityBaseType
    {
        private string _title;
        private int _serviceReachTime;
        private int _branchCode;
        private int _serviceNumber;
        private Branch _thisBranch;
        private List<ViewEmployee> _viewEmployees;
        private List<Employee> _employees;
        /// <summary>
        /// Because this is const, its value is copied into calling assemblies at compile time, so
        /// changing it requires those callers to be rebuilt.
        /// </summary>
        public const string TableName = "Service";
        /// <summary>
        /// A null value here is what triggers the computation in ServiceReachTimeStandardTime; it
        /// stays null until that property is first read or set.
        /// </summary>
        private int? _serviceReachTimeStandardTime;
        
        public Service()
        {
            // Both lists start empty rather than null; assigning null through the setters later
            // removes that guarantee.
            _viewEmployees = new List<ViewEmployee>();
            _employees = new List<Employee>();
        }
        
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
            }
        }
        
        public int ServiceReachTime
        {
            get
            {
                return _serviceReachTime;
            }
            set
            {
                _serviceReachTime = value;
            }
        }
        
        public int BranchCode
        {
            get
            {
                return _branchCode;
            }
            set
            {
                _branchCode = value;
            }
        }
        
        public int ServiceNumber
        {
            get
            {
                return _serviceNumber;
            }
            set
            {
                _serviceNumber = value;
            }
        }
        
        /// <summary>
        /// The navigation properties are virtual so derived types can override them; Branch and
        /// BranchCode are stored separately and are never synchronized here.
        /// </summary>
        public virtual Branch Branch
        {
            get
            {
                return _thisBranch;
            }
            set
            {
                _thisBranch = value;
            }
        }
        
        public virtual List<ViewEmployee> vwEmployees
        {
            get
            {
                return _viewEmployees;
            }
            set
            {
                _viewEmployees = value;
            }
        }
        
        public virtual List<Employee> Employees
        {
            get
            {
                return _employees;
            }
            set
            {
                _employees = value;
            }
        }

        /// <summary>
        /// On first read this computes ceiling(ServiceReachTime × 1.9): 10 gives 19, and 7 gives
        /// 13.3, which becomes 14. The result is cached, so later changes to ServiceReachTime do
        /// not affect it. The setter replaces the cached value directly.
        /// </summary>
        public int ServiceReachTimeStandardTime
        {
            get
            {
                if (!_serviceReachTimeStandardTime.HasValue)
                {
                    // Math.Ceiling makes the double whole before Convert.ToInt32, so no rounding
                    // happens there. Negative times round toward zero, so -7 gives -13. A product
                    // beyond int range makes Convert.ToInt32 throw OverflowException.
                    _serviceReachTimeStandardTime = Convert.ToInt32(Math.Ceiling(ServiceReachTime*1.9));
                }
                return _serviceReachTimeStandardTime.Value;
            }
            set { _serviceReachTimeStandardTime = value; }
        }
    }
}
