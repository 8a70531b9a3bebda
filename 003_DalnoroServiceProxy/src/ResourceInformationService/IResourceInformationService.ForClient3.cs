#pragma warning disable 1591

// The operations that ResourceInformationServiceClient.3.cs calls on its channel.
namespace Dalnoro.ServiceProxy.ResourceInformationService {

    public partial interface IResourceInformationService {

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamGetKardex", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamGetKardexResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoKardex>> MorMamGetKardexAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.Nullable<System.DateTime> startDate, System.Nullable<System.DateTime> endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamCheckOverlap", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamCheckOverlapResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Nullable<long> MorMamCheckOverlap(int employeeNumber, System.DateTime startDate, System.DateTime endDate, long refNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamCheckOverlap", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamCheckOverlapResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Nullable<long>> MorMamCheckOverlapAsync(int employeeNumber, System.DateTime startDate, System.DateTime endDate, long refNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamCalculateDailyTime", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamCalculateDailyTimeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int MorMamCalculateDailyTime(int employeeNumber, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration morMamCardNumber, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamCalculateDailyTime", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamCalculateDailyTimeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> MorMamCalculateDailyTimeAsync(int employeeNumber, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration morMamCardNumber, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamGetKardexSummaryInformation", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamGetKardexSummaryInformationResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoKardexSummaryInformation> MorMamGetKardexSummaryInformation(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamGetKardexSummaryInformation", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamGetKardexSummaryInformationResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoKardexSummaryInformation>> MorMamGetKardexSummaryInformationAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamGetRemainKardexAtSpecificDate", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamGetRemainKardexAtSpecificDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation> MorMamGetRemainKardexAtSpecificDate(System.Collections.Generic.List<int> employeeNumbers, System.DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamGetRemainKardexAtSpecificDate", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamGetRemainKardexAtSpecificDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation>> MorMamGetRemainKardexAtSpecificDateAsync(System.Collections.Generic.List<int> employeeNumbers, System.DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamGetRemainKardex", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamGetRemainKardexResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation> MorMamGetRemainKardex(System.Collections.Generic.List<int> employeeNumbers);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamGetRemainKardex", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamGetRemainKardexResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation>> MorMamGetRemainKardexAsync(System.Collections.Generic.List<int> employeeNumbers);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamGetRemainKardexAtSpecificDateForPredicate", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamGetRemainKardexAtSpecificDateForPredicateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation> MorMamGetRemainKardexAtSpecificDateForPredicate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamGetRemainKardexAtSpecificDateForPredicate", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamGetRemainKardexAtSpecificDateForPredicateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation>> MorMamGetRemainKardexAtSpecificDateForPredicateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamGetRemainKardexWithMinAndMaxFilter", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamGetRemainKardexWithMinAndMaxFilterResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation> MorMamGetRemainKardexWithMinAndMaxFilter(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime date, System.Nullable<int> minValueTotalMinute, System.Nullable<int> maxValueTotalMinute);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamGetRemainKardexWithMinAndMaxFilter", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamGetRemainKardexWithMinAndMaxFilterResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexInformation>> MorMamGetRemainKardexWithMinAndMaxFilterAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime date, System.Nullable<int> minValueTotalMinute, System.Nullable<int> maxValueTotalMinute);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamGetPersonelMazadMor", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamGetPersonelMazadMorResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPersonelMazadMorInformation> MorMamGetPersonelMazadMor(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, int persianYear);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamGetPersonelMazadMor", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamGetPersonelMazadMorResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPersonelMazadMorInformation>> MorMamGetPersonelMazadMorAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, int persianYear);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamGetPersonelInMorMam", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamGetPersonelInMorMamResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPersonelInMorMam> MorMamGetPersonelInMorMam(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> cards);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamGetPersonelInMorMam", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamGetPersonelInMorMamResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPersonelInMorMam>> MorMamGetPersonelInMorMamAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> cards);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamMakeKardexZero", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamMakeKardexZeroResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void MorMamMakeKardexZero(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime date, System.Nullable<int> lowerRemainingKardex, System.Nullable<int> higherRemainingKardex);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamMakeKardexZero", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamMakeKardexZeroResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task MorMamMakeKardexZeroAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime date, System.Nullable<int> lowerRemainingKardex, System.Nullable<int> higherRemainingKardex);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamBulkDeleteByIncType", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamBulkDeleteByIncTypeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int MorMamBulkDeleteByIncType(System.DateTime datePersian, Dalnoro.SharedConcepts.DalnoroDefinitions.IncTypeEnumeration incType);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamBulkDeleteByIncType", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamBulkDeleteByIncTypeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> MorMamBulkDeleteByIncTypeAsync(System.DateTime datePersian, Dalnoro.SharedConcepts.DalnoroDefinitions.IncTypeEnumeration incType);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamGetWithAttendance", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamGetWithAttendanceResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMorMamWithAttendance> MorMamGetWithAttendance(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> cards);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamGetWithAttendance", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamGetWithAttendanceResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMorMamWithAttendance>> MorMamGetWithAttendanceAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> cards);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamBulkSaveManualIncreamentAndDecreament", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamBulkSaveManualIncreamentAndDecreamentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void MorMamBulkSaveManualIncreamentAndDecreament(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, int requested, System.DateTime registerDateTime, string babat, Dalnoro.SharedConcepts.DalnoroDefinitions.MorMamsSaveTypeEnumeration saveStrantegy, bool onlyForNonExpiredEmployees);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamBulkSaveManualIncreamentAndDecreament", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamBulkSaveManualIncreamentAndDecreamentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task MorMamBulkSaveManualIncreamentAndDecreamentAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, int requested, System.DateTime registerDateTime, string babat, Dalnoro.SharedConcepts.DalnoroDefinitions.MorMamsSaveTypeEnumeration saveStrantegy, bool onlyForNonExpiredEmployees);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamSaveMazadMor", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamSaveMazadMorResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void MorMamSaveMazadMor(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamSaveMazadMor", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamSaveMazadMorResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task MorMamSaveMazadMorAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamEstehDayTime", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamEstehDayTimeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexDisplyParamaters> MorMamEstehDayTime(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamEstehDayTime", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamEstehDayTimeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexDisplyParamaters>> MorMamEstehDayTimeAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamAddManualIncreament", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamAddManualIncreamentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int MorMamAddManualIncreament(Dalnoro.SharedConcepts.Dto.DtoMorMamAddManualIncreament dtoMorMamAddManual);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MorMamAddManualIncreament", ReplyAction="http://tempuri.org/IResourceInformationService/MorMamAddManualIncreamentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> MorMamAddManualIncreamentAsync(Dalnoro.SharedConcepts.Dto.DtoMorMamAddManualIncreament dtoMorMamAddManual);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/DataFileGetLastForGate", ReplyAction="http://tempuri.org/IResourceInformationService/DataFileGetLastForGateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAttendanceMonitoring> DataFileGetLastForGate(int n, System.Collections.Generic.List<int> gateIds);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/DataFileGetLastForGate", ReplyAction="http://tempuri.org/IResourceInformationService/DataFileGetLastForGateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAttendanceMonitoring>> DataFileGetLastForGateAsync(int n, System.Collections.Generic.List<int> gateIds);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/DataFileDeleteRecords", ReplyAction="http://tempuri.org/IResourceInformationService/DataFileDeleteRecordsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> DataFileDeleteRecords(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/DataFileDeleteRecords", ReplyAction="http://tempuri.org/IResourceInformationService/DataFileDeleteRecordsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile>> DataFileDeleteRecordsAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/DataFileSaveStatusAndDuration", ReplyAction="http://tempuri.org/IResourceInformationService/DataFileSaveStatusAndDurationResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void DataFileSaveStatusAndDuration(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFileAndStatus> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/DataFileSaveStatusAndDuration", ReplyAction="http://tempuri.org/IResourceInformationService/DataFileSaveStatusAndDurationResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task DataFileSaveStatusAndDurationAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFileAndStatus> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/DataFileSaveRecordsForApplications", ReplyAction="http://tempuri.org/IResourceInformationService/DataFileSaveRecordsForApplicationsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void DataFileSaveRecordsForApplications(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/DataFileSaveRecordsForApplications", ReplyAction="http://tempuri.org/IResourceInformationService/DataFileSaveRecordsForApplicationsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task DataFileSaveRecordsForApplicationsAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/DataFileSaveRecordsExternalCollectionSystem", ReplyAction="http://tempuri.org/IResourceInformationService/DataFileSaveRecordsExternalCollectionSystemResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoSaveDataFileResult DataFileSaveRecordsExternalCollectionSystem(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/DataFileSaveRecordsExternalCollectionSystem", ReplyAction="http://tempuri.org/IResourceInformationService/DataFileSaveRecordsExternalCollectionSystemResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoSaveDataFileResult> DataFileSaveRecordsExternalCollectionSystemAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/DataFileSaveAttendance", ReplyAction="http://tempuri.org/IResourceInformationService/DataFileSaveAttendanceResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAttendanceInformation> DataFileSaveAttendance(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAttendanceInformation> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/DataFileSaveAttendance", ReplyAction="http://tempuri.org/IResourceInformationService/DataFileSaveAttendanceResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAttendanceInformation>> DataFileSaveAttendanceAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAttendanceInformation> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/DataFileGetListForOneDay", ReplyAction="http://tempuri.org/IResourceInformationService/DataFileGetListForOneDayResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> DataFileGetListForOneDay(System.DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/DataFileGetListForOneDay", ReplyAction="http://tempuri.org/IResourceInformationService/DataFileGetListForOneDayResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile>> DataFileGetListForOneDayAsync(System.DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/DataFileGetListForEmployeesInInterval", ReplyAction="http://tempuri.org/IResourceInformationService/DataFileGetListForEmployeesInIntervalResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> DataFileGetListForEmployeesInInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/DataFileGetListForEmployeesInInterval", ReplyAction="http://tempuri.org/IResourceInformationService/DataFileGetListForEmployeesInIntervalResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile>> DataFileGetListForEmployeesInIntervalAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/DataFileGetListForDevice", ReplyAction="http://tempuri.org/IResourceInformationService/DataFileGetListForDeviceResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> DataFileGetListForDevice(int deviceNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/DataFileGetListForDevice", ReplyAction="http://tempuri.org/IResourceInformationService/DataFileGetListForDeviceResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile>> DataFileGetListForDeviceAsync(int deviceNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/DataFileGetChanges", ReplyAction="http://tempuri.org/IResourceInformationService/DataFileGetChangesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLogDataFile> DataFileGetChanges(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.DalnoroDefinitions.ReportLogDataFileTypeEnumeration changeType);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/DataFileGetChanges", ReplyAction="http://tempuri.org/IResourceInformationService/DataFileGetChangesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLogDataFile>> DataFileGetChangesAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.DalnoroDefinitions.ReportLogDataFileTypeEnumeration changeType);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/DataFileGetList", ReplyAction="http://tempuri.org/IResourceInformationService/DataFileGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> DataFileGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDataFile> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/DataFileGetList", ReplyAction="http://tempuri.org/IResourceInformationService/DataFileGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile>> DataFileGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDataFile> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/DataFileFindNeareastDataFile", ReplyAction="http://tempuri.org/IResourceInformationService/DataFileFindNeareastDataFileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoDataFile DataFileFindNeareastDataFile(int employeeNumber, System.DateTime date, int telorance);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/DataFileFindNeareastDataFile", ReplyAction="http://tempuri.org/IResourceInformationService/DataFileFindNeareastDataFileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoDataFile> DataFileFindNeareastDataFileAsync(int employeeNumber, System.DateTime date, int telorance);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/DataFilePutStatus", ReplyAction="http://tempuri.org/IResourceInformationService/DataFilePutStatusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int DataFilePutStatus(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime date, int startTime, int endTime, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration currentStatus, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration newStatus, int duration);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/DataFilePutStatus", ReplyAction="http://tempuri.org/IResourceInformationService/DataFilePutStatusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> DataFilePutStatusAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime date, int startTime, int endTime, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration currentStatus, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration newStatus, int duration);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ParamFileSave", ReplyAction="http://tempuri.org/IResourceInformationService/ParamFileSaveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoParamFile ParamFileSave(Dalnoro.SharedConcepts.Dto.DtoParamFile entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ParamFileSave", ReplyAction="http://tempuri.org/IResourceInformationService/ParamFileSaveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoParamFile> ParamFileSaveAsync(Dalnoro.SharedConcepts.Dto.DtoParamFile entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ParamFileSavePayrollInfo", ReplyAction="http://tempuri.org/IResourceInformationService/ParamFileSavePayrollInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void ParamFileSavePayrollInfo(Dalnoro.SharedConcepts.Dto.DtoPayrollInfo entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ParamFileSavePayrollInfo", ReplyAction="http://tempuri.org/IResourceInformationService/ParamFileSavePayrollInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task ParamFileSavePayrollInfoAsync(Dalnoro.SharedConcepts.Dto.DtoPayrollInfo entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ParamFileEditRamezanDates", ReplyAction="http://tempuri.org/IResourceInformationService/ParamFileEditRamezanDatesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void ParamFileEditRamezanDates(int branchCode, int yearPersian, System.DateTime startDateOfRamezan, System.DateTime endDateOfRamezan, System.DateTime? startDateOfRamezanPersian2, System.DateTime? endDateOfRamezanPersian2);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ParamFileEditRamezanDates", ReplyAction="http://tempuri.org/IResourceInformationService/ParamFileEditRamezanDatesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task ParamFileEditRamezanDatesAsync(int branchCode, int yearPersian, System.DateTime startDateOfRamezan, System.DateTime endDateOfRamezan, System.DateTime? startDateOfRamezanPersian2, System.DateTime? endDateOfRamezanPersian2);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ParamFileForYearAndMonthWithNearestReplace", ReplyAction="http://tempuri.org/IResourceInformationService/ParamFileForYearAndMonthWithNearestReplaceResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoParamFile ParamFileForYearAndMonthWithNearestReplace(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ParamFileForYearAndMonthWithNearestReplace", ReplyAction="http://tempuri.org/IResourceInformationService/ParamFileForYearAndMonthWithNearestReplaceResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoParamFile> ParamFileForYearAndMonthWithNearestReplaceAsync(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ParamFileGetExistingYearAndMonth", ReplyAction="http://tempuri.org/IResourceInformationService/ParamFileGetExistingYearAndMonthResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoParmFileExitsingInformation> ParamFileGetExistingYearAndMonth();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ParamFileGetExistingYearAndMonth", ReplyAction="http://tempuri.org/IResourceInformationService/ParamFileGetExistingYearAndMonthResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoParmFileExitsingInformation>> ParamFileGetExistingYearAndMonthAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForIsUniqueProductivity", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForIsUniqueProductivityResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeIsUniqueProductivity> EmployeeGetListForIsUniqueProductivity(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForIsUniqueProductivity", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForIsUniqueProductivityResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeIsUniqueProductivity>> EmployeeGetListForIsUniqueProductivityAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountForIsUniqueProductivityBulkSave", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountForIsUniqueProductivityBulkSaveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int EmployeeGetCountForIsUniqueProductivityBulkSave(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountForIsUniqueProductivityBulkSave", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountForIsUniqueProductivityBulkSaveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> EmployeeGetCountForIsUniqueProductivityBulkSaveAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeSaveForIsUniqueProductivity", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeSaveForIsUniqueProductivityResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool EmployeeSaveForIsUniqueProductivity(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeIsUniqueProductivity> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeSaveForIsUniqueProductivity", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeSaveForIsUniqueProductivityResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> EmployeeSaveForIsUniqueProductivityAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeIsUniqueProductivity> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForIsUniqueProductivity", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForIsUniqueProductivityResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool EmployeeBulkSaveForIsUniqueProductivity(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForIsUniqueProductivity", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForIsUniqueProductivityResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> EmployeeBulkSaveForIsUniqueProductivityAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForMazadMor", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForMazadMorResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeMazadMor> EmployeeGetListForMazadMor(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForMazadMor", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForMazadMorResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeMazadMor>> EmployeeGetListForMazadMorAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountForMazadMor", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountForMazadMorResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int EmployeeGetCountForMazadMor(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountForMazadMor", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountForMazadMorResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> EmployeeGetCountForMazadMorAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetNextId", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetNextIdResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int EmployeeGetNextId();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetNextId", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetNextIdResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> EmployeeGetNextIdAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeCheckIdExistent", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeCheckIdExistentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool EmployeeCheckIdExistent(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeCheckIdExistent", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeCheckIdExistentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> EmployeeCheckIdExistentAsync(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeCheckPersNumberExistent", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeCheckPersNumberExistentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool EmployeeCheckPersNumberExistent(long pers_No);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeCheckPersNumberExistent", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeCheckPersNumberExistentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> EmployeeCheckPersNumberExistentAsync(long pers_No);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeChangeShiftOfPersonel", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeChangeShiftOfPersonelResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void EmployeeChangeShiftOfPersonel(int firstEmployeeNumber, int secondEmployeeNumber, int shiftChangeDate, int dayCount);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeChangeShiftOfPersonel", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeChangeShiftOfPersonelResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task EmployeeChangeShiftOfPersonelAsync(int firstEmployeeNumber, int secondEmployeeNumber, int shiftChangeDate, int dayCount);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeChangeShiftForOnlySelfPersonnel", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeChangeShiftForOnlySelfPersonnelResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void EmployeeChangeShiftForOnlySelfPersonnel(int firstEmployeeNumber, int secondEmployeeNumber, int shiftChangeDate, int dayCount);
    }
}
