#pragma warning disable 1591

// The operations of the service contract that carry the leave ledger (DtoKardex) and the remaining
// leave balance (DtoRemainKardexInformation), in a piece of their own.
using System;

namespace Dalnoro.ServiceProxy.ResourceInformationService {

    public partial interface IResourceInformationService {

        /// <summary>
        /// Shares its Action and ReplyAction with MorMamGetKardex at the end of this interface, so
        /// WCF treats the two as one operation, with this as its task-based form. Changing the
        /// Action on only one of them splits the pair.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetKardex", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetKardexResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoKardex>> MorMamGetKardexAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.Nullable<System.DateTime> startDate, System.Nullable<System.DateTime> endDate);

        /// <summary>
        /// WCF dispatches on the Action string, so it must match the service's action exactly. That
        /// includes the doubled IResourceInformationService segment.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetRemainKardexAtSpecificDate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetRemainKardexAtSpecificDateResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation> MorMamGetRemainKardexAtSpecificDate(System.Collections.Generic.List<int> employeeNumbers, System.DateTime date);

        /// <summary>
        /// Task form of the call above. Both must keep identical Action and ReplyAction values.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetRemainKardexAtSpecificDate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetRemainKardexAtSpecificDateResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation>> MorMamGetRemainKardexAtSpecificDateAsync(System.Collections.Generic.List<int> employeeNumbers, System.DateTime date);

        /// <summary>
        /// No date is sent here, unlike the AtSpecificDate form, so the moment the balance refers
        /// to is decided by the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetRemainKardex", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetRemainKardexResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation> MorMamGetRemainKardex(System.Collections.Generic.List<int> employeeNumbers);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetRemainKardex", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetRemainKardexResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation>> MorMamGetRemainKardexAsync(System.Collections.Generic.List<int> employeeNumbers);

        /// <summary>
        /// Employees are chosen by a predicate over DtoEmployeeSummaryInformation, sent to the
        /// service in place of a list of employee numbers.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetRemainKardexAtSpecificDateForPredicate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetRemainKardexAtSpecificDateForPredicateResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation> MorMamGetRemainKardexAtSpecificDateForPredicate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetRemainKardexAtSpecificDateForPredicate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetRemainKardexAtSpecificDateForPredicateResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation>> MorMamGetRemainKardexAtSpecificDateForPredicateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime date);

        /// <summary>
        /// Both bounds are nullable int minute counts, so a caller may send either one, both or
        /// neither.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetRemainKardexWithMinAndMaxFilter", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetRemainKardexWithMinAndMaxFilterResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation> MorMamGetRemainKardexWithMinAndMaxFilter(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime date, System.Nullable<int> minValueTotalMinute, System.Nullable<int> maxValueTotalMinute);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetRemainKardexWithMinAndMaxFilter", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetRemainKardexWithMinAndMaxFilterResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation>> MorMamGetRemainKardexWithMinAndMaxFilterAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime date, System.Nullable<int> minValueTotalMinute, System.Nullable<int> maxValueTotalMinute);

        /// <summary>
        /// Synchronous counterpart of MorMamGetKardexAsync at the top. The using System directive
        /// exists so that Nullable can appear unqualified here; removing it breaks this line.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetKardex", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetKardexResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoKardex> MorMamGetKardex(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate);
    }
}
