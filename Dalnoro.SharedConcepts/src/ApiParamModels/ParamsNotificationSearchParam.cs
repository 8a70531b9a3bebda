/*
 * Holds one notification search request: a ServicePredicateBuilder over DtoNotification, an
 * employee number and an optional date, each exposed through a property that reads and writes its
 * own field with no checks.
 */
namespace Dalnoro.SharedConcepts.ApiParamModels
{
    using System;
    using System.Diagnostics;
    using Dalnoro.Common.Predicate;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    using Dalnoro.SharedConcepts.Dto;
    public class ParamsNotificationSearchParam
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ServicePredicateBuilder<DtoNotification> predicate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int employeeNumber;
        /// <summary>
        /// Because this is a nullable DateTime, "no date" (null) is a separate state from every
        /// real value, including DateTime.MinValue. The constructor leaves it null and
        /// employeeNumber at zero.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> date;
        public ParamsNotificationSearchParam() : 
                base()
        {
        }
        public ServicePredicateBuilder<DtoNotification> Predicate
        {
            get
            {
                return this.predicate;
            }
            set
            {
                this.predicate = value;
            }
        }
        public int EmployeeNumber
        {
            get
            {
                return this.employeeNumber;
            }
            set
            {
                this.employeeNumber = value;
            }
        }
        public Nullable<DateTime> Date
        {
            get
            {
                return this.date;
            }
            set
            {
                this.date = value;
            }
        }
    }
}
