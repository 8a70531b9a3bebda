#pragma warning disable 1591

// The operations that ResourceInformationServiceClient.MorMamAndDataFile.cs calls on its channel.
namespace Dalnoro.ServiceProxy.ResourceInformationService {

    public partial interface IResourceInformationService {

        /// <summary>
        /// Every operation in this contract is request-reply, the void ones included, because none
        /// sets IsOneWay. The caller therefore waits for the reply, and a service fault comes back
        /// to it as an exception. The service dispatches on the Action string, so each one must
        /// match the service's declaration character for character. That includes the contract name
        /// appearing twice in the path. The parameter names are written into the message body as
        /// element names. Renaming one here changes the message, even if the type and position stay
        /// the same.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamCheckOverlap", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamCheckOverlapResponse")]
        System.Nullable<long> MorMamCheckOverlap(int employeeNumber, System.DateTime startDate, System.DateTime endDate, long refNumber);

        /// <summary>
        /// WCF pairs this Task-returning method with MorMamCheckOverlap because its name is that
        /// name plus "Async". Paired methods describe a single wire operation, so the Action and
        /// ReplyAction must be identical to the synchronous one. If they differ, building the
        /// contract description throws InvalidOperationException. Null is a legal reply in both
        /// forms, so callers must check HasValue before reading the long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamCheckOverlap", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamCheckOverlapResponse")]
        System.Threading.Tasks.Task<System.Nullable<long>> MorMamCheckOverlapAsync(int employeeNumber, System.DateTime startDate, System.DateTime endDate, long refNumber);

        /// <summary>
        /// The card number is serialized as the name of its enum member. A CardNumberEnumeration
        /// value with no named member, such as a cast integer, fails serialization on the client,
        /// and the call is never sent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamCalculateDailyTime", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamCalculateDailyTimeResponse")]
        int MorMamCalculateDailyTime(int employeeNumber, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration morMamCardNumber, System.DateTime startDate, System.DateTime endDate);

        /// <summary>
        /// A fault or communication error from the async form surfaces when the returned task is
        /// awaited, not when this method is called.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamCalculateDailyTime", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamCalculateDailyTimeResponse")]
        System.Threading.Tasks.Task<int> MorMamCalculateDailyTimeAsync(int employeeNumber, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration morMamCardNumber, System.DateTime startDate, System.DateTime endDate);

        /// <summary>
        /// The predicate here is built over DtoEmployeeSummaryInformation, not DtoEmployee. Each
        /// closed ServicePredicateBuilder type is a distinct contract type, so a builder made for
        /// the DtoEmployee operations below cannot be passed here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetKardexSummaryInformation", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetKardexSummaryInformationResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoKardexSummaryInformation> MorMamGetKardexSummaryInformation(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetKardexSummaryInformation", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetKardexSummaryInformationResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoKardexSummaryInformation>> MorMamGetKardexSummaryInformationAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetPersonelMazadMor", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetPersonelMazadMorResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPersonelMazadMorInformation> MorMamGetPersonelMazadMor(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, int persianYear);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetPersonelMazadMor", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetPersonelMazadMorResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPersonelMazadMorInformation>> MorMamGetPersonelMazadMorAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, int persianYear);

        /// <summary>
        /// A null cards list is sent as a nil element and an empty list as an empty element. The
        /// service can tell the two apart, so callers should not assume they behave the same.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetPersonelInMorMam", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetPersonelInMorMamResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPersonelInMorMam> MorMamGetPersonelInMorMam(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> cards);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetPersonelInMorMam", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetPersonelInMorMamResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPersonelInMorMam>> MorMamGetPersonelInMorMamAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> cards);

        /// <summary>
        /// Either bound may be null and is then sent as nil. Nothing comes back except completion
        /// or a fault, so a caller that needs the effect must query for it afterwards.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamMakeKardexZero", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamMakeKardexZeroResponse")]
        void MorMamMakeKardexZero(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime date, System.Nullable<int> lowerRemainingKardex, System.Nullable<int> higherRemainingKardex);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamMakeKardexZero", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamMakeKardexZeroResponse")]
        System.Threading.Tasks.Task MorMamMakeKardexZeroAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime date, System.Nullable<int> lowerRemainingKardex, System.Nullable<int> higherRemainingKardex);

        /// <summary>
        /// DateTime values carry their Kind into the message. A Utc value is written with a zone
        /// marker, a Local value with an offset, and an Unspecified value with neither. The same
        /// clock time can therefore reach the service differently depending on how the caller built
        /// it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamBulkDeleteByIncType", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamBulkDeleteByIncTypeResponse")]
        int MorMamBulkDeleteByIncType(System.DateTime datePersian, Dalnoro.SharedConcepts.DalnoroDefinitions.IncTypeEnumeration incType);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamBulkDeleteByIncType", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamBulkDeleteByIncTypeResponse")]
        System.Threading.Tasks.Task<int> MorMamBulkDeleteByIncTypeAsync(System.DateTime datePersian, Dalnoro.SharedConcepts.DalnoroDefinitions.IncTypeEnumeration incType);

        /// <summary>
        /// The parameters are the same as MorMamGetPersonelInMorMam, including the
        /// null-versus-empty distinction for cards. The Action and the result type differ, so the
        /// two operations cannot be substituted for each other.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetWithAttendance", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetWithAttendanceResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMorMamWithAttendance> MorMamGetWithAttendance(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> cards);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetWithAttendance", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamGetWithAttendanceResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMorMamWithAttendance>> MorMamGetWithAttendanceAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> cards);

        /// <summary>
        /// A null babat and an empty babat reach the service as different values. saveStrantegy
        /// follows the same named-member rule as the other enums. The predicate here is over
        /// DtoEmployee.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamBulkSaveManualIncreamentAndDecreament", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamBulkSaveManualIncreamentAndDecreamentResponse")]
        void MorMamBulkSaveManualIncreamentAndDecreament(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, int requested, System.DateTime registerDateTime, string babat, Dalnoro.SharedConcepts.DalnoroDefinitions.MorMamsSaveTypeEnumeration saveStrantegy, bool onlyForNonExpiredEmployees);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamBulkSaveManualIncreamentAndDecreament", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamBulkSaveManualIncreamentAndDecreamentResponse")]
        System.Threading.Tasks.Task MorMamBulkSaveManualIncreamentAndDecreamentAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, int requested, System.DateTime registerDateTime, string babat, Dalnoro.SharedConcepts.DalnoroDefinitions.MorMamsSaveTypeEnumeration saveStrantegy, bool onlyForNonExpiredEmployees);

        /// <summary>
        /// The only input is the predicate. The call returns nothing, so the result is visible only
        /// through later reads such as EmployeeGetListForMazadMor.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamSaveMazadMor", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamSaveMazadMorResponse")]
        void MorMamSaveMazadMor(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamSaveMazadMor", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamSaveMazadMorResponse")]
        System.Threading.Tasks.Task MorMamSaveMazadMorAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        /// <summary>
        /// This takes the DtoEmployee predicate but returns DtoRemainKardexDisplyParamaters rather
        /// than employee rows.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamEstehDayTime", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamEstehDayTimeResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexDisplyParamaters> MorMamEstehDayTime(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamEstehDayTime", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamEstehDayTimeResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexDisplyParamaters>> MorMamEstehDayTimeAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        /// <summary>
        /// The DTO is serialized into the request. Changes the service makes to it are not copied
        /// back into the caller's instance; only the int reply returns.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamAddManualIncreament", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamAddManualIncreamentResponse")]
        int MorMamAddManualIncreament(Dalnoro.SharedConcepts.Dto.DtoMorMamAddManualIncreament dtoMorMamAddManual);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamAddManualIncreament", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MorMamAddManualIncreamentResponse")]
        System.Threading.Tasks.Task<int> MorMamAddManualIncreamentAsync(Dalnoro.SharedConcepts.Dto.DtoMorMamAddManualIncreament dtoMorMamAddManual);

        /// <summary>
        /// gateIds follows the same null-versus-empty rule as the other list parameters. n is sent
        /// as given, and zero and negative values are not filtered on this side of the contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileGetLastForGate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileGetLastForGateResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAttendanceMonitoring> DataFileGetLastForGate(int n, System.Collections.Generic.List<int> gateIds);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileGetLastForGate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileGetLastForGateResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAttendanceMonitoring>> DataFileGetLastForGateAsync(int n, System.Collections.Generic.List<int> gateIds);

        /// <summary>
        /// The reply list is a new set of deserialized objects. It is not the same instances that
        /// were passed in, so reference comparisons with the argument list never match.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileDeleteRecords", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileDeleteRecordsResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> DataFileDeleteRecords(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileDeleteRecords", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileDeleteRecordsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile>> DataFileDeleteRecordsAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> entities);

        /// <summary>
        /// The list element type is DtoDataFileAndStatus, not DtoDataFile, so lists prepared for
        /// the neighbouring save operations cannot be passed here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileSaveStatusAndDuration", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileSaveStatusAndDurationResponse")]
        void DataFileSaveStatusAndDuration(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFileAndStatus> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileSaveStatusAndDuration", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileSaveStatusAndDurationResponse")]
        System.Threading.Tasks.Task DataFileSaveStatusAndDurationAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFileAndStatus> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileSaveRecordsForApplications", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileSaveRecordsForApplicationsResponse")]
        void DataFileSaveRecordsForApplications(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileSaveRecordsForApplications", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileSaveRecordsForApplicationsResponse")]
        System.Threading.Tasks.Task DataFileSaveRecordsForApplicationsAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> entities);

        /// <summary>
        /// Unlike the two save operations above it, this one returns a DtoSaveDataFileResult. A
        /// caller that discards the reply loses whatever the service reports in it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileSaveRecordsExternalCollectionSystem", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileSaveRecordsExternalCollectionSystemResponse")]
        Dalnoro.SharedConcepts.Dto.DtoSaveDataFileResult DataFileSaveRecordsExternalCollectionSystem(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileSaveRecordsExternalCollectionSystem", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileSaveRecordsExternalCollectionSystemResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoSaveDataFileResult> DataFileSaveRecordsExternalCollectionSystemAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> entities);

        /// <summary>
        /// The reply is a fresh deserialized list of DtoAttendanceInformation. Callers wanting
        /// values set by the service must read them from the reply, not from the list they sent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileSaveAttendance", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileSaveAttendanceResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAttendanceInformation> DataFileSaveAttendance(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAttendanceInformation> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileSaveAttendance", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileSaveAttendanceResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAttendanceInformation>> DataFileSaveAttendanceAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAttendanceInformation> entities);

        /// <summary>
        /// Only a date is sent. Its Kind affects how the service receives it, as noted for the
        /// DateTime parameters above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileGetListForOneDay", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileGetListForOneDayResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> DataFileGetListForOneDay(System.DateTime date);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileGetListForOneDay", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileGetListForOneDayResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile>> DataFileGetListForOneDayAsync(System.DateTime date);

        /// <summary>
        /// The DtoEmployee predicate and the interval travel together in one request. An empty
        /// predicate and an empty interval are both passed through unchanged by the contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileGetListForEmployeesInInterval", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileGetListForEmployeesInIntervalResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> DataFileGetListForEmployeesInInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileGetListForEmployeesInInterval", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileGetListForEmployeesInIntervalResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile>> DataFileGetListForEmployeesInIntervalAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileGetListForDevice", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileGetListForDeviceResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> DataFileGetListForDevice(int deviceNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileGetListForDevice", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileGetListForDeviceResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile>> DataFileGetListForDeviceAsync(int deviceNumber);

        /// <summary>
        /// changeType is serialized by enum member name. A value of
        /// ReportLogDataFileTypeEnumeration that is not a named member fails on the client before
        /// the call is sent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileGetChanges", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileGetChangesResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLogDataFile> DataFileGetChanges(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.DalnoroDefinitions.ReportLogDataFileTypeEnumeration changeType);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileGetChanges", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileGetChangesResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLogDataFile>> DataFileGetChangesAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.DalnoroDefinitions.ReportLogDataFileTypeEnumeration changeType);

        /// <summary>
        /// The predicate here is built over DtoDataFile itself, not over an employee type, so it
        /// filters data-file rows directly.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> DataFileGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDataFile> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile>> DataFileGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDataFile> predicate);

        /// <summary>
        /// The element name for the third parameter comes from telorance exactly as written.
        /// Changing the spelling here without the same change on the service sends an element the
        /// service does not recognize.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileFindNeareastDataFile", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileFindNeareastDataFileResponse")]
        Dalnoro.SharedConcepts.Dto.DtoDataFile DataFileFindNeareastDataFile(int employeeNumber, System.DateTime date, int telorance);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileFindNeareastDataFile", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFileFindNeareastDataFileResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoDataFile> DataFileFindNeareastDataFileAsync(int employeeNumber, System.DateTime date, int telorance);

        /// <summary>
        /// currentStatus and newStatus share one enum type and sit next to each other, so swapping
        /// the arguments compiles and is sent without any error. Likewise startTime, endTime and
        /// duration are all int, so misordering them is not caught by the compiler.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFilePutStatus", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFilePutStatusResponse")]
        int DataFilePutStatus(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime date, int startTime, int endTime, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration currentStatus, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration newStatus, int duration);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFilePutStatus", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/DataFilePutStatusResponse")]
        System.Threading.Tasks.Task<int> DataFilePutStatusAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime date, int startTime, int endTime, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration currentStatus, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration newStatus, int duration);

        /// <summary>
        /// The saved entity comes back as a new object. The argument is not updated in place, so
        /// callers must continue with the returned instance.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileSave", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileSaveResponse")]
        Dalnoro.SharedConcepts.Dto.DtoParamFile ParamFileSave(Dalnoro.SharedConcepts.Dto.DtoParamFile entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileSave", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileSaveResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoParamFile> ParamFileSaveAsync(Dalnoro.SharedConcepts.Dto.DtoParamFile entity);

        /// <summary>
        /// The operation is void but still request-reply, so a failed save shows up as an exception
        /// to the caller.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileSavePayrollInfo", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileSavePayrollInfoResponse")]
        void ParamFileSavePayrollInfo(Dalnoro.SharedConcepts.Dto.DtoPayrollInfo entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileSavePayrollInfo", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileSavePayrollInfoResponse")]
        System.Threading.Tasks.Task ParamFileSavePayrollInfoAsync(Dalnoro.SharedConcepts.Dto.DtoPayrollInfo entity);

        /// <summary>
        /// The first two dates are required, while the last two are nullable and may be sent as
        /// nil. All four are DateTime, so swapping a start and an end compiles without warning.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileEditRamezanDates", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileEditRamezanDatesResponse")]
        void ParamFileEditRamezanDates(int branchCode, int yearPersian, System.DateTime startDateOfRamezan, System.DateTime endDateOfRamezan, System.DateTime? startDateOfRamezanPersian2, System.DateTime? endDateOfRamezanPersian2);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileEditRamezanDates", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileEditRamezanDatesResponse")]
        System.Threading.Tasks.Task ParamFileEditRamezanDatesAsync(int branchCode, int yearPersian, System.DateTime startDateOfRamezan, System.DateTime endDateOfRamezan, System.DateTime? startDateOfRamezanPersian2, System.DateTime? endDateOfRamezanPersian2);

        /// <summary>
        /// branchCodes follows the null-versus-empty rule for list parameters. The reply is a
        /// single DtoParamFile, which may be null if the service returns none.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileForYearAndMonthWithNearestReplace", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileForYearAndMonthWithNearestReplaceResponse")]
        Dalnoro.SharedConcepts.Dto.DtoParamFile ParamFileForYearAndMonthWithNearestReplace(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileForYearAndMonthWithNearestReplace", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileForYearAndMonthWithNearestReplaceResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoParamFile> ParamFileForYearAndMonthWithNearestReplaceAsync(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth);

        /// <summary>
        /// No parameters are sent. The request body carries only the operation wrapper.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileGetExistingYearAndMonth", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileGetExistingYearAndMonthResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoParmFileExitsingInformation> ParamFileGetExistingYearAndMonth();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileGetExistingYearAndMonth", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ParamFileGetExistingYearAndMonthResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoParmFileExitsingInformation>> ParamFileGetExistingYearAndMonthAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForIsUniqueProductivity", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForIsUniqueProductivityResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeIsUniqueProductivity> EmployeeGetListForIsUniqueProductivity(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForIsUniqueProductivity", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForIsUniqueProductivityResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeIsUniqueProductivity>> EmployeeGetListForIsUniqueProductivityAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForIsUniqueProductivityBulkSave", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForIsUniqueProductivityBulkSaveResponse")]
        int EmployeeGetCountForIsUniqueProductivityBulkSave(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForIsUniqueProductivityBulkSave", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForIsUniqueProductivityBulkSaveResponse")]
        System.Threading.Tasks.Task<int> EmployeeGetCountForIsUniqueProductivityBulkSaveAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        /// <summary>
        /// The reply is a bare bool. Any further detail about a failure arrives only as a fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForIsUniqueProductivity", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForIsUniqueProductivityResponse")]
        bool EmployeeSaveForIsUniqueProductivity(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeIsUniqueProductivity> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForIsUniqueProductivity", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForIsUniqueProductivityResponse")]
        System.Threading.Tasks.Task<bool> EmployeeSaveForIsUniqueProductivityAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeIsUniqueProductivity> itemsForSave);

        /// <summary>
        /// Each value is typed as object. Its runtime type must be one the serializer knows, such
        /// as a primitive or a registered known type; otherwise serialization throws on the client
        /// and nothing is sent. Keys are plain strings, and duplicate keys are allowed by the list
        /// type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForIsUniqueProductivity", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForIsUniqueProductivityResponse")]
        bool EmployeeBulkSaveForIsUniqueProductivity(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForIsUniqueProductivity", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForIsUniqueProductivityResponse")]
        System.Threading.Tasks.Task<bool> EmployeeBulkSaveForIsUniqueProductivityAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForMazadMor", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForMazadMorResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeMazadMor> EmployeeGetListForMazadMor(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForMazadMor", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForMazadMorResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeMazadMor>> EmployeeGetListForMazadMorAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        /// <summary>
        /// This uses the same predicate type as EmployeeGetListForMazadMor. The count and the list
        /// are separate round trips, so data can change between them.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForMazadMor", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForMazadMorResponse")]
        int EmployeeGetCountForMazadMor(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForMazadMor", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForMazadMorResponse")]
        System.Threading.Tasks.Task<int> EmployeeGetCountForMazadMorAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        /// <summary>
        /// No input is sent. Each call is a separate round trip, so two callers can receive the
        /// same value unless the service prevents it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetNextId", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetNextIdResponse")]
        int EmployeeGetNextId();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetNextId", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetNextIdResponse")]
        System.Threading.Tasks.Task<int> EmployeeGetNextIdAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeCheckIdExistent", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeCheckIdExistentResponse")]
        bool EmployeeCheckIdExistent(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeCheckIdExistent", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeCheckIdExistentResponse")]
        System.Threading.Tasks.Task<bool> EmployeeCheckIdExistentAsync(int id);

        /// <summary>
        /// The parameter is a long, not an int like the employee ids above. Its element name is
        /// pers_No exactly as written, underscore included.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeCheckPersNumberExistent", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeCheckPersNumberExistentResponse")]
        bool EmployeeCheckPersNumberExistent(long pers_No);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeCheckPersNumberExistent", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeCheckPersNumberExistentResponse")]
        System.Threading.Tasks.Task<bool> EmployeeCheckPersNumberExistentAsync(long pers_No);

        /// <summary>
        /// Both employee numbers are int and adjacent, so swapping them compiles. shiftChangeDate
        /// is an int, not a DateTime, so the DateTime Kind handling used elsewhere does not apply
        /// to it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeChangeShiftOfPersonel", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeChangeShiftOfPersonelResponse")]
        void EmployeeChangeShiftOfPersonel(int firstEmployeeNumber, int secondEmployeeNumber, int shiftChangeDate, int dayCount);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeChangeShiftOfPersonel", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeChangeShiftOfPersonelResponse")]
        System.Threading.Tasks.Task EmployeeChangeShiftOfPersonelAsync(int firstEmployeeNumber, int secondEmployeeNumber, int shiftChangeDate, int dayCount);

        /// <summary>
        /// This has the same parameter list as EmployeeChangeShiftOfPersonel but its own Action, so
        /// the service treats the two as separate operations. Choosing one over the other is
        /// decided by the method called, not by the arguments.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeChangeShiftForOnlySelfPersonnel", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeChangeShiftForOnlySelfPersonnelResponse")]
        void EmployeeChangeShiftForOnlySelfPersonnel(int firstEmployeeNumber, int secondEmployeeNumber, int shiftChangeDate, int dayCount);
    }
}
