/*
 * Forwards each operation of the service contract to the WCF channel held by the client base and
 * adds no logic of its own. Every synchronous member passes its arguments unchanged to the channel
 * operation of the same name and returns whatever comes back, so filtering, validation and
 * persistence all happen on the service side. Each Async member runs that same blocking channel
 * call inside Task.Run, so a thread-pool thread waits for the reply while the caller awaits the
 * task. All members share the client's single Channel, so once that channel faults, later calls
 * through this instance fail as well.
 */
namespace Dalnoro.ServiceProxy.ResourceInformationService {
    public partial class ResourceInformationServiceClient : System.ServiceModel.ClientBase<IResourceInformationService>, IResourceInformationService {


        /// <summary>
        /// The nullable result is returned exactly as the service sends it. Callers must check
        /// HasValue rather than assume a number, because a null reply passes straight through.
        /// </summary>
        public System.Nullable<long> MorMamCheckOverlap(int employeeNumber, System.DateTime startDate, System.DateTime endDate, long refNumber) {
            // Nothing here checks that startDate comes before endDate, so an inverted range
            // reaches the service as given and is judged there.
            return Channel.MorMamCheckOverlap(employeeNumber, startDate, endDate, refNumber);
        }

        /// <summary>
        /// Task.Run hands back the task at once and makes the blocking channel call on a pool
        /// thread. A fault or communication exception from the channel is stored in the task and
        /// rethrown when it is awaited, not when this method is called.
        /// </summary>
        public System.Threading.Tasks.Task<System.Nullable<long>> MorMamCheckOverlapAsync(int employeeNumber, System.DateTime startDate, System.DateTime endDate, long refNumber) {
            // All four arguments are value types, so the lambda sends the values passed in, and
            // later changes by the caller cannot alter the request.
            return System.Threading.Tasks.Task.Run(() => Channel.MorMamCheckOverlap(employeeNumber, startDate, endDate, refNumber));
        }

        /// <summary>
        /// The card enumeration value is forwarded untouched; how it affects the returned integer
        /// is decided entirely by the service.
        /// </summary>
        public int MorMamCalculateDailyTime(int employeeNumber, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration morMamCardNumber, System.DateTime startDate, System.DateTime endDate) {
            return Channel.MorMamCalculateDailyTime(employeeNumber, morMamCardNumber, startDate, endDate);
        }

        /// <summary>
        /// The integer from the service becomes the task's result. Awaiting the same task again
        /// reuses that result and does not repeat the remote call.
        /// </summary>
        public System.Threading.Tasks.Task<int> MorMamCalculateDailyTimeAsync(int employeeNumber, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration morMamCardNumber, System.DateTime startDate, System.DateTime endDate) {
            return System.Threading.Tasks.Task.Run(() => Channel.MorMamCalculateDailyTime(employeeNumber, morMamCardNumber, startDate, endDate));
        }

        /// <summary>
        /// The predicate builder is serialized into the request, so it must be serializable by the
        /// contract or the call fails before it reaches the service. The filter it describes is
        /// applied remotely, not in this client.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoKardexSummaryInformation> MorMamGetKardexSummaryInformation(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate) {
            return Channel.MorMamGetKardexSummaryInformation(predicate, startDate, endDate);
        }

        /// <summary>
        /// The lambda captures the predicate reference, not a copy. Because the builder is only
        /// serialized when the pool thread reaches the channel call, any change made to it after
        /// this method returns but before that point alters what is sent.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoKardexSummaryInformation>> MorMamGetKardexSummaryInformationAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate) {
            return System.Threading.Tasks.Task.Run(() => Channel.MorMamGetKardexSummaryInformation(predicate, startDate, endDate));
        }

        /// <summary>
        /// persianYear is sent as a plain int with no range check here; an out-of-range year is
        /// left for the service to reject or interpret.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPersonelMazadMorInformation> MorMamGetPersonelMazadMor(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, int persianYear) {
            return Channel.MorMamGetPersonelMazadMor(predicate, persianYear);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPersonelMazadMorInformation>> MorMamGetPersonelMazadMorAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, int persianYear) {
            return System.Threading.Tasks.Task.Run(() => Channel.MorMamGetPersonelMazadMor(predicate, persianYear));
        }

        /// <summary>
        /// The cards list travels with the request as given. An empty or null list is not replaced
        /// or defaulted here, so its effect on the result depends on the service.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPersonelInMorMam> MorMamGetPersonelInMorMam(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> cards) {
            return Channel.MorMamGetPersonelInMorMam(predicate, startDate, endDate, cards);
        }

        /// <summary>
        /// Both the predicate and the cards list are captured by reference. The caller should not
        /// modify either until the returned task completes, or the service may receive the modified
        /// contents.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPersonelInMorMam>> MorMamGetPersonelInMorMamAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> cards) {
            return System.Threading.Tasks.Task.Run(() => Channel.MorMamGetPersonelInMorMam(predicate, startDate, endDate, cards));
        }

        /// <summary>
        /// This is a void operation, so success is known only by the absence of an exception.
        /// Either nullable bound may be null and is forwarded as null rather than being replaced by
        /// a default.
        /// </summary>
        public void MorMamMakeKardexZero(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime date, System.Nullable<int> lowerRemainingKardex, System.Nullable<int> higherRemainingKardex) {
            Channel.MorMamMakeKardexZero(predicate, date, lowerRemainingKardex, higherRemainingKardex);
        }

        /// <summary>
        /// Task.Run with an action yields a plain Task. It completes when the remote call returns,
        /// or ends faulted with the channel's exception.
        /// </summary>
        public System.Threading.Tasks.Task MorMamMakeKardexZeroAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime date, System.Nullable<int> lowerRemainingKardex, System.Nullable<int> higherRemainingKardex) {
            return System.Threading.Tasks.Task.Run(() => Channel.MorMamMakeKardexZero(predicate, date, lowerRemainingKardex, higherRemainingKardex));
        }

        /// <summary>
        /// datePersian is an ordinary DateTime and is passed on unchanged; no conversion of any
        /// kind happens in this client. The returned integer is the service's reply.
        /// </summary>
        public int MorMamBulkDeleteByIncType(System.DateTime datePersian, Dalnoro.SharedConcepts.DalnoroDefinitions.IncTypeEnumeration incType) {
            return Channel.MorMamBulkDeleteByIncType(datePersian, incType);
        }

        /// <summary>
        /// The enum and the date are value types, so the lambda sends exactly what was passed in,
        /// regardless of when the pool thread runs.
        /// </summary>
        public System.Threading.Tasks.Task<int> MorMamBulkDeleteByIncTypeAsync(System.DateTime datePersian, Dalnoro.SharedConcepts.DalnoroDefinitions.IncTypeEnumeration incType) {
            return System.Threading.Tasks.Task.Run(() => Channel.MorMamBulkDeleteByIncType(datePersian, incType));
        }

        /// <summary>
        /// This has the same parameter shape as MorMamGetPersonelInMorMam but calls a separate
        /// service operation and returns a different DTO list, so the two are not interchangeable.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMorMamWithAttendance> MorMamGetWithAttendance(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> cards) {
            return Channel.MorMamGetWithAttendance(predicate, startDate, endDate, cards);
        }

        /// <summary>
        /// The predicate and cards list are captured by reference and serialized only when the pool
        /// thread makes the call, so keep them unchanged until the task finishes.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMorMamWithAttendance>> MorMamGetWithAttendanceAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> cards) {
            return System.Threading.Tasks.Task.Run(() => Channel.MorMamGetWithAttendance(predicate, startDate, endDate, cards));
        }

        /// <summary>
        /// All six arguments, including the save strategy enum and the onlyForNonExpiredEmployees
        /// flag, go to the service untouched. babat may be null or empty and is still sent as
        /// given.
        /// </summary>
        public void MorMamBulkSaveManualIncreamentAndDecreament(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, int requested, System.DateTime registerDateTime, string babat, Dalnoro.SharedConcepts.DalnoroDefinitions.MorMamsSaveTypeEnumeration saveStrantegy, bool onlyForNonExpiredEmployees) {
            Channel.MorMamBulkSaveManualIncreamentAndDecreament(predicate, requested, registerDateTime, babat, saveStrantegy, onlyForNonExpiredEmployees);
        }

        /// <summary>
        /// Strings are immutable, so of the captured arguments only the predicate builder can
        /// change between this call and the moment the pool thread serializes the request.
        /// </summary>
        public System.Threading.Tasks.Task MorMamBulkSaveManualIncreamentAndDecreamentAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, int requested, System.DateTime registerDateTime, string babat, Dalnoro.SharedConcepts.DalnoroDefinitions.MorMamsSaveTypeEnumeration saveStrantegy, bool onlyForNonExpiredEmployees) {
            return System.Threading.Tasks.Task.Run(() => Channel.MorMamBulkSaveManualIncreamentAndDecreament(predicate, requested, registerDateTime, babat, saveStrantegy, onlyForNonExpiredEmployees));
        }

        /// <summary>
        /// The predicate is the only input, so the service decides the scope of the save from that
        /// filter alone. Completion without an exception is the only success signal.
        /// </summary>
        public void MorMamSaveMazadMor(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate) {
            Channel.MorMamSaveMazadMor(predicate);
        }

        /// <summary>
        /// The awaited task carries no value. A failure on the service surfaces as an exception
        /// when the task is awaited.
        /// </summary>
        public System.Threading.Tasks.Task MorMamSaveMazadMorAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate) {
            return System.Threading.Tasks.Task.Run(() => Channel.MorMamSaveMazadMor(predicate));
        }

        /// <summary>
        /// The list returned is whatever the service builds for the filtered employees. An empty
        /// list and a null reply both pass straight back to the caller.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexDisplyParamaters> MorMamEstehDayTime(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate) {
            return Channel.MorMamEstehDayTime(predicate);
        }

        /// <summary>
        /// Like the other Async forms, this blocks a pool thread for the full round trip rather
        /// than using an asynchronous channel operation.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoRemainKardexDisplyParamaters>> MorMamEstehDayTimeAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate) {
            return System.Threading.Tasks.Task.Run(() => Channel.MorMamEstehDayTime(predicate));
        }

        /// <summary>
        /// The DTO is serialized and sent. The service's changes to its own copy do not flow back
        /// into the object passed here; only the returned integer comes back.
        /// </summary>
        public int MorMamAddManualIncreament(Dalnoro.SharedConcepts.Dto.DtoMorMamAddManualIncreament dtoMorMamAddManual) {
            return Channel.MorMamAddManualIncreament(dtoMorMamAddManual);
        }

        /// <summary>
        /// The DTO is captured by reference. Mutating it before the pool thread makes the call
        /// changes the request that is sent.
        /// </summary>
        public System.Threading.Tasks.Task<int> MorMamAddManualIncreamentAsync(Dalnoro.SharedConcepts.Dto.DtoMorMamAddManualIncreament dtoMorMamAddManual) {
            return System.Threading.Tasks.Task.Run(() => Channel.MorMamAddManualIncreament(dtoMorMamAddManual));
        }

        // DataFile operations

        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAttendanceMonitoring> DataFileGetLastForGate(int n, System.Collections.Generic.List<int> gateIds) => Channel.DataFileGetLastForGate(n, gateIds);
        /// <summary>
        /// This mirrors the synchronous DataFileGetLastForGate just above it: n and the gate id
        /// list are forwarded untouched, and the list should stay unchanged until the task
        /// completes.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAttendanceMonitoring>> DataFileGetLastForGateAsync(int n, System.Collections.Generic.List<int> gateIds) => System.Threading.Tasks.Task.Run(() => Channel.DataFileGetLastForGate(n, gateIds));
        /// <summary>
        /// The reply is a list of the same DTO type as the input, but it is a freshly deserialized
        /// list. Which records it holds is decided by the service, so do not assume it matches the
        /// entities passed in.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> DataFileDeleteRecords(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> entities) => Channel.DataFileDeleteRecords(entities);
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile>> DataFileDeleteRecordsAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> entities) => System.Threading.Tasks.Task.Run(() => Channel.DataFileDeleteRecords(entities));
        /// <summary>
        /// This is a void save, so the caller learns of failure only through an exception. The
        /// entities carry both status and duration in a single DTO per item.
        /// </summary>
        public void DataFileSaveStatusAndDuration(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFileAndStatus> entities) => Channel.DataFileSaveStatusAndDuration(entities);
        public System.Threading.Tasks.Task DataFileSaveStatusAndDurationAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFileAndStatus> entities) => System.Threading.Tasks.Task.Run(() => Channel.DataFileSaveStatusAndDuration(entities));
        /// <summary>
        /// The entities are sent as one request, so the whole list is serialized at once. Very
        /// large lists are bounded by the binding's message size limits.
        /// </summary>
        public void DataFileSaveRecordsForApplications(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> entities) => Channel.DataFileSaveRecordsForApplications(entities);
        public System.Threading.Tasks.Task DataFileSaveRecordsForApplicationsAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> entities) => System.Threading.Tasks.Task.Run(() => Channel.DataFileSaveRecordsForApplications(entities));
        /// <summary>
        /// Unlike the other save operations, this one returns a result object from the service,
        /// which is the only place its outcome is reported back.
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoSaveDataFileResult DataFileSaveRecordsExternalCollectionSystem(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> entities) => Channel.DataFileSaveRecordsExternalCollectionSystem(entities);
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoSaveDataFileResult> DataFileSaveRecordsExternalCollectionSystemAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> entities) => System.Threading.Tasks.Task.Run(() => Channel.DataFileSaveRecordsExternalCollectionSystem(entities));
        /// <summary>
        /// Returns an attendance list deserialized from the reply. It is a new list, not the
        /// entities passed in, even though the element type is the same.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAttendanceInformation> DataFileSaveAttendance(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAttendanceInformation> entities) => Channel.DataFileSaveAttendance(entities);
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAttendanceInformation>> DataFileSaveAttendanceAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAttendanceInformation> entities) => System.Threading.Tasks.Task.Run(() => Channel.DataFileSaveAttendance(entities));
        /// <summary>
        /// The whole DateTime is forwarded, including any time-of-day part. How that part affects
        /// the single-day selection is decided by the service.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> DataFileGetListForOneDay(System.DateTime date) => Channel.DataFileGetListForOneDay(date);
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile>> DataFileGetListForOneDayAsync(System.DateTime date) => System.Threading.Tasks.Task.Run(() => Channel.DataFileGetListForOneDay(date));
        /// <summary>
        /// The employee predicate and the date range are forwarded as given, with no ordering check
        /// between startDate and endDate here.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> DataFileGetListForEmployeesInInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate) => Channel.DataFileGetListForEmployeesInInterval(predicate, startDate, endDate);
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile>> DataFileGetListForEmployeesInIntervalAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate) => System.Threading.Tasks.Task.Run(() => Channel.DataFileGetListForEmployeesInInterval(predicate, startDate, endDate));
        /// <summary>
        /// deviceNumber is passed through as a bare int, with no validation in this client.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> DataFileGetListForDevice(int deviceNumber) => Channel.DataFileGetListForDevice(deviceNumber);
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile>> DataFileGetListForDeviceAsync(int deviceNumber) => System.Threading.Tasks.Task.Run(() => Channel.DataFileGetListForDevice(deviceNumber));
        /// <summary>
        /// The changeType enum selects which kind of change log the service returns; the date range
        /// and employee filter are forwarded unchanged alongside it.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLogDataFile> DataFileGetChanges(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.DalnoroDefinitions.ReportLogDataFileTypeEnumeration changeType) => Channel.DataFileGetChanges(predicate, startDate, endDate, changeType);
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLogDataFile>> DataFileGetChangesAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.DalnoroDefinitions.ReportLogDataFileTypeEnumeration changeType) => System.Threading.Tasks.Task.Run(() => Channel.DataFileGetChanges(predicate, startDate, endDate, changeType));
        /// <summary>
        /// Unlike the other list queries, this predicate is built over DtoDataFile itself rather
        /// than over an employee DTO, so it filters the records directly.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> DataFileGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDataFile> predicate) => Channel.DataFileGetList(predicate);
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile>> DataFileGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDataFile> predicate) => System.Threading.Tasks.Task.Run(() => Channel.DataFileGetList(predicate));
        /// <summary>
        /// The service returns a single DTO. If it replies with null, that null is returned
        /// unchanged, so callers should check before using the result. telorance is forwarded as an
        /// int without interpretation here.
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoDataFile DataFileFindNeareastDataFile(int employeeNumber, System.DateTime date, int telorance) => Channel.DataFileFindNeareastDataFile(employeeNumber, date, telorance);
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoDataFile> DataFileFindNeareastDataFileAsync(int employeeNumber, System.DateTime date, int telorance) => System.Threading.Tasks.Task.Run(() => Channel.DataFileFindNeareastDataFile(employeeNumber, date, telorance));
        /// <summary>
        /// startTime and endTime are ints, not DateTime, and both statuses use the same card
        /// enumeration. The returned integer is the service's reply and is passed back as is.
        /// </summary>
        public int DataFilePutStatus(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime date, int startTime, int endTime, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration currentStatus, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration newStatus, int duration) => Channel.DataFilePutStatus(predicate, date, startTime, endTime, currentStatus, newStatus, duration);
        public System.Threading.Tasks.Task<int> DataFilePutStatusAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime date, int startTime, int endTime, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration currentStatus, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration newStatus, int duration) => System.Threading.Tasks.Task.Run(() => Channel.DataFilePutStatus(predicate, date, startTime, endTime, currentStatus, newStatus, duration));

        // ParamFile operations

        public Dalnoro.SharedConcepts.Dto.DtoParamFile ParamFileSave(Dalnoro.SharedConcepts.Dto.DtoParamFile entity) => Channel.ParamFileSave(entity);
        /// <summary>
        /// The returned DtoParamFile is a new object deserialized from the reply. The entity passed
        /// in is not updated, so callers must use the return value to see anything the service set.
        /// </summary>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoParamFile> ParamFileSaveAsync(Dalnoro.SharedConcepts.Dto.DtoParamFile entity) => System.Threading.Tasks.Task.Run(() => Channel.ParamFileSave(entity));
        /// <summary>
        /// This is a void save; the payroll DTO is sent as is and any failure arrives as an
        /// exception.
        /// </summary>
        public void ParamFileSavePayrollInfo(Dalnoro.SharedConcepts.Dto.DtoPayrollInfo entity) => Channel.ParamFileSavePayrollInfo(entity);
        public System.Threading.Tasks.Task ParamFileSavePayrollInfoAsync(Dalnoro.SharedConcepts.Dto.DtoPayrollInfo entity) => System.Threading.Tasks.Task.Run(() => Channel.ParamFileSavePayrollInfo(entity));
        /// <summary>
        /// The second pair of dates is nullable and is forwarded as null when absent. No ordering
        /// between start and end dates is enforced in this client.
        /// </summary>
        public void ParamFileEditRamezanDates(int branchCode, int yearPersian, System.DateTime startDateOfRamezan, System.DateTime endDateOfRamezan, System.DateTime? startDateOfRamezanPersian2, System.DateTime? endDateOfRamezanPersian2) => Channel.ParamFileEditRamezanDates(branchCode, yearPersian, startDateOfRamezan, endDateOfRamezan, startDateOfRamezanPersian2, endDateOfRamezanPersian2);
        public System.Threading.Tasks.Task ParamFileEditRamezanDatesAsync(int branchCode, int yearPersian, System.DateTime startDateOfRamezan, System.DateTime endDateOfRamezan, System.DateTime? startDateOfRamezanPersian2, System.DateTime? endDateOfRamezanPersian2) => System.Threading.Tasks.Task.Run(() => Channel.ParamFileEditRamezanDates(branchCode, yearPersian, startDateOfRamezan, endDateOfRamezan, startDateOfRamezanPersian2, endDateOfRamezanPersian2));
        /// <summary>
        /// branchCodes is a list captured and serialized as given; the year and month ints are sent
        /// without range checks.
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoParamFile ParamFileForYearAndMonthWithNearestReplace(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth) => Channel.ParamFileForYearAndMonthWithNearestReplace(branchCodes, persianYear, persianMonth);
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoParamFile> ParamFileForYearAndMonthWithNearestReplaceAsync(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth) => System.Threading.Tasks.Task.Run(() => Channel.ParamFileForYearAndMonthWithNearestReplace(branchCodes, persianYear, persianMonth));
        /// <summary>
        /// This takes no arguments, so each call fetches the service's current set of existing year
        /// and month entries anew.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoParmFileExitsingInformation> ParamFileGetExistingYearAndMonth() => Channel.ParamFileGetExistingYearAndMonth();
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoParmFileExitsingInformation>> ParamFileGetExistingYearAndMonthAsync() => System.Threading.Tasks.Task.Run(() => Channel.ParamFileGetExistingYearAndMonth());

        // Employee operations

        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeIsUniqueProductivity> EmployeeGetListForIsUniqueProductivity(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate) => Channel.EmployeeGetListForIsUniqueProductivity(predicate);
        /// <summary>
        /// The predicate filters employees on the service side, and the reply is a new list of DTOs
        /// deserialized from it.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeIsUniqueProductivity>> EmployeeGetListForIsUniqueProductivityAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate) => System.Threading.Tasks.Task.Run(() => Channel.EmployeeGetListForIsUniqueProductivity(predicate));
        /// <summary>
        /// Returns a count from the service for the same kind of employee predicate used by the
        /// bulk save. The count reflects service state at call time only.
        /// </summary>
        public int EmployeeGetCountForIsUniqueProductivityBulkSave(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate) => Channel.EmployeeGetCountForIsUniqueProductivityBulkSave(predicate);
        public System.Threading.Tasks.Task<int> EmployeeGetCountForIsUniqueProductivityBulkSaveAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate) => System.Threading.Tasks.Task.Run(() => Channel.EmployeeGetCountForIsUniqueProductivityBulkSave(predicate));
        /// <summary>
        /// The boolean comes from the service. This client adds nothing to it, so false is reported
        /// without any further detail.
        /// </summary>
        public bool EmployeeSaveForIsUniqueProductivity(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeIsUniqueProductivity> itemsForSave) => Channel.EmployeeSaveForIsUniqueProductivity(itemsForSave);
        public System.Threading.Tasks.Task<bool> EmployeeSaveForIsUniqueProductivityAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeIsUniqueProductivity> itemsForSave) => System.Threading.Tasks.Task.Run(() => Channel.EmployeeSaveForIsUniqueProductivity(itemsForSave));
        /// <summary>
        /// Each value in the key/value list is typed as object. The serializer must know the
        /// runtime type of every value, or the request fails when serialized, before the service
        /// sees it.
        /// </summary>
        public bool EmployeeBulkSaveForIsUniqueProductivity(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) => Channel.EmployeeBulkSaveForIsUniqueProductivity(predicate, fieldAndValueForUpdate);
        public System.Threading.Tasks.Task<bool> EmployeeBulkSaveForIsUniqueProductivityAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) => System.Threading.Tasks.Task.Run(() => Channel.EmployeeBulkSaveForIsUniqueProductivity(predicate, fieldAndValueForUpdate));
        /// <summary>
        /// The list of mazad-mor employee DTOs is produced by the service from the predicate.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeMazadMor> EmployeeGetListForMazadMor(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate) => Channel.EmployeeGetListForMazadMor(predicate);
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeMazadMor>> EmployeeGetListForMazadMorAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate) => System.Threading.Tasks.Task.Run(() => Channel.EmployeeGetListForMazadMor(predicate));
        /// <summary>
        /// The count is computed remotely for the given predicate and returned unchanged.
        /// </summary>
        public int EmployeeGetCountForMazadMor(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate) => Channel.EmployeeGetCountForMazadMor(predicate);
        public System.Threading.Tasks.Task<int> EmployeeGetCountForMazadMorAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate) => System.Threading.Tasks.Task.Run(() => Channel.EmployeeGetCountForMazadMor(predicate));
        /// <summary>
        /// The id is whatever the service returns at the moment of the call; this client keeps no
        /// copy of it.
        /// </summary>
        public int EmployeeGetNextId() => Channel.EmployeeGetNextId();
        public System.Threading.Tasks.Task<int> EmployeeGetNextIdAsync() => System.Threading.Tasks.Task.Run(() => Channel.EmployeeGetNextId());
        /// <summary>
        /// Sends the id and returns the service's answer as a boolean.
        /// </summary>
        public bool EmployeeCheckIdExistent(int id) => Channel.EmployeeCheckIdExistent(id);
        public System.Threading.Tasks.Task<bool> EmployeeCheckIdExistentAsync(int id) => System.Threading.Tasks.Task.Run(() => Channel.EmployeeCheckIdExistent(id));
        /// <summary>
        /// pers_No is a long, unlike the int ids used elsewhere in this class, and is forwarded
        /// without conversion.
        /// </summary>
        public bool EmployeeCheckPersNumberExistent(long pers_No) => Channel.EmployeeCheckPersNumberExistent(pers_No);
        public System.Threading.Tasks.Task<bool> EmployeeCheckPersNumberExistentAsync(long pers_No) => System.Threading.Tasks.Task.Run(() => Channel.EmployeeCheckPersNumberExistent(pers_No));
        /// <summary>
        /// shiftChangeDate is an int rather than a DateTime and is passed through untouched,
        /// together with both employee numbers and dayCount.
        /// </summary>
        public void EmployeeChangeShiftOfPersonel(int firstEmployeeNumber, int secondEmployeeNumber, int shiftChangeDate, int dayCount) => Channel.EmployeeChangeShiftOfPersonel(firstEmployeeNumber, secondEmployeeNumber, shiftChangeDate, dayCount);
        public System.Threading.Tasks.Task EmployeeChangeShiftOfPersonelAsync(int firstEmployeeNumber, int secondEmployeeNumber, int shiftChangeDate, int dayCount) => System.Threading.Tasks.Task.Run(() => Channel.EmployeeChangeShiftOfPersonel(firstEmployeeNumber, secondEmployeeNumber, shiftChangeDate, dayCount));
        /// <summary>
        /// This takes the same four arguments as EmployeeChangeShiftOfPersonel but calls a separate
        /// service operation, so swapping one for the other changes what the service does.
        /// </summary>
        public void EmployeeChangeShiftForOnlySelfPersonnel(int firstEmployeeNumber, int secondEmployeeNumber, int shiftChangeDate, int dayCount) => Channel.EmployeeChangeShiftForOnlySelfPersonnel(firstEmployeeNumber, secondEmployeeNumber, shiftChangeDate, dayCount);
    }
}
