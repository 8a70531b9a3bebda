// The client calls of IWorkFlowService.Kardex.cs: the leave ledger and the remaining leave balance.
namespace Dalnoro.ServiceProxy.WorkFlowServiceReference
{
    public partial class WorkFlowServiceClient
    {
        /// <summary>
        /// The start and end dates are nullable and go to the service unchanged; this client
        /// applies no default when they are null.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoKardex> MorMamGetKardex(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.Nullable<System.DateTime> startDate, System.Nullable<System.DateTime> endDate)
        {
            return base.Channel.MorMamGetKardex(predicate, startDate, endDate);
        }

        /// <summary>
        /// Not a true asynchronous call: Task.Run runs the blocking channel call on a thread-pool
        /// thread, which stays blocked until the service replies. A fault from the channel surfaces
        /// only when the returned task is awaited.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoKardex>> MorMamGetKardexAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.Nullable<System.DateTime> startDate, System.Nullable<System.DateTime> endDate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.MorMamGetKardex(predicate, startDate, endDate));
        }

        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation> MorMamGetRemainKardexAtSpecificDate(System.Collections.Generic.List<int> employeeNumbers, System.DateTime date)
        {
            return base.Channel.MorMamGetRemainKardexAtSpecificDate(employeeNumbers, date);
        }

        /// <summary>
        /// Same Task.Run pattern as MorMamGetKardexAsync. The lambda captures the employeeNumbers
        /// list by reference, so changes the caller makes before the task runs may be sent.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation>> MorMamGetRemainKardexAtSpecificDateAsync(System.Collections.Generic.List<int> employeeNumbers, System.DateTime date)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.MorMamGetRemainKardexAtSpecificDate(employeeNumbers, date));
        }

        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation> MorMamGetRemainKardexAtSpecificDateForPredicate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime date)
        {
            return base.Channel.MorMamGetRemainKardexAtSpecificDateForPredicate(predicate, date);
        }

        /// <summary>
        /// Same Task.Run pattern. A fault appears when the task is awaited, not at this call.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation>> MorMamGetRemainKardexAtSpecificDateForPredicateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime date)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.MorMamGetRemainKardexAtSpecificDateForPredicate(predicate, date));
        }

        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation> MorMamGetRemainKardex(System.Collections.Generic.List<int> employeeNumbers)
        {
            return base.Channel.MorMamGetRemainKardex(employeeNumbers);
        }

        /// <summary>
        /// Same Task.Run pattern, and the list is captured by reference as above.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation>> MorMamGetRemainKardexAsync(System.Collections.Generic.List<int> employeeNumbers)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.MorMamGetRemainKardex(employeeNumbers));
        }
    }
}
