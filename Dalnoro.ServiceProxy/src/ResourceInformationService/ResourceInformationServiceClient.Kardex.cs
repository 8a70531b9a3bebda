// The client calls of IResourceInformationService.Kardex.cs: the leave ledger and the remaining leave balance.
using System;

namespace Dalnoro.ServiceProxy.ResourceInformationService {
    public partial class ResourceInformationServiceClient {

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoKardex>> MorMamGetKardexAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.Nullable<System.DateTime> startDate, System.Nullable<System.DateTime> endDate) {
            return System.Threading.Tasks.Task.Run(() => Channel.MorMamGetKardex(predicate, startDate, endDate));
        }

        /// <summary>
        /// employeeNumbers is serialized as sent. A null list and an empty list are distinct values
        /// on the wire, and which one the service accepts is decided there, not here.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation> MorMamGetRemainKardexAtSpecificDate(System.Collections.Generic.List<int> employeeNumbers, System.DateTime date) {
            return Channel.MorMamGetRemainKardexAtSpecificDate(employeeNumbers, date);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation>> MorMamGetRemainKardexAtSpecificDateAsync(System.Collections.Generic.List<int> employeeNumbers, System.DateTime date) {
            return System.Threading.Tasks.Task.Run(() => Channel.MorMamGetRemainKardexAtSpecificDate(employeeNumbers, date));
        }

        /// <summary>
        /// This overload carries no date, so the date the remainder is computed for is chosen by
        /// the service rather than by the caller.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation> MorMamGetRemainKardex(System.Collections.Generic.List<int> employeeNumbers) {
            return Channel.MorMamGetRemainKardex(employeeNumbers);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation>> MorMamGetRemainKardexAsync(System.Collections.Generic.List<int> employeeNumbers) {
            return System.Threading.Tasks.Task.Run(() => Channel.MorMamGetRemainKardex(employeeNumbers));
        }

        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation> MorMamGetRemainKardexAtSpecificDateForPredicate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime date) {
            return Channel.MorMamGetRemainKardexAtSpecificDateForPredicate(predicate, date);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation>> MorMamGetRemainKardexAtSpecificDateForPredicateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime date) {
            return System.Threading.Tasks.Task.Run(() => Channel.MorMamGetRemainKardexAtSpecificDateForPredicate(predicate, date));
        }

        /// <summary>
        /// minValueTotalMinute and maxValueTotalMinute are nullable ints and travel as null when
        /// unset. The names express the bounds in minutes.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation> MorMamGetRemainKardexWithMinAndMaxFilter(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime date, System.Nullable<int> minValueTotalMinute, System.Nullable<int> maxValueTotalMinute) {
            return Channel.MorMamGetRemainKardexWithMinAndMaxFilter(predicate, date, minValueTotalMinute, maxValueTotalMinute);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation>> MorMamGetRemainKardexWithMinAndMaxFilterAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime date, System.Nullable<int> minValueTotalMinute, System.Nullable<int> maxValueTotalMinute) {
            return System.Threading.Tasks.Task.Run(() => Channel.MorMamGetRemainKardexWithMinAndMaxFilter(predicate, date, minValueTotalMinute, maxValueTotalMinute));
        }

        /// <summary>
        /// بازگشت لیست کاردکس یک کارمند
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoKardex> MorMamGetKardex(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate) {
            // startDate and endDate are nullable and are sent as null when omitted. Unlike the
            // other calls, this one has no asynchronous counterpart in this file.
            return base.Channel.MorMamGetKardex(predicate, startDate, endDate);
        }
    }
}
