/*
 * Forwards employee list, count, save, file and log operations from the client side to the remote
 * IResourceInformationService, through the channel that ClientBase keeps in its Channel property.
 * Most operations come as a pair. One is a blocking method that calls the channel on the caller's
 * thread and returns whatever the service sends back. The other is an Async twin that runs that
 * same blocking call inside Task.Run. No method here checks, changes or caches its arguments or
 * results, so every rule about predicates, dates and saved items is enforced by the service. All
 * methods share the one channel of this client instance, so once that channel faults, later calls
 * through any of them fail as well.
 */
namespace Dalnoro.ServiceProxy.ResourceInformationService
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.Threading.Tasks;
    using Dalnoro.Common.Predicate;
    using Dalnoro.SharedConcepts.Dto;
    
    
    public partial class ResourceInformationServiceClient : System.ServiceModel.ClientBase<IResourceInformationService>, IResourceInformationService
    {

        /// <summary>
        /// Runs the blocking shift-change call inside Task.Run, so a thread-pool thread stays
        /// blocked for the whole round trip instead of the caller's thread. The returned Task
        /// carries no result to the caller. If the channel throws, the exception is stored in the
        /// task and only surfaces when the caller awaits or waits on it. The four int arguments are
        /// captured by value and sent unchanged; nothing here checks that dayCount is positive or
        /// that the two employee numbers differ.
        /// </summary>
        public System.Threading.Tasks.Task EmployeeChangeShiftForOnlySelfPersonnelAsync(int firstEmployeeNumber, int secondEmployeeNumber, int shiftChangeDate, int dayCount)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeChangeShiftForOnlySelfPersonnel(firstEmployeeNumber, secondEmployeeNumber, shiftChangeDate, dayCount));
        }
        
        /// <summary>
        /// Blocks until the service replies. The date and the list of short group numbers go out
        /// exactly as given, so an empty or null list reaches the service untouched and the service
        /// alone decides what it means.
        /// </summary>
        public System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation> EmployeeGetListForEmployeeInGroupAtDate(System.DateTime date, System.Collections.Generic.List<short> groupNumbers)
        {
            return base.Channel.EmployeeGetListForEmployeeInGroupAtDate(date, groupNumbers);
        }

        /// <summary>
        /// The lambda captures the groupNumbers reference, not a copy of the list. Adding to or
        /// removing from that list after this method returns, but before the pool thread reaches
        /// the channel call, can change what is sent. Leave the list alone until the task
        /// completes.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation>> EmployeeGetListForEmployeeInGroupAtDateAsync(System.DateTime date, System.Collections.Generic.List<short> groupNumbers)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListForEmployeeInGroupAtDate(date, groupNumbers));
        }

        /// <summary>
        /// The filter is built over DtoEmployee fields, but the rows that come back are
        /// DtoEmployeeSummaryInformation, so the type you filter on and the type you read differ.
        /// The shift number and date travel alongside the predicate and are not validated here.
        /// </summary>
        public System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation> EmployeeGetListForEmployeeInShiftAtDate(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate, int shiftNumber, System.DateTime date)
        {
            return base.Channel.EmployeeGetListForEmployeeInShiftAtDate(predicate, shiftNumber, date);
        }

        /// <summary>
        /// Wraps the shift lookup in Task.Run. The predicate builder is captured by reference, so
        /// the builder must not be modified while the task is still pending.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation>> EmployeeGetListForEmployeeInShiftAtDateAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate, int shiftNumber, System.DateTime date)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListForEmployeeInShiftAtDate(predicate, shiftNumber, date));
        }

        /// <summary>
        /// Returns full DtoEmployee rows chosen by the predicate. Any narrowing implied by the
        /// NotSysActiveApplied name happens on the service, because this method only forwards the
        /// builder.
        /// </summary>
        public System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployee> EmployeeGetListNotSysActiveApplied(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return base.Channel.EmployeeGetListNotSysActiveApplied(predicate);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployee>> EmployeeGetListNotSysActiveAppliedAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListNotSysActiveApplied(predicate));
        }

        /// <summary>
        /// Takes the same ServicePredicateBuilder&lt;DtoEmployee&gt; type as the list call above,
        /// so one builder can feed both. They are still two separate round trips, so rows changed
        /// on the service between the calls can make this count differ from the list's length.
        /// </summary>
        public int EmployeeGetCountNotSysActiveApplied(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return base.Channel.EmployeeGetCountNotSysActiveApplied(predicate);
        }

        /// <summary>
        /// The Task&lt;int&gt; completes with the count the service returned. A channel exception
        /// faults the task instead of escaping from this method, so callers that never await it
        /// will not see the failure.
        /// </summary>
        public System.Threading.Tasks.Task<int> EmployeeGetCountNotSysActiveAppliedAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetCountNotSysActiveApplied(predicate));
        }

        /// <summary>
        /// Same predicate type as the NotSysActiveApplied list above. The difference is the row
        /// shape that comes back: DtoEmployeeSummaryInformation instead of DtoEmployee.
        /// </summary>
        public System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationNotSysActiveApplied(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return base.Channel.EmployeeGetListSummaryInformationNotSysActiveApplied(predicate);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation>> EmployeeGetListSummaryInformationNotSysActiveAppliedAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListSummaryInformationNotSysActiveApplied(predicate));
        }

        /// <summary>
        /// Differs from the previous lookup only in the predicate's type. Here the filter is
        /// written against DtoEmployeeSummaryInformation fields, and the compiler rejects a
        /// DtoEmployee builder for this operation.
        /// </summary>
        public System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithSummaryPredicateNotSysActiveApplied(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate)
        {
            return base.Channel.EmployeeGetListSummaryInformationWithSummaryPredicateNotSysActiveApplied(predicate);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation>> EmployeeGetListSummaryInformationWithSummaryPredicateNotSysActiveAppliedAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListSummaryInformationWithSummaryPredicateNotSysActiveApplied(predicate));
        }

        /// <summary>
        /// Filters with a DtoEmployee predicate but returns DtoEmployeeSysActive rows. These are
        /// the same row type that EmployeeSaveForSysActive accepts, so rows read here can be edited
        /// and sent back through that save.
        /// </summary>
        public System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSysActive> EmployeeGetListForSysActive(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return base.Channel.EmployeeGetListForSysActive(predicate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSysActive>> EmployeeGetListForSysActiveAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListForSysActive(predicate));
        }

        /// <summary>
        /// Counterpart count for the SysActive list. It is a separate service operation, so its
        /// result is not derived from any list fetched earlier.
        /// </summary>
        public int EmployeeGetCountForSysActive(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return base.Channel.EmployeeGetCountForSysActive(predicate);
        }

        public System.Threading.Tasks.Task<int> EmployeeGetCountForSysActiveAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetCountForSysActive(predicate));
        }

        /// <summary>
        /// Returns whatever bool the service sends back and gives no extra meaning to true or
        /// false. itemsForSave is neither inspected nor copied here, so an empty list still costs a
        /// full round trip.
        /// </summary>
        public bool EmployeeSaveForSysActive(System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSysActive> itemsForSave)
        {
            return base.Channel.EmployeeSaveForSysActive(itemsForSave);
        }

        /// <summary>
        /// Several Async calls started at once run on separate pool threads but all go through this
        /// client's single channel. A fault raised by one of them affects the others.
        /// </summary>
        public System.Threading.Tasks.Task<bool> EmployeeSaveForSysActiveAsync(System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSysActive> itemsForSave)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeSaveForSysActive(itemsForSave));
        }

        /// <summary>
        /// The bulk form sends a DtoEmployee predicate plus a list of field-name and value pairs
        /// instead of whole DTOs. The string keys and the object-typed values are not checked here,
        /// so a misspelled field name or an unexpected value type only shows up as a service-side
        /// result or exception.
        /// </summary>
        public bool EmployeeBulkSaveForSysActive(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            return base.Channel.EmployeeBulkSaveForSysActive(predicate, fieldAndValueForUpdate);
        }

        /// <summary>
        /// Wraps the bulk update in Task.Run. Both the predicate and the pair list are captured by
        /// reference until the pool thread sends them.
        /// </summary>
        public System.Threading.Tasks.Task<bool> EmployeeBulkSaveForSysActiveAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeBulkSaveForSysActive(predicate, fieldAndValueForUpdate));
        }

        /// <summary>
        /// Takes the same DtoEmployee predicate shape as the NotSysActiveApplied lookups but is
        /// routed to a separate operation. Which rows each operation covers is decided by the
        /// service, not by anything in this class.
        /// </summary>
        public System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployee> EmployeeGetListWithNoFilter(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return base.Channel.EmployeeGetListWithNoFilter(predicate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployee>> EmployeeGetListWithNoFilterAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListWithNoFilter(predicate));
        }

        /// <summary>
        /// Counts with a DtoEmployeeSummaryInformation predicate, while
        /// EmployeeGetCountWithNoFilter below takes a DtoEmployee one. Choose between them by which
        /// type's fields the filter needs to reference.
        /// </summary>
        public int EmployeeGetCountWithSummaryPredicateWithNoFilter(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate)
        {
            return base.Channel.EmployeeGetCountWithSummaryPredicateWithNoFilter(predicate);
        }

        public System.Threading.Tasks.Task<int> EmployeeGetCountWithSummaryPredicateWithNoFilterAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetCountWithSummaryPredicateWithNoFilter(predicate));
        }

        /// <summary>
        /// The DtoEmployee-predicate count in the NoFilter group. It pairs with
        /// EmployeeGetListWithNoFilter when a caller needs both the rows and their total.
        /// </summary>
        public int EmployeeGetCountWithNoFilter(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return base.Channel.EmployeeGetCountWithNoFilter(predicate);
        }

        public System.Threading.Tasks.Task<int> EmployeeGetCountWithNoFilterAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetCountWithNoFilter(predicate));
        }

        /// <summary>
        /// Returns only employee numbers as a List&lt;int&gt; rather than DTOs, for callers that
        /// need keys alone; the filter is a DtoEmployee predicate.
        /// </summary>
        public System.Collections.Generic.List<int> EmployeeGetListForEmployeeNumberWithNoFilter(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return base.Channel.EmployeeGetListForEmployeeNumberWithNoFilter(predicate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<int>> EmployeeGetListForEmployeeNumberWithNoFilterAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListForEmployeeNumberWithNoFilter(predicate));
        }

        /// <summary>
        /// Also returns only employee numbers, but the filter is written against
        /// DtoEmployeeSummaryInformation fields.
        /// </summary>
        public System.Collections.Generic.List<int> EmployeeGetListEmployeeNumberWithSummaryPredicateWithNoFilter(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate)
        {
            return base.Channel.EmployeeGetListEmployeeNumberWithSummaryPredicateWithNoFilter(predicate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<int>> EmployeeGetListEmployeeNumberWithSummaryPredicateWithNoFilterAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListEmployeeNumberWithSummaryPredicateWithNoFilter(predicate));
        }

        /// <summary>
        /// Returns summary rows under a DtoEmployee predicate. The next method returns the same row
        /// type under a summary predicate.
        /// </summary>
        public System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithNoFilter(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return base.Channel.EmployeeGetListSummaryInformationWithNoFilter(predicate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation>> EmployeeGetListSummaryInformationWithNoFilterAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListSummaryInformationWithNoFilter(predicate));
        }

        /// <summary>
        /// The summary-predicate, summary-result member of the NoFilter group. Here the filter type
        /// and the row type are the same class.
        /// </summary>
        public System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithSummaryPredicateWithNoFilter(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate)
        {
            return base.Channel.EmployeeGetListSummaryInformationWithSummaryPredicateWithNoFilter(predicate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeSummaryInformation>> EmployeeGetListSummaryInformationWithSummaryPredicateWithNoFilterAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListSummaryInformationWithSummaryPredicateWithNoFilter(predicate));
        }

        /// <summary>
        /// Reads the IsCut rows with a DtoEmployee predicate. The matching save below accepts a
        /// single DtoEmployeeIsCut, not a list as the SysActive and Device saves do.
        /// </summary>
        public System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeIsCut> EmployeeGetListForIsCut(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return base.Channel.EmployeeGetListForIsCut(predicate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeIsCut>> EmployeeGetListForIsCutAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListForIsCut(predicate));
        }

        /// <summary>
        /// Separate round trip from the IsCut list. Use it when only the total is needed, so that
        /// no rows travel back.
        /// </summary>
        public int EmployeeGetCountForIsCut(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return base.Channel.EmployeeGetCountForIsCut(predicate);
        }

        public System.Threading.Tasks.Task<int> EmployeeGetCountForIsCutAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetCountForIsCut(predicate));
        }

        /// <summary>
        /// Sends a single DtoEmployeeIsCut and returns the service's bool unchanged. To save
        /// several entities, call it once per entity; each call is its own round trip.
        /// </summary>
        public bool EmployeeSaveForIsCut(SharedConcepts.Dto.DtoEmployeeIsCut entity)
        {
            return base.Channel.EmployeeSaveForIsCut(entity);
        }

        public System.Threading.Tasks.Task<bool> EmployeeSaveForIsCutAsync(SharedConcepts.Dto.DtoEmployeeIsCut entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeSaveForIsCut(entity));
        }

        /// <summary>
        /// Reemployment rows filtered by a DtoEmployee predicate. They use the same list, count and
        /// single-entity save pattern as the IsCut group.
        /// </summary>
        public System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeReemployment> EmployeeGetListForReemployment(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return base.Channel.EmployeeGetListForReemployment(predicate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeReemployment>> EmployeeGetListForReemploymentAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListForReemployment(predicate));
        }

        /// <summary>
        /// Count counterpart of the reemployment list. Its predicate type matches the list's, so
        /// the same builder can be reused.
        /// </summary>
        public int EmployeeGetCountForReemployment(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return base.Channel.EmployeeGetCountForReemployment(predicate);
        }

        public System.Threading.Tasks.Task<int> EmployeeGetCountForReemploymentAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetCountForReemployment(predicate));
        }

        /// <summary>
        /// Like the IsCut save, this takes one DtoEmployeeReemployment and passes back the
        /// service's bool without interpreting it.
        /// </summary>
        public bool EmployeeSaveForReemployment(SharedConcepts.Dto.DtoEmployeeReemployment entity)
        {
            return base.Channel.EmployeeSaveForReemployment(entity);
        }

        public System.Threading.Tasks.Task<bool> EmployeeSaveForReemploymentAsync(SharedConcepts.Dto.DtoEmployeeReemployment entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeSaveForReemployment(entity));
        }

        /// <summary>
        /// Forwards a summary-information predicate together with the producer, enrollType and
        /// enrollStandard enum values exactly as given. Any enum value, including one outside the
        /// named members, reaches the service unchecked.
        /// </summary>
        public System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeDevice> EmployeeGetListForDeviceForTemplate(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, SharedConcepts.DalnoroDefinitions.ProducerEnumeration producer, SharedConcepts.DalnoroDefinitions.EnrollTypeEnumeration enrollType, SharedConcepts.DalnoroDefinitions.EnrollStandardEnumeration enrollStandard)
        {
            return base.Channel.EmployeeGetListForDeviceForTemplate(predicate, producer, enrollType, enrollStandard);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeDevice>> EmployeeGetListForDeviceForTemplateAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, SharedConcepts.DalnoroDefinitions.ProducerEnumeration producer, SharedConcepts.DalnoroDefinitions.EnrollTypeEnumeration enrollType, SharedConcepts.DalnoroDefinitions.EnrollStandardEnumeration enrollStandard)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListForDeviceForTemplate(predicate, producer, enrollType, enrollStandard));
        }

        /// <summary>
        /// Takes the same four arguments as the template list above, so the same predicate and enum
        /// values can be reused to get a matching total.
        /// </summary>
        public int EmployeeGetCountForDeviceForTemplate(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, SharedConcepts.DalnoroDefinitions.ProducerEnumeration producer, SharedConcepts.DalnoroDefinitions.EnrollTypeEnumeration enrollType, SharedConcepts.DalnoroDefinitions.EnrollStandardEnumeration enrollStandard)
        {
            return base.Channel.EmployeeGetCountForDeviceForTemplate(predicate, producer, enrollType, enrollStandard);
        }

        public System.Threading.Tasks.Task<int> EmployeeGetCountForDeviceForTemplateAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, SharedConcepts.DalnoroDefinitions.ProducerEnumeration producer, SharedConcepts.DalnoroDefinitions.EnrollTypeEnumeration enrollType, SharedConcepts.DalnoroDefinitions.EnrollStandardEnumeration enrollStandard)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetCountForDeviceForTemplate(predicate, producer, enrollType, enrollStandard));
        }

        /// <summary>
        /// Device rows filtered by a DtoEmployeeSummaryInformation predicate, with no enum
        /// arguments. These are the same DtoEmployeeDevice rows that the template variant returns.
        /// </summary>
        public System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeDevice> EmployeeGetListForDevice(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate)
        {
            return base.Channel.EmployeeGetListForDevice(predicate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeDevice>> EmployeeGetListForDeviceAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListForDevice(predicate));
        }

        /// <summary>
        /// Count for the plain device list. It shares that list's predicate type but not the
        /// template variant's enum arguments.
        /// </summary>
        public int EmployeeGetCountForDevice(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate)
        {
            return base.Channel.EmployeeGetCountForDevice(predicate);
        }

        public System.Threading.Tasks.Task<int> EmployeeGetCountForDeviceAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetCountForDevice(predicate));
        }

        /// <summary>
        /// Saves a list of DtoEmployeeDevice rows in one round trip and returns the service's bool.
        /// Rows read from either device list can be sent back here.
        /// </summary>
        public bool EmployeeSaveForDevice(System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeDevice> itemsForSave)
        {
            return base.Channel.EmployeeSaveForDevice(itemsForSave);
        }

        public System.Threading.Tasks.Task<bool> EmployeeSaveForDeviceAsync(System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeDevice> itemsForSave)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeSaveForDevice(itemsForSave));
        }

        /// <summary>
        /// Bulk device update. Unlike the SysActive bulk save, its predicate is over
        /// DtoEmployeeSummaryInformation rather than DtoEmployee, while the field-name and value
        /// pairs are forwarded unchecked in the same way.
        /// </summary>
        public bool EmployeeBulkSaveForDevice(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            return base.Channel.EmployeeBulkSaveForDevice(predicate, fieldAndValueForUpdate);
        }

        public System.Threading.Tasks.Task<bool> EmployeeBulkSaveForDeviceAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeBulkSaveForDevice(predicate, fieldAndValueForUpdate));
        }

        /// <summary>
        /// Looks up by employee number and returns one DtoEmployeeFileList object, not a
        /// collection. The file methods below are keyed by a file name string instead.
        /// </summary>
        public SharedConcepts.Dto.DtoEmployeeFileList EmployeeFileGetFilesAndEmailInfo(int employeeNumber)
        {
            return base.Channel.EmployeeFileGetFilesAndEmailInfo(employeeNumber);
        }

        public System.Threading.Tasks.Task<SharedConcepts.Dto.DtoEmployeeFileList> EmployeeFileGetFilesAndEmailInfoAsync(int employeeNumber)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeFileGetFilesAndEmailInfo(employeeNumber));
        }

        /// <summary>
        /// Fetches one DtoEmployeeFileInfo by its file name. The string is not trimmed or checked,
        /// so null or empty names go to the service as they are.
        /// </summary>
        public SharedConcepts.Dto.DtoEmployeeFileInfo EmployeeFileGetEmployeeFile(string fileName)
        {
            return base.Channel.EmployeeFileGetEmployeeFile(fileName);
        }

        public System.Threading.Tasks.Task<SharedConcepts.Dto.DtoEmployeeFileInfo> EmployeeFileGetEmployeeFileAsync(string fileName)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeFileGetEmployeeFile(fileName));
        }

        /// <summary>
        /// Returns nothing, so callers of this blocking form know it succeeded only because no
        /// exception was thrown. The subject and body strings are forwarded verbatim along with the
        /// file name.
        /// </summary>
        public void EmployeeFileSendFileByEmail(string fileName, string messageSubject, string messageBody)
        {
            base.Channel.EmployeeFileSendFileByEmail(fileName, messageSubject, messageBody);
        }

        /// <summary>
        /// The plain Task completes when the service call returns. A failure to send is seen only
        /// by awaiting or waiting on the task.
        /// </summary>
        public System.Threading.Tasks.Task EmployeeFileSendFileByEmailAsync(string fileName, string messageSubject, string messageBody)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeFileSendFileByEmail(fileName, messageSubject, messageBody));
        }

        /// <summary>
        /// Deletes by file name alone, with no employee number involved. As a void operation, it
        /// reports failure only through exceptions from the channel.
        /// </summary>
        public void EmployeeDeleteFile(string fileName)
        {
            base.Channel.EmployeeDeleteFile(fileName);
        }

        public System.Threading.Tasks.Task EmployeeDeleteFileAsync(string fileName)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeDeleteFile(fileName));
        }

        /// <summary>
        /// Takes an employee number and returns a list of DtoLogEmployeeInfoForEdit entries for it.
        /// An unknown number is passed to the service like any other.
        /// </summary>
        public System.Collections.Generic.List<SharedConcepts.Dto.DtoLogEmployeeInfoForEdit> LogEmployeeForEditInfo(int employeeNumber)
        {
            return base.Channel.LogEmployeeForEditInfo(employeeNumber);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoLogEmployeeInfoForEdit>> LogEmployeeForEditInfoAsync(int employeeNumber)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.LogEmployeeForEditInfo(employeeNumber));
        }

        /// <summary>
        /// Forwards the enum statistics field and the date unchanged. Grouping or aggregation, if
        /// any, happens on the service, since this method only relays the returned list.
        /// </summary>
        public System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeStatistics> EmployeeGetStatistics(SharedConcepts.DalnoroDefinitions.EmployeeStatisticsFieldEnumeration field, System.DateTime date)
        {
            return base.Channel.EmployeeGetStatistics(field, date);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoEmployeeStatistics>> EmployeeGetStatisticsAsync(SharedConcepts.DalnoroDefinitions.EmployeeStatisticsFieldEnumeration field, System.DateTime date)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetStatistics(field, date));
        }

        /// <summary>
        /// Section numbers are a List&lt;int&gt;, while the group lookup at the top of this class
        /// takes a List&lt;short&gt;. A caller that moves numbers between the two must convert the
        /// element type.
        /// </summary>
        public System.Collections.Generic.List<SharedConcepts.Dto.DtoLogEmployeeSummaryInformation> EmployeeGetListForEmployeeInSection(System.DateTime date, System.Collections.Generic.List<int> sectionNumbers)
        {
            return base.Channel.EmployeeGetListForEmployeeInSection(date, sectionNumbers);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoLogEmployeeSummaryInformation>> EmployeeGetListForEmployeeInSectionAsync(System.DateTime date, System.Collections.Generic.List<int> sectionNumbers)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListForEmployeeInSection(date, sectionNumbers));
        }

        /// <summary>
        /// Takes only a date, with no predicate or number list. Every row it returns is chosen by
        /// the service from that single value.
        /// </summary>
        public System.Collections.Generic.List<SharedConcepts.Dto.DtoLogEmployeeSummaryInformation> EmployeeGetListForEmployment(System.DateTime date)
        {
            return base.Channel.EmployeeGetListForEmployment(date);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoLogEmployeeSummaryInformation>> EmployeeGetListForEmploymentAsync(System.DateTime date)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListForEmployment(date));
        }

        /// <summary>
        /// startDate and endDate are not compared here, so an inverted or zero-length interval is
        /// sent as given. The DtoEmployee predicate travels with them and the rows come back as
        /// DtoIsCutPersonelInfo.
        /// </summary>
        public System.Collections.Generic.List<SharedConcepts.Dto.DtoIsCutPersonelInfo> EmployeeGetListForNotEmployeeInInterval(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate)
        {
            return base.Channel.EmployeeGetListForNotEmployeeInInterval(predicate, startDate, endDate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoIsCutPersonelInfo>> EmployeeGetListForNotEmployeeInIntervalAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListForNotEmployeeInInterval(predicate, startDate, endDate));
        }

        /// <summary>
        /// Single-date form of the interval lookup above. It returns the same DtoIsCutPersonelInfo
        /// rows under the same DtoEmployee predicate type.
        /// </summary>
        public System.Collections.Generic.List<SharedConcepts.Dto.DtoIsCutPersonelInfo> EmployeeGetListForNotEmployeeInDate(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime date)
        {
            return base.Channel.EmployeeGetListForNotEmployeeInDate(predicate, date);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoIsCutPersonelInfo>> EmployeeGetListForNotEmployeeInDateAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime date)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListForNotEmployeeInDate(predicate, date));
        }

        /// <summary>
        /// Filters and returns DtoViewLogEmployee rows, so the predicate and result share one type.
        /// The employee-table predicates used elsewhere in this class do not fit here.
        /// </summary>
        public System.Collections.Generic.List<SharedConcepts.Dto.DtoViewLogEmployee> EmployeeGetListForLogEmployee(ServicePredicateBuilder<SharedConcepts.Dto.DtoViewLogEmployee> predicate)
        {
            return base.Channel.EmployeeGetListForLogEmployee(predicate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoViewLogEmployee>> EmployeeGetListForLogEmployeeAsync(ServicePredicateBuilder<SharedConcepts.Dto.DtoViewLogEmployee> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListForLogEmployee(predicate));
        }

        /// <summary>
        /// The date comes before the predicate here, the reverse of the not-employee lookups above.
        /// Swapping them does not compile, because the types differ.
        /// </summary>
        public System.Collections.Generic.List<SharedConcepts.Dto.DtoViewLogEmployee> EmployeeGetListForLogEmployeeAtDate(System.DateTime date, ServicePredicateBuilder<SharedConcepts.Dto.DtoViewLogEmployee> predicate)
        {
            return base.Channel.EmployeeGetListForLogEmployeeAtDate(date, predicate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<SharedConcepts.Dto.DtoViewLogEmployee>> EmployeeGetListForLogEmployeeAtDateAsync(System.DateTime date, ServicePredicateBuilder<SharedConcepts.Dto.DtoViewLogEmployee> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListForLogEmployeeAtDate(date, predicate));
        }

        /// <summary>
        /// Both the filter and the result use DtoLogEmployeeSummaryInformation. The next method
        /// keeps this result type but filters on DtoViewLogEmployee.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLogEmployeeSummaryInformation> EmployeeGetListForLogEmployeeSummaryInformationAtDate(System.DateTime date, ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoLogEmployeeSummaryInformation> predicate)
        {
            return base.Channel.EmployeeGetListForLogEmployeeSummaryInformationAtDate(date, predicate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLogEmployeeSummaryInformation>> EmployeeGetListForLogEmployeeSummaryInformationAtDateAsync(System.DateTime date, ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoLogEmployeeSummaryInformation> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListForLogEmployeeSummaryInformationAtDate(date, predicate));
        }

        /// <summary>
        /// Combines a DtoViewLogEmployee predicate with DtoLogEmployeeSummaryInformation results. A
        /// filter can therefore use fields of the view row type while the caller receives the
        /// summary shape.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLogEmployeeSummaryInformation> EmployeeGetListForLogEmployeeSummaryInformationWithFullPredicateAtDate(System.DateTime date, ServicePredicateBuilder<SharedConcepts.Dto.DtoViewLogEmployee> predicate)
        {
            return base.Channel.EmployeeGetListForLogEmployeeSummaryInformationWithFullPredicateAtDate(date, predicate);
        }

        /// <summary>
        /// Like every Async twin in this class, it accepts no cancellation token. Once started, the
        /// pool thread stays blocked until the channel call returns or throws.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLogEmployeeSummaryInformation>> EmployeeGetListForLogEmployeeSummaryInformationWithFullPredicateAtDateAsync(System.DateTime date, ServicePredicateBuilder<SharedConcepts.Dto.DtoViewLogEmployee> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListForLogEmployeeSummaryInformationWithFullPredicateAtDate(date, predicate));
        }
    }
}
