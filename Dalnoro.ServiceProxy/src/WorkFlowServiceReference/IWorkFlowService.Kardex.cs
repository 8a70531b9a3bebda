#pragma warning disable 1591

// The operations of the service contract that carry the leave ledger (DtoKardex) and the remaining
// leave balance (DtoRemainKardexInformation), in a piece of their own beside IWorkFlowService.cs.
namespace Dalnoro.ServiceProxy.WorkFlowServiceReference
{

    public partial interface IWorkFlowService
    {

        /// <summary>
        /// The ServiceContractAttribute on the part in IWorkFlowService.cs covers this part too.
        /// These operations therefore join the WorkFlowServiceReference.IWorkFlowService contract.
        /// Each sync and Async pair shares one Action.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/MorMamGetKardex", ReplyAction="http://tempuri.org/IWorkFlowService/MorMamGetKardexResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoKardex> MorMamGetKardex(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.Nullable<System.DateTime> startDate, System.Nullable<System.DateTime> endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/MorMamGetKardex", ReplyAction="http://tempuri.org/IWorkFlowService/MorMamGetKardexResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoKardex>> MorMamGetKardexAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.Nullable<System.DateTime> startDate, System.Nullable<System.DateTime> endDate);

        /// <summary>
        /// Actions here use the tempuri.org namespace like the rest of IWorkFlowService. An Action
        /// copied from the ResourceInformationService contract would not match these operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/MorMamGetRemainKardexAtSpecificDate", ReplyAction="http://tempuri.org/IWorkFlowService/MorMamGetRemainKardexAtSpecificDateResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation> MorMamGetRemainKardexAtSpecificDate(System.Collections.Generic.List<int> employeeNumbers, System.DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/MorMamGetRemainKardexAtSpecificDate", ReplyAction="http://tempuri.org/IWorkFlowService/MorMamGetRemainKardexAtSpecificDateResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation>> MorMamGetRemainKardexAtSpecificDateAsync(System.Collections.Generic.List<int> employeeNumbers, System.DateTime date);

        /// <summary>
        /// The employee set comes from a predicate rather than a list of employee numbers.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/MorMamGetRemainKardexAtSpecificDateForPredicate", ReplyAction="http://tempuri.org/IWorkFlowService/MorMamGetRemainKardexAtSpecificDateForPredicateResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation> MorMamGetRemainKardexAtSpecificDateForPredicate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/MorMamGetRemainKardexAtSpecificDateForPredicate", ReplyAction="http://tempuri.org/IWorkFlowService/MorMamGetRemainKardexAtSpecificDateForPredicateResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation>> MorMamGetRemainKardexAtSpecificDateForPredicateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime date);

        /// <summary>
        /// No date parameter is sent, so the service decides which date the remaining balance is
        /// taken at.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/MorMamGetRemainKardex", ReplyAction="http://tempuri.org/IWorkFlowService/MorMamGetRemainKardexResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation> MorMamGetRemainKardex(System.Collections.Generic.List<int> employeeNumbers);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkFlowService/MorMamGetRemainKardex", ReplyAction="http://tempuri.org/IWorkFlowService/MorMamGetRemainKardexResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation>> MorMamGetRemainKardexAsync(System.Collections.Generic.List<int> employeeNumbers);
    }
}
