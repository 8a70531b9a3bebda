using System.ServiceModel;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

// The operations of the contract that carry the leave ledger (DtoKardex) and the remaining leave
// balance (DtoRemainKardexInformation), apart from IWorkFlowService.cs; they stay out of the build
// while WorkFlowService's operations that serve them wait on 007's MorMamComponent.
namespace Dalnoro.Service
{
    public partial interface IWorkFlowService
    {
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoKardex> MorMamGetKardex(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.Nullable<System.DateTime> startDate, System.Nullable<System.DateTime> endDate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation> MorMamGetRemainKardexAtSpecificDate(System.Collections.Generic.List<int> employeeNumbers, System.DateTime date);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation> MorMamGetRemainKardexAtSpecificDateForPredicate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime date);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation> MorMamGetRemainKardex(System.Collections.Generic.List<int> employeeNumbers);
    }
}
