using System;
using System.Collections.Generic;
using System.ServiceModel;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;

// The operations of the contract that carry the leave ledger (DtoKardex) and the remaining leave
// balance (DtoRemainKardexInformation), in a piece of their own beside IResourceInformationService.cs.
namespace Dalnoro.Service
{
    public partial interface IResourceInformationService
    {
        /// <summary>
        /// Both dates are nullable here, unlike the summary form below, which requires both.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoKardex> MorMamGetKardex(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime? startDate, DateTime? endDate);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoRemainKardexInformation> MorMamGetRemainKardexAtSpecificDate(List<int> employeeNumbers, DateTime date);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoRemainKardexInformation> MorMamGetRemainKardex(List<int> employeeNumbers);

        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoRemainKardexInformation> MorMamGetRemainKardexAtSpecificDateForPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime date);

        /// <summary>
        /// The minimum and maximum are in total minutes, and each is nullable, so either bound can
        /// be left open.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoRemainKardexInformation> MorMamGetRemainKardexWithMinAndMaxFilter(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime date, int? minValueTotalMinute, int? maxValueTotalMinute);
    }
}
