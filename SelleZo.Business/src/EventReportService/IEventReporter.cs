namespace SelleZo.Business.EventReportService {
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="EventReportService.IEventReporter", Namespace="http://www.vendor.example/IEventReporter")]
    public interface IEventReporter {
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://www.vendor.example/IEventReporter/IEventReporter/AddEventResponse" +
            "", Action="http://www.vendor.example/IEventReporter/IEventReporter/AddEvent")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions", Action="http://www.vendor.example/IEventReporter/IEventReporter/AddEventOperationResult" +
            "InformationFault", Name="OperationResultInformation")]
        void AddEvent(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAutoCalcEventWithMonthFlag> eventData);

        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://www.vendor.example/IEventReporter/IEventReporter/AddEventResponse" +
            "", Action="http://www.vendor.example/IEventReporter/IEventReporter/AddEvent")]
        System.Threading.Tasks.Task AddEventAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAutoCalcEventWithMonthFlag> eventData);
    }
}
