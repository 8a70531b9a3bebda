/*
 * Gives callers a typed client for the workflow service. The class derives from
 * ClientBase<IWorkFlowService> and implements the same interface, so each method passes its
 * arguments unchanged to the matching operation on base.Channel and returns whatever the reply
 * holds. Every operation has a blocking form and an Async form, and the Async form runs that same
 * blocking channel call inside Task.Run and returns the task. The one piece of shared state is the
 * channel kept by ClientBase, which all methods on an instance go through, so once it faults every
 * later call on that instance fails until a new client is built. No method here checks, converts
 * or fills in an argument before it is sent.
 */
namespace Dalnoro.ServiceProxy.WorkFlowServiceReference
{
    /// <summary>
    /// The debugger steps over these members, so stepping into a call lands in WCF channel code or
    /// returns straight away. A breakpoint inside this class is the way to stop here.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class WorkFlowServiceClient : System.ServiceModel.ClientBase<IWorkFlowService>, IWorkFlowService
    {
        /// <summary>
        /// This reads the one client endpoint configured for IWorkFlowService in the application
        /// configuration. It throws if there is none, or if more than one matches and no name is
        /// given. The channel opens on first use, not here.
        /// </summary>
        public WorkFlowServiceClient()
        {
        }

        /// <summary>
        /// The name must match an endpoint element in configuration. An unknown name throws when
        /// the client is built.
        /// </summary>
        public WorkFlowServiceClient(string endpointConfigurationName) :
            base(endpointConfigurationName)
        {
        }

        /// <summary>
        /// The binding and behaviours come from the named configuration entry, but this address
        /// replaces the configured one. The string must be an absolute URI.
        /// </summary>
        public WorkFlowServiceClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        /// <summary>
        /// Takes an EndpointAddress object instead of a string, so the caller can build the address
        /// with an identity or with address headers, and any such headers are attached to every
        /// message this client sends. Like the other constructors, it leaves the client owning a
        /// channel that should be closed after use. On a faulted client Close throws, while Abort
        /// tears the channel down without throwing.
        /// </summary>
        public WorkFlowServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        /// <summary>
        /// This needs no configuration file. The caller owns the binding settings, such as
        /// timeouts, message size quotas and security, and they must match the service or calls
        /// fail at run time.
        /// </summary>
        public WorkFlowServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
            base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// The count is produced entirely on the service and comes back as a plain int, and nothing
        /// here evaluates the predicate locally. MessageGetList near the end of the class takes the
        /// same predicate type, so one predicate instance passed to both keeps a message list and
        /// its total on the same filter, as long as it is not changed between the two calls.
        /// </summary>
        public int MessageGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMessage> predicate)
        {
            // The first access to Channel creates and opens the channel, so the first call after
            // construction also pays for connection setup. The predicate is serialized and sent by
            // value; the service receives a copy.
            return base.Channel.MessageGetCount(predicate);
        }

        /// <summary>
        /// Task.Run runs the whole blocking round trip on a thread-pool thread, so each pending
        /// Async call holds one pool thread until the reply or a timeout arrives. Starting many at
        /// once, for example 50 count queries in a loop, ties up 50 pool threads, and because the
        /// pool adds threads gradually, unrelated work queued behind them can be delayed.
        /// </summary>
        public System.Threading.Tasks.Task<int> MessageGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMessage> predicate)
        {
            // The returned task is not awaited here. Faults, timeouts and communication errors
            // surface when the caller awaits it, not when this method returns. Sync and async
            // calls on one client share the same channel.
            return System.Threading.Tasks.Task.Run(() => base.Channel.MessageGetCount(predicate));
        }

        /// <summary>
        /// The entity is serialized while this call runs, so edits made to it after the method
        /// returns are never sent. If the call times out, the client cannot tell whether the
        /// service stored the message, so calling MessageAdd again may add it twice.
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoMessage MessageAdd(Dalnoro.SharedConcepts.Dto.DtoMessage entity)
        {
            // The returned message is a new instance deserialized from the reply. Changes the
            // service makes, such as an assigned id, appear only in the return value and never in
            // the object passed in.
            return base.Channel.MessageAdd(entity);
        }

        /// <summary>
        /// The lambda captures a reference to the entity, not a snapshot. Serialization happens on
        /// the pool thread when the task actually runs, so edits made to the entity between calling
        /// this method and the task starting may or may not be sent. Finish building the entity
        /// before calling, and leave it alone until the task completes.
        /// </summary>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoMessage> MessageAddAsync(Dalnoro.SharedConcepts.Dto.DtoMessage entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.MessageAdd(entity));
        }

        /// <summary>
        /// The id is a long here, while many request-related operations further down take int ids.
        /// A message id above int.MaxValue, which is 2147483647, must stay long all the way to this
        /// call, since narrowing it to int first would wrap it to a negative value.
        /// </summary>
        public void MarkMessageAsRead(long messageId)
        {
            // This is a void operation. Unless the contract marks it one-way, the call still waits
            // for the reply, so service faults are thrown here.
            base.Channel.MarkMessageAsRead(messageId);
        }

        /// <summary>
        /// For an operation that returns nothing, the task simply completes once the reply arrives.
        /// A fault or timeout is stored in the task and rethrown when the caller awaits it or reads
        /// Wait, so a task that is dropped without being observed hides the failure completely.
        /// </summary>
        public System.Threading.Tasks.Task MarkMessageAsReadAsync(long messageId)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.MarkMessageAsRead(messageId));
        }

        /// <summary>
        /// This returns nothing, so the only sign of success is that no exception was thrown.
        /// Deleting the same id twice sends two identical requests, and whatever the service does
        /// for an id it no longer has is the only outcome the caller sees.
        /// </summary>
        public void MessageDelete(long messageId)
        {
            base.Channel.MessageDelete(messageId);
        }

        /// <summary>
        /// Like every Async method in this class, this takes no CancellationToken. Once started,
        /// the call runs until the reply arrives or the binding's send timeout expires, and
        /// discarding the returned task stops neither the call nor the delete it asks for.
        /// </summary>
        public System.Threading.Tasks.Task MessageDeleteAsync(long messageId)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.MessageDelete(messageId));
        }

        /// <summary>
        /// The list reference is read during serialization in this call, so the list must not be
        /// changed by another thread while the call is in progress.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeHozour> EmployeeCheckHozour(System.Collections.Generic.List<int> employeeNumbers, System.DateTime date)
        {
            // An empty list is still sent as-is. What comes back for no employees is decided by
            // the service.
            return base.Channel.EmployeeCheckHozour(employeeNumbers, date);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeHozour>> EmployeeCheckHozourAsync(System.Collections.Generic.List<int> employeeNumbers, System.DateTime date)
        {
            // The DateTime is a value type and is fixed when this method is called, but the
            // employee list is captured by reference. Adding or removing numbers before the pool
            // thread serializes it changes what is sent, so pass a list that no other code will
            // touch until the task completes.
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeCheckHozour(employeeNumbers, date));
        }

        /// <summary>
        /// This returns one aggregate object for the whole list rather than a row per employee. For
        /// the per-employee rows behind the same figures, call EmployeeCheckHozour with the same
        /// list and date.
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoEmployeePersentAbsentCount EmployeeCheckHozourCount(System.Collections.Generic.List<int> employeeNumbers, System.DateTime date)
        {
            return base.Channel.EmployeeCheckHozourCount(employeeNumbers, date);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoEmployeePersentAbsentCount> EmployeeCheckHozourCountAsync(System.Collections.Generic.List<int> employeeNumbers, System.DateTime date)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeCheckHozourCount(employeeNumbers, date));
        }

        /// <summary>
        /// startDate and endDate are sent exactly as given. Nothing here checks that startDate is
        /// not after endDate, so a swapped pair reaches the service unchanged, and whether that
        /// means an empty result or an error is the service's choice.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeWorkParameter> EmployeeGetWorkParameters(System.Collections.Generic.List<int> employeeNumbers, System.DateTime startDate, System.DateTime endDate)
        {
            return base.Channel.EmployeeGetWorkParameters(employeeNumbers, startDate, endDate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeWorkParameter>> EmployeeGetWorkParametersAsync(System.Collections.Generic.List<int> employeeNumbers, System.DateTime startDate, System.DateTime endDate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetWorkParameters(employeeNumbers, startDate, endDate));
        }

        /// <summary>
        /// This takes a DateTime range, while the two overloads below take the same branch list
        /// with Persian year and month numbers instead. All three return the same
        /// DtoCalendarStandardFormat element type, so their results can be handled by the same
        /// code.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat> CalendarGetWithInterval(System.Collections.Generic.List<int> branchCodes, System.DateTime startDate, System.DateTime endDate)
        {
            return base.Channel.CalendarGetWithInterval(branchCodes, startDate, endDate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat>> CalendarGetWithIntervalAsync(System.Collections.Generic.List<int> branchCodes, System.DateTime startDate, System.DateTime endDate)
        {
            // Both DateTime values are copied when this method is called, and the branch list is
            // captured by reference and read when the task runs.
            return System.Threading.Tasks.Task.Run(() => base.Channel.CalendarGetWithInterval(branchCodes, startDate, endDate));
        }

        /// <summary>
        /// Year and month are passed as Persian calendar numbers, not as DateTime. The caller must
        /// convert them before the call.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat> CalendarGetWithPersianYearAndMonth(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth)
        {
            return base.Channel.CalendarGetWithPersianYearAndMonth(branchCodes, persianYear, persianMonth);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat>> CalendarGetWithPersianYearAndMonthAsync(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CalendarGetWithPersianYearAndMonth(branchCodes, persianYear, persianMonth));
        }

        /// <summary>
        /// Compared with CalendarGetWithPersianYearAndMonth, this drops persianMonth and keeps the
        /// branch list and year. Because the year is a bare int, a Gregorian year such as 2024
        /// passed by mistake still compiles and is sent as is.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat> CalendarGetWithPersianYear(System.Collections.Generic.List<int> branchCodes, int persianYear)
        {
            return base.Channel.CalendarGetWithPersianYear(branchCodes, persianYear);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat>> CalendarGetWithPersianYearAsync(System.Collections.Generic.List<int> branchCodes, int persianYear)
        {
            // The year is copied when this method is called, so only the branch list can still
            // change before the task runs.
            return System.Threading.Tasks.Task.Run(() => base.Channel.CalendarGetWithPersianYear(branchCodes, persianYear));
        }

        /// <summary>
        /// The result is a single enum value for all the given branch codes together. Values the
        /// client's enum does not define fail deserialization.
        /// </summary>
        public Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusCalenEnumeration CalendarGetDayStatus(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth, int persianDay)
        {
            return base.Channel.CalendarGetDayStatus(branchCodes, persianYear, persianMonth, persianDay);
        }

        /// <summary>
        /// The enum is deserialized on the pool thread, so a value the client does not define fails
        /// the task rather than this method call. The exception reaches the caller only when the
        /// task is awaited or its Result is read.
        /// </summary>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusCalenEnumeration> CalendarGetDayStatusAsync(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth, int persianDay)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CalendarGetDayStatus(branchCodes, persianYear, persianMonth, persianDay));
        }

        /// <summary>
        /// All three dates cross the wire through DataContract serialization, which keeps
        /// DateTimeKind. Mixing Local and Utc values can shift the instant the service sees.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoKartableManagerStatistics> GetKartableStatistics(System.DateTime startDate, System.DateTime endDate, System.DateTime periodStartDate, Dalnoro.SharedConcepts.WorkflowDefinitions.RequestStatisticsType statisticsType)
        {
            // statisticsType is an enum, and DataContract serialization sends enum values by
            // member name, not by number. The client's and the service's RequestStatisticsType
            // must therefore agree on member names, even if their numeric values differ.
            return base.Channel.GetKartableStatistics(startDate, endDate, periodStartDate, statisticsType);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoKartableManagerStatistics>> GetKartableStatisticsAsync(System.DateTime startDate, System.DateTime endDate, System.DateTime periodStartDate, Dalnoro.SharedConcepts.WorkflowDefinitions.RequestStatisticsType statisticsType)
        {
            // All four arguments are value types and are copied when this method is called, so
            // nothing the caller changes afterwards alters the request.
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetKartableStatistics(startDate, endDate, periodStartDate, statisticsType));
        }

        /// <summary>
        /// requestStatuses and ezReasonIds are plain int lists. A null list goes out as nil and an
        /// empty list goes out as an element with no items, so these two serialize differently, and
        /// the caller must choose whichever one the service treats as no filter.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoOverTimeRequestByEzReason> GetOverTimeRequestByEzReason(System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<int> requestStatuses, System.Collections.Generic.List<int> ezReasonIds, System.DateTime periodStartDate)
        {
            return base.Channel.GetOverTimeRequestByEzReason(startDate, endDate, requestStatuses, ezReasonIds, periodStartDate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoOverTimeRequestByEzReason>> GetOverTimeRequestByEzReasonAsync(System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<int> requestStatuses, System.Collections.Generic.List<int> ezReasonIds, System.DateTime periodStartDate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetOverTimeRequestByEzReason(startDate, endDate, requestStatuses, ezReasonIds, periodStartDate));
        }

        /// <summary>
        /// This takes the same five arguments in the same order as GetOverTimeRequestByEzReason.
        /// Only the element type of the returned list differs, so both can be called with one set
        /// of values to get the two groupings side by side.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoOverTimeRequestRequestStatus> GetOverTimeRequestByRequestStatus(System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<int> requestStatuses, System.Collections.Generic.List<int> ezReasonIds, System.DateTime periodStartDate)
        {
            return base.Channel.GetOverTimeRequestByRequestStatus(startDate, endDate, requestStatuses, ezReasonIds, periodStartDate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoOverTimeRequestRequestStatus>> GetOverTimeRequestByRequestStatusAsync(System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<int> requestStatuses, System.Collections.Generic.List<int> ezReasonIds, System.DateTime periodStartDate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetOverTimeRequestByRequestStatus(startDate, endDate, requestStatuses, ezReasonIds, periodStartDate));
        }

        /// <summary>
        /// branchCode is a single int here, while the calendar and parameter-file operations take a
        /// list of branch codes. Covering several branches means one call per branch.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoRequestCountByWorkflowCardType> GetRequestCountByWorkflowCardType(System.DateTime startDate, System.DateTime endDate, int branchCode)
        {
            return base.Channel.GetRequestCountByWorkflowCardType(startDate, endDate, branchCode);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoRequestCountByWorkflowCardType>> GetRequestCountByWorkflowCardTypeAsync(System.DateTime startDate, System.DateTime endDate, int branchCode)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetRequestCountByWorkflowCardType(startDate, endDate, branchCode));
        }

        /// <summary>
        /// Paging and sort order are applied by the service. Pass the same filter to
        /// GetRequestCount to get a total that matches the pages.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoRequest> GetRequest(Dalnoro.SharedConcepts.WorkflowDefinitions.RequestFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDefinitions.RequestSort> sorts)
        {
            return base.Channel.GetRequest(filter, pageInfo, sorts);
        }

        /// <summary>
        /// filter, pageInfo and sorts are all captured by reference. Reusing one CurrentPageInfo
        /// object for the next page and changing its page number while this task is still pending
        /// can make this call send the new page number as well.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoRequest>> GetRequestAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.RequestFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDefinitions.RequestSort> sorts)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetRequest(filter, pageInfo, sorts));
        }

        /// <summary>
        /// This takes the same three arguments as GetRequest, but the elements come back as
        /// DtoMobileRequest rather than DtoRequest. The two lists have different element types and
        /// cannot be swapped for each other in caller code.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequest> GetRequests(Dalnoro.SharedConcepts.WorkflowDefinitions.RequestFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDefinitions.RequestSort> sorts)
        {
            return base.Channel.GetRequests(filter, pageInfo, sorts);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequest>> GetRequestsAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.RequestFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDefinitions.RequestSort> sorts)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetRequests(filter, pageInfo, sorts));
        }

        /// <summary>
        /// Takes the same filter, page and sort arguments as GetRequests. For the total that
        /// matches these pages, use GetRequestCountForWarden with the same filter, not
        /// GetRequestCount.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequest> GetRequestsForWarden(Dalnoro.SharedConcepts.WorkflowDefinitions.RequestFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDefinitions.RequestSort> sorts)
        {
            return base.Channel.GetRequestsForWarden(filter, pageInfo, sorts);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequest>> GetRequestsForWardenAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.RequestFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDefinitions.RequestSort> sorts)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetRequestsForWarden(filter, pageInfo, sorts));
        }

        /// <summary>
        /// Only the filter is sent, with no page or sort information, so one count covers every
        /// page of the matching GetRequest results. For example, a total of 95 shown 20 per page
        /// gives 5 pages, since 4 full pages hold 80 and the fifth holds the remaining 15.
        /// </summary>
        public int GetRequestCount(Dalnoro.SharedConcepts.WorkflowDefinitions.RequestFilter filter)
        {
            return base.Channel.GetRequestCount(filter);
        }

        public System.Threading.Tasks.Task<int> GetRequestCountAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.RequestFilter filter)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetRequestCount(filter));
        }

        /// <summary>
        /// This is the count that pairs with GetRequestsForWarden. Mixing it with GetRequests, or
        /// GetRequestCount with GetRequestsForWarden, can give a total that disagrees with the
        /// pages shown.
        /// </summary>
        public int GetRequestCountForWarden(Dalnoro.SharedConcepts.WorkflowDefinitions.RequestFilter filter)
        {
            return base.Channel.GetRequestCountForWarden(filter);
        }

        public System.Threading.Tasks.Task<int> GetRequestCountForWardenAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.RequestFilter filter)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetRequestCountForWarden(filter));
        }

        /// <summary>
        /// Success or failure of the save comes back inside DtoResult rather than as an exception.
        /// Callers must inspect the result as well as catching faults.
        /// </summary>
        public Dalnoro.SharedConcepts.DtoMobile.DtoResult Insert(Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequestForSave dmr)
        {
            return base.Channel.Insert(dmr);
        }

        /// <summary>
        /// A failed save can come back in two ways: a DtoResult that reports failure, which
        /// completes the task normally, or a fault, which fails the task. Wrapping the await in a
        /// try block catches only the second, so the DtoResult must be read as well.
        /// </summary>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DtoMobile.DtoResult> InsertAsync(Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequestForSave dmr)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.Insert(dmr));
        }

        /// <summary>
        /// The object passed to Insert or Update is never changed by those calls, so an id for this
        /// lookup must come from what the service returned or from another query.
        /// </summary>
        public Dalnoro.SharedConcepts.DtoMobile.DtoRequestInfo GetDataById(int requestId)
        {
            return base.Channel.GetDataById(requestId);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DtoMobile.DtoRequestInfo> GetDataByIdAsync(int requestId)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetDataById(requestId));
        }

        /// <summary>
        /// This takes the same DtoMobileRequestForSave type as Insert. Nothing here inspects the
        /// object to choose between inserting and updating, so calling the right one is up to the
        /// caller.
        /// </summary>
        public Dalnoro.SharedConcepts.DtoMobile.DtoResult Update(Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequestForSave dmr)
        {
            return base.Channel.Update(dmr);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DtoMobile.DtoResult> UpdateAsync(Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequestForSave dmr)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.Update(dmr));
        }

        /// <summary>
        /// GetFlow, GetReview, GetAttachmentData and GetMoveUpAndParallelForPrint all key on the
        /// same int request id, so an id read once from a request can feed all four calls.
        /// </summary>
        public Dalnoro.SharedConcepts.DtoMobile.DtoRequestFlow GetFlow(int requestId)
        {
            return base.Channel.GetFlow(requestId);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DtoMobile.DtoRequestFlow> GetFlowAsync(int requestId)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetFlow(requestId));
        }

        /// <summary>
        /// This returns a list keyed on one request id. When nothing matches, the reply can
        /// deserialize to an empty list or to null depending on what the service sends, so callers
        /// should handle both before iterating.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoMoveUpAndParallelForPrint> GetMoveUpAndParallelForPrint(int requestId)
        {
            return base.Channel.GetMoveUpAndParallelForPrint(requestId);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoMoveUpAndParallelForPrint>> GetMoveUpAndParallelForPrintAsync(int requestId)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetMoveUpAndParallelForPrint(requestId));
        }

        /// <summary>
        /// The int result is passed back exactly as received, and this method gives it no meaning
        /// of its own. A timed-out delete leaves the client unsure whether the request was removed.
        /// </summary>
        public int DeleteRequest(int requestId)
        {
            return base.Channel.DeleteRequest(requestId);
        }

        public System.Threading.Tasks.Task<int> DeleteRequestAsync(int requestId)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeleteRequest(requestId));
        }

        /// <summary>
        /// This is one call for the whole list. If it throws partway through, the client cannot
        /// tell which ids were handled.
        /// </summary>
        public int DeleteGroupRequest(System.Collections.Generic.List<int> requestIds)
        {
            return base.Channel.DeleteGroupRequest(requestIds);
        }

        /// <summary>
        /// The whole id list travels in one message, so a very long list can exceed the size the
        /// receiving side accepts and fail before any id is handled. Splitting the list across
        /// several calls avoids that, but each call then succeeds or fails on its own.
        /// </summary>
        public System.Threading.Tasks.Task<int> DeleteGroupRequestAsync(System.Collections.Generic.List<int> requestIds)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeleteGroupRequest(requestIds));
        }

        /// <summary>
        /// Every chart option travels inside the single ParamChartData object, and one
        /// ChartRequests object comes back.
        /// </summary>
        public Dalnoro.SharedConcepts.DtoMobile.Result.ChartRequests GetChart(Dalnoro.SharedConcepts.DtoMobile.Param.ParamChartData param)
        {
            return base.Channel.GetChart(param);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DtoMobile.Result.ChartRequests> GetChartAsync(Dalnoro.SharedConcepts.DtoMobile.Param.ParamChartData param)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetChart(param));
        }

        /// <summary>
        /// GetByManager and GetSectionByManagerEmpNo take the same ParamGetRequestByManager type,
        /// so one parameter object can feed both calls. The first returns a single ManagerRequests
        /// object and the second a list of sections.
        /// </summary>
        public Dalnoro.SharedConcepts.DtoMobile.Result.ManagerRequests GetByManager(Dalnoro.SharedConcepts.DtoMobile.Param.ParamGetRequestByManager param)
        {
            return base.Channel.GetByManager(param);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DtoMobile.Result.ManagerRequests> GetByManagerAsync(Dalnoro.SharedConcepts.DtoMobile.Param.ParamGetRequestByManager param)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetByManager(param));
        }

        public System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoManagerSection> GetSectionByManagerEmpNo(Dalnoro.SharedConcepts.DtoMobile.Param.ParamGetRequestByManager param)
        {
            return base.Channel.GetSectionByManagerEmpNo(param);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoManagerSection>> GetSectionByManagerEmpNoAsync(Dalnoro.SharedConcepts.DtoMobile.Param.ParamGetRequestByManager param)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetSectionByManagerEmpNo(param));
        }

        /// <summary>
        /// This sends a list and gets back a list of the same element type. The returned items are
        /// new instances built from the reply, so the objects in the requests list keep their old
        /// values, and any values the service set are visible only in the result.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequestForSaveToDalnoro> SaveToDalnoro(System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequestForSaveToDalnoro> requests)
        {
            return base.Channel.SaveToDalnoro(requests);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequestForSaveToDalnoro>> SaveToDalnoroAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequestForSaveToDalnoro> requests)
        {
            // The requests list is captured by reference and serialized when the task runs, so it
            // must not be cleared or refilled for another batch until the task has completed.
            return System.Threading.Tasks.Task.Run(() => base.Channel.SaveToDalnoro(requests));
        }

        /// <summary>
        /// A null isFinalApproved is sent as nil, which differs from false. The service decides
        /// what nil means.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequest> GetEmployeeRequests(int empNo, System.Nullable<bool> isFinalApproved)
        {
            return base.Channel.GetEmployeeRequests(empNo, isFinalApproved);
        }

        /// <summary>
        /// The Nullable&lt;bool&gt; is a value type and is copied with its HasValue state, so a
        /// null given here is still null on the pool thread and is sent as nil.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequest>> GetEmployeeRequestsAsync(int empNo, System.Nullable<bool> isFinalApproved)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetEmployeeRequests(empNo, isFinalApproved));
        }

        /// <summary>
        /// One DtoResult is returned per call, for the list as a whole. Matching a result to an
        /// input relies on the order the service returns them in.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoResult> SaveGroup(System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequestForSave> dmrList)
        {
            return base.Channel.SaveGroup(dmrList);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoResult>> SaveGroupAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequestForSave> dmrList)
        {
            // dmrList is captured by reference. Reusing the same list for the next batch before
            // this task has serialized it can send the next batch's items in this call.
            return System.Threading.Tasks.Task.Run(() => base.Channel.SaveGroup(dmrList));
        }

        /// <summary>
        /// InsertRevokeRequest and InsertCancelRevokeRequest each take only a request id and return
        /// an int. The client does not link the two calls, so nothing here stops both being called
        /// for one id, or either being called twice.
        /// </summary>
        public int InsertRevokeRequest(int requestId)
        {
            return base.Channel.InsertRevokeRequest(requestId);
        }

        public System.Threading.Tasks.Task<int> InsertRevokeRequestAsync(int requestId)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.InsertRevokeRequest(requestId));
        }

        public int InsertCancelRevokeRequest(int requestId)
        {
            return base.Channel.InsertCancelRevokeRequest(requestId);
        }

        public System.Threading.Tasks.Task<int> InsertCancelRevokeRequestAsync(int requestId)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.InsertCancelRevokeRequest(requestId));
        }

        /// <summary>
        /// The bool comes back exactly as the service sends it. If the call times out, the client
        /// cannot tell whether the service acted on the request, so calling again is not a plain
        /// retry.
        /// </summary>
        public bool InvertIsWardenCheck(int requestId)
        {
            return base.Channel.InvertIsWardenCheck(requestId);
        }

        public System.Threading.Tasks.Task<bool> InvertIsWardenCheckAsync(int requestId)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.InvertIsWardenCheck(requestId));
        }

        /// <summary>
        /// This takes no arguments, so what the list covers is decided entirely by the service, and
        /// the client has nothing with which to narrow it.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoRequestsInProgressForManagers> StatisticsRequestsInProgressForManagers()
        {
            return base.Channel.StatisticsRequestsInProgressForManagers();
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoRequestsInProgressForManagers>> StatisticsRequestsInProgressForManagersAsync()
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.StatisticsRequestsInProgressForManagers());
        }

        /// <summary>
        /// This returns DtoMobileReview items, while InsertReview and UpdateReview take
        /// DtoMobileReviewForSave, a different type. A fetched review cannot be passed back as is
        /// and has to be copied into the save type first.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileReview> GetReview(int requestId)
        {
            return base.Channel.GetReview(requestId);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileReview>> GetReviewAsync(int requestId)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetReview(requestId));
        }

        /// <summary>
        /// The int result is returned unchanged, and the DtoMobileReviewForSave passed in is not
        /// modified by the call. UpdateReview takes the same type and also returns an int.
        /// </summary>
        public int InsertReview(Dalnoro.SharedConcepts.DtoMobile.DtoMobileReviewForSave dmr)
        {
            return base.Channel.InsertReview(dmr);
        }

        public System.Threading.Tasks.Task<int> InsertReviewAsync(Dalnoro.SharedConcepts.DtoMobile.DtoMobileReviewForSave dmr)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.InsertReview(dmr));
        }

        public int UpdateReview(Dalnoro.SharedConcepts.DtoMobile.DtoMobileReviewForSave dmr)
        {
            return base.Channel.UpdateReview(dmr);
        }

        public System.Threading.Tasks.Task<int> UpdateReviewAsync(Dalnoro.SharedConcepts.DtoMobile.DtoMobileReviewForSave dmr)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UpdateReview(dmr));
        }

        /// <summary>
        /// This is a void call that takes one entity, so success shows only as the absence of an
        /// exception, and any value the service assigns is not returned.
        /// </summary>
        public void EmployeeMobileDataInsert(Dalnoro.SharedConcepts.DtoMobile.DtoEmployeeMobileData entity)
        {
            base.Channel.EmployeeMobileDataInsert(entity);
        }

        public System.Threading.Tasks.Task EmployeeMobileDataInsertAsync(Dalnoro.SharedConcepts.DtoMobile.DtoEmployeeMobileData entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeMobileDataInsert(entity));
        }

        /// <summary>
        /// There is no page argument, only a filter and a sort list, so any limit on how many
        /// actions come back is set by the service. A broad filter returns everything that matches
        /// in one reply, and that reply must fit the binding's receive limit.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowAction> GetAction(Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowActionFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDefinitions.ActionSort> sorts)
        {
            return base.Channel.GetAction(filter, sorts);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowAction>> GetActionAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowActionFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDefinitions.ActionSort> sorts)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetAction(filter, sorts));
        }

        /// <summary>
        /// Both arguments are nullable, and a null empNo or role is sent as nil rather than as 0 or
        /// as the enum's default member. Passing 0 instead of null sends a real value.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowAction> GetActiveAction(System.Nullable<long> empNo, System.Nullable<Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration> role)
        {
            return base.Channel.GetActiveAction(empNo, role);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowAction>> GetActiveActionAsync(System.Nullable<long> empNo, System.Nullable<Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration> role)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetActiveAction(empNo, role));
        }

        /// <summary>
        /// Unlike GetActiveAction, this takes no employee or role, so the client cannot narrow the
        /// result, and every call asks for the same set.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowAction> GetActiveActionsForAdmin()
        {
            return base.Channel.GetActiveActionsForAdmin();
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowAction>> GetActiveActionsForAdminAsync()
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetActiveActionsForAdmin());
        }

        /// <summary>
        /// This takes ServOpinionSearchParams, while ServOpinionValueGetCount below takes a
        /// ServOpinionFilter. They are different types, so a list call and a count call cannot
        /// share one argument object.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoServOpinion> ServOpinionGetList(Dalnoro.SharedConcepts.FilterDefinition.ServOpinionSearchParams param)
        {
            return base.Channel.ServOpinionGetList(param);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoServOpinion>> ServOpinionGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.ServOpinionSearchParams param)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ServOpinionGetList(param));
        }

        /// <summary>
        /// The employee number is a long here, while many other operations in this class take
        /// employee numbers as int. An int passed here widens with no loss, but a long taken from
        /// here and passed to those int operations must be narrowed, and values above int.MaxValue
        /// would wrap.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoServOpinion> ServOpinionForOneEmployee(long employeeNumber)
        {
            return base.Channel.ServOpinionForOneEmployee(employeeNumber);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoServOpinion>> ServOpinionForOneEmployeeAsync(long employeeNumber)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ServOpinionForOneEmployee(employeeNumber));
        }

        /// <summary>
        /// This counts by a ServOpinionFilter. There is no count for the ServOpinionSearchParams
        /// used by ServOpinionGetList, so a total for that list must come from the list's own
        /// length.
        /// </summary>
        public int ServOpinionValueGetCount(Dalnoro.SharedConcepts.FilterDefinition.ServOpinionFilter filter)
        {
            return base.Channel.ServOpinionValueGetCount(filter);
        }

        public System.Threading.Tasks.Task<int> ServOpinionValueGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.ServOpinionFilter filter)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ServOpinionValueGetCount(filter));
        }

        /// <summary>
        /// This is a void save, so neither the stored entity nor any id the service assigns comes
        /// back from the call. A fresh read with ServOpinionGetList or ServOpinionForOneEmployee is
        /// the way to see what was stored.
        /// </summary>
        public void ServOpinionsSave(Dalnoro.SharedConcepts.Dto.DtoServOpinion entity)
        {
            base.Channel.ServOpinionsSave(entity);
        }

        public System.Threading.Tasks.Task ServOpinionsSaveAsync(Dalnoro.SharedConcepts.Dto.DtoServOpinion entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ServOpinionsSave(entity));
        }

        /// <summary>
        /// isActive is a plain bool, so one call cannot ask for active and inactive surveys
        /// together. SurveyServGetCount takes the same flag, and giving both calls the same value
        /// keeps the list and its count in step.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSurveyServ> SurveyServGetList(bool isActive)
        {
            return base.Channel.SurveyServGetList(isActive);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSurveyServ>> SurveyServGetListAsync(bool isActive)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SurveyServGetList(isActive));
        }

        /// <summary>
        /// This takes no arguments, so the statistics returned cover whatever the service selects.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSurveyServStatistics> SurveyStatisticsServGetList()
        {
            return base.Channel.SurveyStatisticsServGetList();
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSurveyServStatistics>> SurveyStatisticsServGetListAsync()
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SurveyStatisticsServGetList());
        }

        public int SurveyServGetCount(bool isActive)
        {
            return base.Channel.SurveyServGetCount(isActive);
        }

        public System.Threading.Tasks.Task<int> SurveyServGetCountAsync(bool isActive)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SurveyServGetCount(isActive));
        }

        /// <summary>
        /// This returns a DtoSurveyServ built from the reply. If a later SurveyServEdit needs
        /// fields the service set, such as an id, pass it the returned object rather than the one
        /// given here.
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoSurveyServ SurveyServAdd(Dalnoro.SharedConcepts.Dto.DtoSurveyServ entity)
        {
            return base.Channel.SurveyServAdd(entity);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoSurveyServ> SurveyServAddAsync(Dalnoro.SharedConcepts.Dto.DtoSurveyServ entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SurveyServAdd(entity));
        }

        /// <summary>
        /// The edited entity comes back as a new instance. It can differ from the argument if the
        /// service adjusts fields, so callers that keep a cached copy should replace it with the
        /// returned one.
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoSurveyServ SurveyServEdit(Dalnoro.SharedConcepts.Dto.DtoSurveyServ entity)
        {
            return base.Channel.SurveyServEdit(entity);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoSurveyServ> SurveyServEditAsync(Dalnoro.SharedConcepts.Dto.DtoSurveyServ entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SurveyServEdit(entity));
        }

        /// <summary>
        /// SurveyServAdd and SurveyServEdit return objects, while this delete by int id returns
        /// nothing, so success shows only as the absence of an exception.
        /// </summary>
        public void SurveyServDelete(int id)
        {
            base.Channel.SurveyServDelete(id);
        }

        public System.Threading.Tasks.Task SurveyServDeleteAsync(int id)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SurveyServDelete(id));
        }

        /// <summary>
        /// This is a void call that takes one DtoVisitCard. A fault is the only failure signal, and
        /// nothing comes back to confirm what was stored.
        /// </summary>
        public void VisitCardDeliver(Dalnoro.SharedConcepts.Dto.DtoVisitCard entity)
        {
            base.Channel.VisitCardDeliver(entity);
        }

        public System.Threading.Tasks.Task VisitCardDeliverAsync(Dalnoro.SharedConcepts.Dto.DtoVisitCard entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.VisitCardDeliver(entity));
        }

        /// <summary>
        /// The whole vehicle type list comes back in one call, with no filter or paging arguments.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoVehicleType> VehicleTypeGetList()
        {
            return base.Channel.VehicleTypeGetList();
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoVehicleType>> VehicleTypeGetListAsync()
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.VehicleTypeGetList());
        }

        /// <summary>
        /// The three vehicle type writes report differently. Update and Delete return a bool, while
        /// Add returns the entity, so success is judged by a flag for the first two and by the
        /// returned object for the third.
        /// </summary>
        public bool VehicleTypeUpdate(Dalnoro.SharedConcepts.WorkflowDto.DtoVehicleType vehicleType)
        {
            return base.Channel.VehicleTypeUpdate(vehicleType);
        }

        public System.Threading.Tasks.Task<bool> VehicleTypeUpdateAsync(Dalnoro.SharedConcepts.WorkflowDto.DtoVehicleType vehicleType)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.VehicleTypeUpdate(vehicleType));
        }

        /// <summary>
        /// A false result completes normally, and only faults raise exceptions. Callers must test
        /// the bool, because ignoring it treats a refused delete as a success.
        /// </summary>
        public bool VehicleTypeDelete(int id)
        {
            return base.Channel.VehicleTypeDelete(id);
        }

        public System.Threading.Tasks.Task<bool> VehicleTypeDeleteAsync(int id)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.VehicleTypeDelete(id));
        }

        public Dalnoro.SharedConcepts.WorkflowDto.DtoVehicleType VehicleTypeAdd(Dalnoro.SharedConcepts.WorkflowDto.DtoVehicleType vehicleType)
        {
            return base.Channel.VehicleTypeAdd(vehicleType);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.WorkflowDto.DtoVehicleType> VehicleTypeAddAsync(Dalnoro.SharedConcepts.WorkflowDto.DtoVehicleType vehicleType)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.VehicleTypeAdd(vehicleType));
        }

        /// <summary>
        /// The whole attachment list comes back in one reply message, so its total size must fit
        /// the binding's limit on received messages. A request with many or large attachments can
        /// fail when the reply is read, even though the service handled the call.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoAttachment> GetAttachmentData(int requestId)
        {
            return base.Channel.GetAttachmentData(requestId);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoAttachment>> GetAttachmentDataAsync(int requestId)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetAttachmentData(requestId));
        }

        /// <summary>
        /// This returns only a count for the request id. When just the number is needed, it avoids
        /// downloading the list that GetAttachmentData would return.
        /// </summary>
        public int GetAttachmentCountByRequestId(int requestId)
        {
            return base.Channel.GetAttachmentCountByRequestId(requestId);
        }

        public System.Threading.Tasks.Task<int> GetAttachmentCountByRequestIdAsync(int requestId)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetAttachmentCountByRequestId(requestId));
        }

        /// <summary>
        /// The ParamAttachment goes out in one request message, so its size counts against whatever
        /// the service's binding accepts for incoming messages. Success or failure comes back
        /// inside the DtoResult, as with the request saves.
        /// </summary>
        public Dalnoro.SharedConcepts.DtoMobile.DtoResult InsertAttachment(Dalnoro.SharedConcepts.DtoMobile.Param.ParamAttachment param)
        {
            return base.Channel.InsertAttachment(param);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DtoMobile.DtoResult> InsertAttachmentAsync(Dalnoro.SharedConcepts.DtoMobile.Param.ParamAttachment param)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.InsertAttachment(param));
        }

        /// <summary>
        /// There are two delete forms: this one by attachment id and DeleteAttachmentByRequestId by
        /// request id. Both take an int and return an int, so passing a request id here, or the
        /// reverse, compiles and sends the wrong kind of id.
        /// </summary>
        public int DeleteAttachment(int attachmentId)
        {
            return base.Channel.DeleteAttachment(attachmentId);
        }

        public System.Threading.Tasks.Task<int> DeleteAttachmentAsync(int attachmentId)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeleteAttachment(attachmentId));
        }

        /// <summary>
        /// Deletes by request id, so one call can remove several attachments, and the int result is
        /// returned without interpretation.
        /// </summary>
        public int DeleteAttachmentByRequestId(int requestId)
        {
            return base.Channel.DeleteAttachmentByRequestId(requestId);
        }

        public System.Threading.Tasks.Task<int> DeleteAttachmentByRequestIdAsync(int requestId)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeleteAttachmentByRequestId(requestId));
        }

        /// <summary>
        /// The sort list holds SortInfo entries typed on LocationSortEnumeration. LocationGetCount
        /// takes only the filter, so pass it the same filter to get the total across all pages.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLocation> LocationGetList(Dalnoro.SharedConcepts.FilterDefinition.LocationFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.LocationSortEnumeration>> sorts)
        {
            return base.Channel.LocationGetList(filter, pageInfo, sorts);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoLocation>> LocationGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.LocationFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.LocationSortEnumeration>> sorts)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.LocationGetList(filter, pageInfo, sorts));
        }

        public int LocationGetCount(Dalnoro.SharedConcepts.FilterDefinition.LocationFilter filter)
        {
            return base.Channel.LocationGetCount(filter);
        }

        public System.Threading.Tasks.Task<int> LocationGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.LocationFilter filter)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.LocationGetCount(filter));
        }

        /// <summary>
        /// LocationAdd returns the entity, while LocationEdit and LocationDelete return a bool. A
        /// false from either of those completes without an exception and must be checked.
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoLocation LocationAdd(Dalnoro.SharedConcepts.Dto.DtoLocation entity)
        {
            return base.Channel.LocationAdd(entity);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoLocation> LocationAddAsync(Dalnoro.SharedConcepts.Dto.DtoLocation entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.LocationAdd(entity));
        }

        public bool LocationEdit(Dalnoro.SharedConcepts.Dto.DtoLocation entity)
        {
            return base.Channel.LocationEdit(entity);
        }

        public System.Threading.Tasks.Task<bool> LocationEditAsync(Dalnoro.SharedConcepts.Dto.DtoLocation entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.LocationEdit(entity));
        }

        public bool LocationDelete(int id)
        {
            return base.Channel.LocationDelete(id);
        }

        public System.Threading.Tasks.Task<bool> LocationDeleteAsync(int id)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.LocationDelete(id));
        }

        /// <summary>
        /// The whole list goes in one void call. With no return value, the client cannot tell which
        /// entries were stored if the service accepts some and rejects others without raising a
        /// fault.
        /// </summary>
        public void InsertEmpLoc(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmpLoc> employeeLocations)
        {
            base.Channel.InsertEmpLoc(employeeLocations);
        }

        public System.Threading.Tasks.Task InsertEmpLocAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmpLoc> employeeLocations)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.InsertEmpLoc(employeeLocations));
        }

        /// <summary>
        /// This returns DtoEmpLoc rows, the same type InsertEmpLoc sends, so rows read here can be
        /// edited and sent back through InsertEmpLoc without converting them.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmpLoc> GetLocationAuthorizedEmployee(System.Collections.Generic.List<int> ids)
        {
            return base.Channel.GetLocationAuthorizedEmployee(ids);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmpLoc>> GetLocationAuthorizedEmployeeAsync(System.Collections.Generic.List<int> ids)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetLocationAuthorizedEmployee(ids));
        }

        /// <summary>
        /// The argument order differs from LocationGetList and GetRequest: here the sorts come
        /// before the page info. The two are unrelated reference types, so swapping them fails to
        /// compile rather than sending wrong values.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoSubstitute> SearchSubstitutes(Dalnoro.SharedConcepts.WorkflowDefinitions.SubstituteFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.WorkflowDefinitions.SubstituteSortEnumeration>> sorts, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pagingData)
        {
            return base.Channel.SearchSubstitutes(filter, sorts, pagingData);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoSubstitute>> SearchSubstitutesAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.SubstituteFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.WorkflowDefinitions.SubstituteSortEnumeration>> sorts, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pagingData)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SearchSubstitutes(filter, sorts, pagingData));
        }

        /// <summary>
        /// The substitute writes report differently. UpdateSubstitute returns a bool,
        /// InsertSubstitute returns the entity, and DeleteSubstitute takes an int id and returns a
        /// bool.
        /// </summary>
        public bool UpdateSubstitute(Dalnoro.SharedConcepts.WorkflowDto.DtoSubstitute substitute)
        {
            return base.Channel.UpdateSubstitute(substitute);
        }

        public System.Threading.Tasks.Task<bool> UpdateSubstituteAsync(Dalnoro.SharedConcepts.WorkflowDto.DtoSubstitute substitute)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UpdateSubstitute(substitute));
        }

        /// <summary>
        /// The inserted substitute comes back as a new object, and any later UpdateSubstitute call
        /// should use that object so that fields set by the service are kept.
        /// </summary>
        public Dalnoro.SharedConcepts.WorkflowDto.DtoSubstitute InsertSubstitute(Dalnoro.SharedConcepts.WorkflowDto.DtoSubstitute substitute)
        {
            return base.Channel.InsertSubstitute(substitute);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.WorkflowDto.DtoSubstitute> InsertSubstituteAsync(Dalnoro.SharedConcepts.WorkflowDto.DtoSubstitute substitute)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.InsertSubstitute(substitute));
        }

        public bool DeleteSubstitute(int id)
        {
            return base.Channel.DeleteSubstitute(id);
        }

        public System.Threading.Tasks.Task<bool> DeleteSubstituteAsync(int id)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeleteSubstitute(id));
        }

        /// <summary>
        /// The manager number is typed double by the contract while other employee numbers are int
        /// or long. Pass the exact value; no conversion happens here.
        /// </summary>
        public Dalnoro.SharedConcepts.DtoMobile.DtoMobileConferment GetConferment(double managerEmpNo, int actionId, int secNo)
        {
            return base.Channel.GetConferment(managerEmpNo, actionId, secNo);
        }

        /// <summary>
        /// A long employee number converts implicitly to double for this call. Every whole number
        /// up to 9007199254740992, which is 2^53, converts exactly, but above that neighbouring
        /// values share a double, so 2^53 + 1 is sent as 2^53. Every int value converts exactly.
        /// </summary>
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DtoMobile.DtoMobileConferment> GetConfermentAsync(double managerEmpNo, int actionId, int secNo)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetConferment(managerEmpNo, actionId, secNo));
        }

        /// <summary>
        /// This takes only a filter, with no paging or sort arguments, so the full matching list
        /// comes back in one reply.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoConferment> SearchConferment(Dalnoro.SharedConcepts.WorkflowDefinitions.ConfermentFilter filter)
        {
            return base.Channel.SearchConferment(filter);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoConferment>> SearchConfermentAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.ConfermentFilter filter)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SearchConferment(filter));
        }

        /// <summary>
        /// AddConferment returns the entity, while DeleteConferment and UpdateConferment return a
        /// bool, so a refused update or delete completes without an exception.
        /// </summary>
        public Dalnoro.SharedConcepts.WorkflowDto.DtoConferment AddConferment(Dalnoro.SharedConcepts.WorkflowDto.DtoConferment conferment)
        {
            return base.Channel.AddConferment(conferment);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.WorkflowDto.DtoConferment> AddConfermentAsync(Dalnoro.SharedConcepts.WorkflowDto.DtoConferment conferment)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.AddConferment(conferment));
        }

        public bool DeleteConferment(int id)
        {
            return base.Channel.DeleteConferment(id);
        }

        public System.Threading.Tasks.Task<bool> DeleteConfermentAsync(int id)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeleteConferment(id));
        }

        public bool UpdateConferment(Dalnoro.SharedConcepts.WorkflowDto.DtoConferment conferment)
        {
            return base.Channel.UpdateConferment(conferment);
        }

        public System.Threading.Tasks.Task<bool> UpdateConfermentAsync(Dalnoro.SharedConcepts.WorkflowDto.DtoConferment conferment)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UpdateConferment(conferment));
        }

        /// <summary>
        /// GetAllEmployeeRole, DeleteEmployeeRole and GetWithManagerNameEmployeeRole all take
        /// WorkflowEmployeeRoleFilter. A filter built for listing can be passed unchanged to the
        /// delete, so check what it describes first, because the delete takes nothing else to
        /// narrow it.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeRole> GetAllEmployeeRole(Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowEmployeeRoleFilter filter)
        {
            return base.Channel.GetAllEmployeeRole(filter);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeRole>> GetAllEmployeeRoleAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowEmployeeRoleFilter filter)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetAllEmployeeRole(filter));
        }

        public bool UpdateEmployeeRole(Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeRole employeeRole)
        {
            return base.Channel.UpdateEmployeeRole(employeeRole);
        }

        public System.Threading.Tasks.Task<bool> UpdateEmployeeRoleAsync(Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeRole employeeRole)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UpdateEmployeeRole(employeeRole));
        }

        /// <summary>
        /// This deletes by filter rather than by id and returns a bool. A filter left with default
        /// values is sent as is, and what it matches is decided by the service.
        /// </summary>
        public bool DeleteEmployeeRole(Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowEmployeeRoleFilter filter)
        {
            return base.Channel.DeleteEmployeeRole(filter);
        }

        public System.Threading.Tasks.Task<bool> DeleteEmployeeRoleAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowEmployeeRoleFilter filter)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeleteEmployeeRole(filter));
        }

        public System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoWFEmployeeRole> GetWithManagerNameEmployeeRole(Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowEmployeeRoleFilter filter)
        {
            return base.Channel.GetWithManagerNameEmployeeRole(filter);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoWFEmployeeRole>> GetWithManagerNameEmployeeRoleAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowEmployeeRoleFilter filter)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetWithManagerNameEmployeeRole(filter));
        }

        /// <summary>
        /// The role enum is sent by member name. A RoleEnumeration cast from an int that the enum
        /// does not define cannot be serialized, so the call throws on the client before anything
        /// is sent.
        /// </summary>
        public bool DeleteWithOtherRelatedObjectsEmployeeRole(int empNo, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration roleId)
        {
            return base.Channel.DeleteWithOtherRelatedObjectsEmployeeRole(empNo, roleId);
        }

        public System.Threading.Tasks.Task<bool> DeleteWithOtherRelatedObjectsEmployeeRoleAsync(int empNo, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration roleId)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeleteWithOtherRelatedObjectsEmployeeRole(empNo, roleId));
        }

        /// <summary>
        /// The bool answer depends on three inputs: employee number, role and action. Both enums
        /// are sent by member name, so client and service definitions must match by name for the
        /// check to mean the same thing on both ends.
        /// </summary>
        public bool IsAccessEmployeeRole(int empNo, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration role, Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ActionEnum action)
        {
            return base.Channel.IsAccessEmployeeRole(empNo, role, action);
        }

        public System.Threading.Tasks.Task<bool> IsAccessEmployeeRoleAsync(int empNo, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration role, Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ActionEnum action)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.IsAccessEmployeeRole(empNo, role, action));
        }

        /// <summary>
        /// This takes a FreeAndUnfreeEmployeeRoleFilter. GetFreeAndUnFreeEmpRoleEmployee takes the
        /// same filter plus a separate role argument, and both return
        /// DtoWorkflowEmployeeInfoWithRole lists.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeInfoWithRole> GetListOfEmployeesEmployeeRole(Dalnoro.SharedConcepts.WorkflowDefinitions.FreeAndUnfreeEmployeeRoleFilter filter)
        {
            return base.Channel.GetListOfEmployeesEmployeeRole(filter);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeInfoWithRole>> GetListOfEmployeesEmployeeRoleAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.FreeAndUnfreeEmployeeRoleFilter filter)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetListOfEmployeesEmployeeRole(filter));
        }

        /// <summary>
        /// The role record comes back from the reply. Its id, if the service sets one, is the value
        /// to use with the EmpRoleAction and EmpRoleSection calls that take an employeeRoleId.
        /// </summary>
        public Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeRole AddEmployeeRole(Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeRole employeeRole)
        {
            return base.Channel.AddEmployeeRole(employeeRole);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeRole> AddEmployeeRoleAsync(Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeRole employeeRole)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.AddEmployeeRole(employeeRole));
        }

        /// <summary>
        /// This takes only the int empNo and returns DtoWFEmployeeRole rows, the same type
        /// GetWithManagerNameEmployeeRole returns for a filter.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoWFEmployeeRole> GetWithManagerCountEmployeeRole(int empNo)
        {
            return base.Channel.GetWithManagerCountEmployeeRole(empNo);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoWFEmployeeRole>> GetWithManagerCountEmployeeRoleAsync(int empNo)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetWithManagerCountEmployeeRole(empNo));
        }

        public System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeInfoWithRole> GetFreeAndUnFreeEmpRoleEmployee(Dalnoro.SharedConcepts.WorkflowDefinitions.FreeAndUnfreeEmployeeRoleFilter filter, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration role)
        {
            return base.Channel.GetFreeAndUnFreeEmpRoleEmployee(filter, role);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeInfoWithRole>> GetFreeAndUnFreeEmpRoleEmployeeAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.FreeAndUnfreeEmployeeRoleFilter filter, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration role)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetFreeAndUnFreeEmpRoleEmployee(filter, role));
        }

        /// <summary>
        /// Each DtoGeneralKeyPairValue carries one pair of ids. Which id belongs in the key and
        /// which in the value is set by the service, not checked here, so a swapped pair is sent
        /// without error. One bool covers the whole list.
        /// </summary>
        public bool InsertEmpRoleEmployee(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoGeneralKeyPairValue> keyPairValues)
        {
            return base.Channel.InsertEmpRoleEmployee(keyPairValues);
        }

        public System.Threading.Tasks.Task<bool> InsertEmpRoleEmployeeAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoGeneralKeyPairValue> keyPairValues)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.InsertEmpRoleEmployee(keyPairValues));
        }

        /// <summary>
        /// There are two delete forms for employee-role links: by empNo and role here, and by a
        /// key-pair list below. The enum argument is sent by member name.
        /// </summary>
        public bool DeleteEmpRoleEmployeeWithEmpNoAndRoleId(int empNo, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration roleId)
        {
            return base.Channel.DeleteEmpRoleEmployeeWithEmpNoAndRoleId(empNo, roleId);
        }

        public System.Threading.Tasks.Task<bool> DeleteEmpRoleEmployeeWithEmpNoAndRoleIdAsync(int empNo, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration roleId)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeleteEmpRoleEmployeeWithEmpNoAndRoleId(empNo, roleId));
        }

        /// <summary>
        /// The key-pair list is sent in one call and one bool comes back, so a false does not say
        /// which pairs were left in place.
        /// </summary>
        public bool DeleteEmpRoleEmployeeWithEmployeeRoleIdAndEmpNo(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoGeneralKeyPairValue> keyPairValues)
        {
            return base.Channel.DeleteEmpRoleEmployeeWithEmployeeRoleIdAndEmpNo(keyPairValues);
        }

        public System.Threading.Tasks.Task<bool> DeleteEmpRoleEmployeeWithEmployeeRoleIdAndEmpNoAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoGeneralKeyPairValue> keyPairValues)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeleteEmpRoleEmployeeWithEmployeeRoleIdAndEmpNo(keyPairValues));
        }

        /// <summary>
        /// empNo is a long here, unlike the int empNo of the neighbouring role operations, and role
        /// is nullable, so a null role is sent as nil rather than as any enum member.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSection> AuthorizedSectionForEmployeeEmpRoleSection(long empNo, System.Nullable<Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration> role)
        {
            return base.Channel.AuthorizedSectionForEmployeeEmpRoleSection(empNo, role);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSection>> AuthorizedSectionForEmployeeEmpRoleSectionAsync(long empNo, System.Nullable<Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration> role)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.AuthorizedSectionForEmployeeEmpRoleSection(empNo, role));
        }

        /// <summary>
        /// This is the section counterpart of GetFreeAndUnFreeEmpRoleEmployee. It takes a
        /// FreeAndUnfreeSectionRoleFilter in place of the employee filter, with the role passed
        /// separately.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSection> GetFreeAndUnFreeEmpRoleSection(Dalnoro.SharedConcepts.WorkflowDefinitions.FreeAndUnfreeSectionRoleFilter filter, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration role)
        {
            return base.Channel.GetFreeAndUnFreeEmpRoleSection(filter, role);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSection>> GetFreeAndUnFreeEmpRoleSectionAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.FreeAndUnfreeSectionRoleFilter filter, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration role)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetFreeAndUnFreeEmpRoleSection(filter, role));
        }

        /// <summary>
        /// Like InsertEmpRoleEmployee, this sends a list of id pairs and gets one bool for the
        /// whole list. Which id sits in the key and which in the value is decided by the service.
        /// </summary>
        public bool InsertEmpRoleSection(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoGeneralKeyPairValue> keyPairValues)
        {
            return base.Channel.InsertEmpRoleSection(keyPairValues);
        }

        public System.Threading.Tasks.Task<bool> InsertEmpRoleSectionAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoGeneralKeyPairValue> keyPairValues)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.InsertEmpRoleSection(keyPairValues));
        }

        /// <summary>
        /// This deletes section links by employee and role. The similar delete below takes key
        /// pairs instead, so the caller picks the form that matches the ids at hand.
        /// </summary>
        public bool DeleteEmpRoleSectionWithEmpNoAndRoleId(int empNo, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration roleId)
        {
            return base.Channel.DeleteEmpRoleSectionWithEmpNoAndRoleId(empNo, roleId);
        }

        public System.Threading.Tasks.Task<bool> DeleteEmpRoleSectionWithEmpNoAndRoleIdAsync(int empNo, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration roleId)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeleteEmpRoleSectionWithEmpNoAndRoleId(empNo, roleId));
        }

        /// <summary>
        /// A single bool answers for the whole key-pair list, as with the other pair-based deletes.
        /// </summary>
        public bool DeleteEmpRoleSectionWithEmployeeRoleIdAndSecNo(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoGeneralKeyPairValue> keyPairValues)
        {
            return base.Channel.DeleteEmpRoleSectionWithEmployeeRoleIdAndSecNo(keyPairValues);
        }

        public System.Threading.Tasks.Task<bool> DeleteEmpRoleSectionWithEmployeeRoleIdAndSecNoAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoGeneralKeyPairValue> keyPairValues)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeleteEmpRoleSectionWithEmployeeRoleIdAndSecNo(keyPairValues));
        }

        /// <summary>
        /// isShowAll is a plain bool passed through as given, and the client does no filtering of
        /// the returned actions.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowAction> GetActionInfoEmpRoleAction(int employeeRoleId, bool isShowAll)
        {
            return base.Channel.GetActionInfoEmpRoleAction(employeeRoleId, isShowAll);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowAction>> GetActionInfoEmpRoleActionAsync(int employeeRoleId, bool isShowAll)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetActionInfoEmpRoleAction(employeeRoleId, isShowAll));
        }

        /// <summary>
        /// The argument order is actionId and then employeeRoleId, both int, so swapping them still
        /// compiles and sends the ids the wrong way round.
        /// </summary>
        public bool InsertEmpRoleAction(int actionId, int employeeRoleId)
        {
            return base.Channel.InsertEmpRoleAction(actionId, employeeRoleId);
        }

        public System.Threading.Tasks.Task<bool> InsertEmpRoleActionAsync(int actionId, int employeeRoleId)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.InsertEmpRoleAction(actionId, employeeRoleId));
        }

        /// <summary>
        /// This removes action links by employee and role. DeleteEmpRoleActionWithEmployeeRoleId
        /// below does the same by role-record id, so the two target rows through different keys.
        /// </summary>
        public bool DeleteEmpRoleActionWithEmpNoAndRoleId(int empNo, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration roleId)
        {
            return base.Channel.DeleteEmpRoleActionWithEmpNoAndRoleId(empNo, roleId);
        }

        public System.Threading.Tasks.Task<bool> DeleteEmpRoleActionWithEmpNoAndRoleIdAsync(int empNo, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration roleId)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeleteEmpRoleActionWithEmpNoAndRoleId(empNo, roleId));
        }

        /// <summary>
        /// This takes the employeeRoleId, the same id that InsertEmpRoleAction and
        /// GetActionInfoEmpRoleAction use.
        /// </summary>
        public bool DeleteEmpRoleActionWithEmployeeRoleId(int employeeRoleId)
        {
            return base.Channel.DeleteEmpRoleActionWithEmployeeRoleId(employeeRoleId);
        }

        public System.Threading.Tasks.Task<bool> DeleteEmpRoleActionWithEmployeeRoleIdAsync(int employeeRoleId)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeleteEmpRoleActionWithEmployeeRoleId(employeeRoleId));
        }

        /// <summary>
        /// secNo comes before managerEmpNo, both int, so a swap compiles and sends wrong ids.
        /// GetConferment takes a manager number as double, so the same manager's number can need a
        /// different type there.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowLimitManager> GetLimitOfSectionManager(int secNo, int managerEmpNo)
        {
            return base.Channel.GetLimitOfSectionManager(secNo, managerEmpNo);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowLimitManager>> GetLimitOfSectionManagerAsync(int secNo, int managerEmpNo)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetLimitOfSectionManager(secNo, managerEmpNo));
        }

        /// <summary>
        /// The limit list goes out in one call and one bool comes back for all of it. The
        /// DtoWorkflowLimitManager items can be those read from GetLimitOfSectionManager.
        /// </summary>
        public bool InsertLimitManager(System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowLimitManager> limitManagers)
        {
            return base.Channel.InsertLimitManager(limitManagers);
        }

        public System.Threading.Tasks.Task<bool> InsertLimitManagerAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowLimitManager> limitManagers)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.InsertLimitManager(limitManagers));
        }

        /// <summary>
        /// The section comes back from the reply as a new instance. Use it afterwards in place of
        /// the argument if the service adjusts fields.
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoSection SectionEdit(Dalnoro.SharedConcepts.Dto.DtoSection entity)
        {
            return base.Channel.SectionEdit(entity);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoSection> SectionEditAsync(Dalnoro.SharedConcepts.Dto.DtoSection entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SectionEdit(entity));
        }

        /// <summary>
        /// This returns one summary object for one employee and one date. The date is sent with its
        /// DateTimeKind, so passing a Local value where Utc is expected can move it across a day
        /// boundary.
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoSectionSummaryInformation SectionGetListForEmployeeSectionHistory(int employeeNumber, System.DateTime date)
        {
            return base.Channel.SectionGetListForEmployeeSectionHistory(employeeNumber, date);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoSectionSummaryInformation> SectionGetListForEmployeeSectionHistoryAsync(int employeeNumber, System.DateTime date)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SectionGetListForEmployeeSectionHistory(employeeNumber, date));
        }

        /// <summary>
        /// Takes an employee role id and returns the section summaries linked to it, as a list.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSectionSummaryInformation> GetSectionsForEmployeeRole(int empRoleId)
        {
            return base.Channel.GetSectionsForEmployeeRole(empRoleId);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSectionSummaryInformation>> GetSectionsForEmployeeRoleAsync(int empRoleId)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetSectionsForEmployeeRole(empRoleId));
        }

        /// <summary>
        /// This returns an int count for one section number. The value is passed through untouched.
        /// </summary>
        public int GetManagerNotExecuteRequestCount(int secNo)
        {
            return base.Channel.GetManagerNotExecuteRequestCount(secNo);
        }

        public System.Threading.Tasks.Task<int> GetManagerNotExecuteRequestCountAsync(int secNo)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetManagerNotExecuteRequestCount(secNo));
        }

        /// <summary>
        /// This returns an int count for one employee number.
        /// </summary>
        public int CountExistParallelRequest(int empNo)
        {
            return base.Channel.CountExistParallelRequest(empNo);
        }

        public System.Threading.Tasks.Task<int> CountExistParallelRequestAsync(int empNo)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CountExistParallelRequest(empNo));
        }

        /// <summary>
        /// This takes no arguments and returns the full list of active cards with parallel approval
        /// in one reply.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoParallelApprove> GetAllActiveCardsWithParallelApprove()
        {
            return base.Channel.GetAllActiveCardsWithParallelApprove();
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoParallelApprove>> GetAllActiveCardsWithParallelApproveAsync()
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetAllActiveCardsWithParallelApprove());
        }

        /// <summary>
        /// Insert returns the entity, update returns a bool, and the two deletes below return
        /// nothing, so success is signalled in three different ways across these calls.
        /// </summary>
        public Dalnoro.SharedConcepts.WorkflowDto.DtoParallelApprove InsertParallelApprove(Dalnoro.SharedConcepts.WorkflowDto.DtoParallelApprove parallelApprove)
        {
            return base.Channel.InsertParallelApprove(parallelApprove);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.WorkflowDto.DtoParallelApprove> InsertParallelApproveAsync(Dalnoro.SharedConcepts.WorkflowDto.DtoParallelApprove parallelApprove)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.InsertParallelApprove(parallelApprove));
        }

        public bool UpdateParallelApprove(Dalnoro.SharedConcepts.WorkflowDto.DtoParallelApprove parallelApprove)
        {
            return base.Channel.UpdateParallelApprove(parallelApprove);
        }

        public System.Threading.Tasks.Task<bool> UpdateParallelApproveAsync(Dalnoro.SharedConcepts.WorkflowDto.DtoParallelApprove parallelApprove)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UpdateParallelApprove(parallelApprove));
        }

        /// <summary>
        /// DeleteParallelApproveById and DeleteParallelApproveForSection are both void and both
        /// take a single int, an id in one case and a section number in the other. The compiler
        /// cannot catch passing one for the other.
        /// </summary>
        public void DeleteParallelApproveById(int id)
        {
            base.Channel.DeleteParallelApproveById(id);
        }

        public System.Threading.Tasks.Task DeleteParallelApproveByIdAsync(int id)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeleteParallelApproveById(id));
        }

        /// <summary>
        /// This takes a full DtoParallelApprove yet returns nothing, so whatever the service
        /// records for the section is not echoed back.
        /// </summary>
        public void SetSectionParallelApprove(Dalnoro.SharedConcepts.WorkflowDto.DtoParallelApprove parallelApprove)
        {
            base.Channel.SetSectionParallelApprove(parallelApprove);
        }

        public System.Threading.Tasks.Task SetSectionParallelApproveAsync(Dalnoro.SharedConcepts.WorkflowDto.DtoParallelApprove parallelApprove)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SetSectionParallelApprove(parallelApprove));
        }

        public void DeleteParallelApproveForSection(int secNo)
        {
            base.Channel.DeleteParallelApproveForSection(secNo);
        }

        public System.Threading.Tasks.Task DeleteParallelApproveForSectionAsync(int secNo)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeleteParallelApproveForSection(secNo));
        }

        /// <summary>
        /// The edited card comes back as a new object from the reply, and the argument stays as it
        /// was.
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoBranchCard CardEdit(Dalnoro.SharedConcepts.Dto.DtoBranchCard entity)
        {
            return base.Channel.CardEdit(entity);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoBranchCard> CardEditAsync(Dalnoro.SharedConcepts.Dto.DtoBranchCard entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CardEdit(entity));
        }

        /// <summary>
        /// Lists branch cards by a serialized predicate over DtoBranchCard, the same type CardEdit
        /// takes and returns.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard> BranchCardGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoBranchCard> predicate)
        {
            return base.Channel.BranchCardGetList(predicate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard>> BranchCardGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoBranchCard> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.BranchCardGetList(predicate));
        }

        /// <summary>
        /// permitType and isActive are nullable, and each null is sent as nil, which is distinct
        /// from any enum member or from false. The branch list is sent as a list, so an empty list
        /// and a null list also go out differently.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard> BranchCardGetCertificationCards(System.Collections.Generic.List<int> branchCodes, System.Nullable<Dalnoro.SharedConcepts.DalnoroDefinitions.PermitTypeEnumeration> permitType, System.Nullable<bool> isActive)
        {
            return base.Channel.BranchCardGetCertificationCards(branchCodes, permitType, isActive);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard>> BranchCardGetCertificationCardsAsync(System.Collections.Generic.List<int> branchCodes, System.Nullable<Dalnoro.SharedConcepts.DalnoroDefinitions.PermitTypeEnumeration> permitType, System.Nullable<bool> isActive)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.BranchCardGetCertificationCards(branchCodes, permitType, isActive));
        }

        /// <summary>
        /// This is paged like GetRequest: filter, then page info, then a list of
        /// WorkflowCardTypeSort.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCardType> WorkflowCardTypeGetList(Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowCardTypeFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowCardTypeSort> sorts)
        {
            return base.Channel.WorkflowCardTypeGetList(filter, pageInfo, sorts);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCardType>> WorkflowCardTypeGetListAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowCardTypeFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDefinitions.WorkflowCardTypeSort> sorts)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.WorkflowCardTypeGetList(filter, pageInfo, sorts));
        }

        /// <summary>
        /// This returns DtoMobileWfCardType, a different type from the DtoWorkflowCardType returned
        /// by WorkflowCardTypeGetList and taken by UpdateWorkflowCardType, so its items cannot be
        /// passed to the update.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileWfCardType> WorkflowCardTypeGetAll()
        {
            return base.Channel.WorkflowCardTypeGetAll();
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileWfCardType>> WorkflowCardTypeGetAllAsync()
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.WorkflowCardTypeGetAll());
        }

        public bool UpdateWorkflowCardType(Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCardType wfCardType)
        {
            return base.Channel.UpdateWorkflowCardType(wfCardType);
        }

        public System.Threading.Tasks.Task<bool> UpdateWorkflowCardTypeAsync(Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCardType wfCardType)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UpdateWorkflowCardType(wfCardType));
        }

        /// <summary>
        /// isDay is a plain bool passed through, so a single call answers for one of its two values
        /// only.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileCard> GetValidCards(int empNo, bool isDay)
        {
            return base.Channel.GetValidCards(empNo, isDay);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileCard>> GetValidCardsAsync(int empNo, bool isDay)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetValidCards(empNo, isDay));
        }

        /// <summary>
        /// Card numbers are short in this contract. Wider values must be narrowed by the caller
        /// before the call.
        /// </summary>
        public Dalnoro.SharedConcepts.DtoMobile.DtoMobileCard GetByCardNo(short cardNo)
        {
            return base.Channel.GetByCardNo(cardNo);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DtoMobile.DtoMobileCard> GetByCardNoAsync(short cardNo)
        {
            // An int such as 40000 does not convert implicitly to short. An unchecked explicit
            // cast gives 40000 - 65536 = -25536, which is then sent as a valid but different card
            // number. Values from -32768 to 32767 pass through unchanged.
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetByCardNo(cardNo));
        }

        /// <summary>
        /// This takes no arguments and returns DtoWorkflowCard items, a different type from the
        /// DtoMobileCard returned by GetValidCards and GetByCardNo.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCard> GetActiveCards()
        {
            return base.Channel.GetActiveCards();
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCard>> GetActiveCardsAsync()
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetActiveCards());
        }

        /// <summary>
        /// This returns the same DtoWorkflowEmployeeInfoWithRole type as the employee-role
        /// listings, so both results can be shown with the same code.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeInfoWithRole> GetQualifiedOrDisqualifiedAccessCardEmployee(Dalnoro.SharedConcepts.WorkflowDefinitions.QualifiedOrDisqualifiedAccessCardEmployeeFilter filter)
        {
            return base.Channel.GetQualifiedOrDisqualifiedAccessCardEmployee(filter);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeInfoWithRole>> GetQualifiedOrDisqualifiedAccessCardEmployeeAsync(Dalnoro.SharedConcepts.WorkflowDefinitions.QualifiedOrDisqualifiedAccessCardEmployeeFilter filter)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetQualifiedOrDisqualifiedAccessCardEmployee(filter));
        }

        /// <summary>
        /// This sends id pairs for employees and cards. Insert and delete take the same list type,
        /// so one list built for one call can go to the other by mistake.
        /// </summary>
        public bool InsertEmployeeNotAccessCard(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoGeneralKeyPairValue> keyPairValues)
        {
            return base.Channel.InsertEmployeeNotAccessCard(keyPairValues);
        }

        public System.Threading.Tasks.Task<bool> InsertEmployeeNotAccessCardAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoGeneralKeyPairValue> keyPairValues)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.InsertEmployeeNotAccessCard(keyPairValues));
        }

        public bool DeleteEmployeeNotAccessCard(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoGeneralKeyPairValue> keyPairValues)
        {
            return base.Channel.DeleteEmployeeNotAccessCard(keyPairValues);
        }

        public System.Threading.Tasks.Task<bool> DeleteEmployeeNotAccessCardAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoGeneralKeyPairValue> keyPairValues)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeleteEmployeeNotAccessCard(keyPairValues));
        }

        /// <summary>
        /// shouldInserted chooses between two opposite outcomes for every employee on one card.
        /// Passing true instead of false, or the reverse, is not caught anywhere on the client.
        /// </summary>
        public bool InsertOrDeleteAllEmployeeNotAccessCard(short cardNo, bool shouldInserted)
        {
            return base.Channel.InsertOrDeleteAllEmployeeNotAccessCard(cardNo, shouldInserted);
        }

        public System.Threading.Tasks.Task<bool> InsertOrDeleteAllEmployeeNotAccessCardAsync(short cardNo, bool shouldInserted)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.InsertOrDeleteAllEmployeeNotAccessCard(cardNo, shouldInserted));
        }

        /// <summary>
        /// The card number is a short, as in GetByCardNo, so the same narrowing rule applies.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoCommonCardsStatistics> GetCommonCardsStatistics(short cardNo)
        {
            return base.Channel.GetCommonCardsStatistics(cardNo);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoCommonCardsStatistics>> GetCommonCardsStatisticsAsync(short cardNo)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetCommonCardsStatistics(cardNo));
        }

        /// <summary>
        /// sourceCard comes before destinationCard, both short, so swapping them compiles and sends
        /// the direction reversed. The bool answers for the whole sync.
        /// </summary>
        public bool SyncEmployeeNotAccessCard(short sourceCard, short destinationCard)
        {
            return base.Channel.SyncEmployeeNotAccessCard(sourceCard, destinationCard);
        }

        public System.Threading.Tasks.Task<bool> SyncEmployeeNotAccessCardAsync(short sourceCard, short destinationCard)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SyncEmployeeNotAccessCard(sourceCard, destinationCard));
        }

        /// <summary>
        /// Logos come back in one reply for all listed branches. If they carry image data, many
        /// branches at once can exceed the binding's receive limit.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchConfigLogo> ParamFileGetLogo(System.Collections.Generic.List<int> branchCodes)
        {
            return base.Channel.ParamFileGetLogo(branchCodes);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchConfigLogo>> ParamFileGetLogoAsync(System.Collections.Generic.List<int> branchCodes)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ParamFileGetLogo(branchCodes));
        }

        /// <summary>
        /// This takes branch codes with Persian year and month as ints, like
        /// CalendarGetWithPersianYearAndMonth, and returns a single DtoParamFile rather than a
        /// list.
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoParamFile ParamFileForYearAndMonthWithNearestReplace(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth)
        {
            return base.Channel.ParamFileForYearAndMonthWithNearestReplace(branchCodes, persianYear, persianMonth);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoParamFile> ParamFileForYearAndMonthWithNearestReplaceAsync(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ParamFileForYearAndMonthWithNearestReplace(branchCodes, persianYear, persianMonth));
        }

        /// <summary>
        /// The edited parameter file comes back as a new object. Callers holding the one from
        /// ParamFileForYearAndMonthWithNearestReplace should replace it with this result.
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoParamFile ParamFileConfigEdit(Dalnoro.SharedConcepts.Dto.DtoParamFile entity)
        {
            return base.Channel.ParamFileConfigEdit(entity);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoParamFile> ParamFileConfigEditAsync(Dalnoro.SharedConcepts.Dto.DtoParamFile entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ParamFileConfigEdit(entity));
        }

        /// <summary>
        /// This takes no arguments and returns a single configuration object.
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoDalnoroConfig ParamFileGetDalnoroConfig()
        {
            return base.Channel.ParamFileGetDalnoroConfig();
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoDalnoroConfig> ParamFileGetDalnoroConfigAsync()
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ParamFileGetDalnoroConfig());
        }

        /// <summary>
        /// The edited user comes back as a new object from the reply, and the argument is left
        /// unchanged.
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoUser UserEdit(Dalnoro.SharedConcepts.Dto.DtoUser entity)
        {
            return base.Channel.UserEdit(entity);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUser> UserEditAsync(Dalnoro.SharedConcepts.Dto.DtoUser entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserEdit(entity));
        }

        /// <summary>
        /// Filters users with a predicate over DtoUser. UserExtendedInformationGetList takes the
        /// same predicate type, so one predicate can feed both calls.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUser> UserGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate)
        {
            return base.Channel.UserGetList(predicate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUser>> UserGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserGetList(predicate));
        }

        /// <summary>
        /// The username and password travel inside the message. Whether they are protected on the
        /// wire depends only on the binding and security settings chosen at construction.
        /// </summary>
        public bool UserVerifyInUsernamePasswordModeBoolean(string username, string password)
        {
            return base.Channel.UserVerifyInUsernamePasswordModeBoolean(username, password);
        }

        public System.Threading.Tasks.Task<bool> UserVerifyInUsernamePasswordModeBooleanAsync(string username, string password)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserVerifyInUsernamePasswordModeBoolean(username, password));
        }

        /// <summary>
        /// The three password-mode verify calls take the same username and password and differ only
        /// in what they return: a bool, an OperationResultStatus, or the DtoUser.
        /// </summary>
        public Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus UserVerifyInUsernamePasswordModeStatus(string username, string password)
        {
            return base.Channel.UserVerifyInUsernamePasswordModeStatus(username, password);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus> UserVerifyInUsernamePasswordModeStatusAsync(string username, string password)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserVerifyInUsernamePasswordModeStatus(username, password));
        }

        /// <summary>
        /// A null DtoUser in the reply and a fault are different outcomes, and callers must handle
        /// both, because checking for exceptions alone lets a null through.
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoUser UserVerifyInUsernamePasswordMode(string username, string password)
        {
            return base.Channel.UserVerifyInUsernamePasswordMode(username, password);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUser> UserVerifyInUsernamePasswordModeAsync(string username, string password)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserVerifyInUsernamePasswordMode(username, password));
        }

        /// <summary>
        /// The Active Directory forms take only a username, and the client sends no password for
        /// them.
        /// </summary>
        public bool UserVerifyInActiveDirectoryModeBoolean(string username)
        {
            return base.Channel.UserVerifyInActiveDirectoryModeBoolean(username);
        }

        public System.Threading.Tasks.Task<bool> UserVerifyInActiveDirectoryModeBooleanAsync(string username)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserVerifyInActiveDirectoryModeBoolean(username));
        }

        /// <summary>
        /// The status enum is deserialized by member name, so a status the client's
        /// OperationResultStatus does not define makes the call fail instead of returning a value.
        /// </summary>
        public Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus UserVerifyInActiveDirectoryModeStatus(string username)
        {
            return base.Channel.UserVerifyInActiveDirectoryModeStatus(username);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus> UserVerifyInActiveDirectoryModeStatusAsync(string username)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserVerifyInActiveDirectoryModeStatus(username));
        }

        public Dalnoro.SharedConcepts.Dto.DtoUser UserVerifyInActiveDirectoryMode(string username)
        {
            return base.Channel.UserVerifyInActiveDirectoryMode(username);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUser> UserVerifyInActiveDirectoryModeAsync(string username)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserVerifyInActiveDirectoryMode(username));
        }

        /// <summary>
        /// The password travels in the message the same way as in the verify calls; protection
        /// depends on the binding.
        /// </summary>
        public void UserChangePassword(string username, string password)
        {
            base.Channel.UserChangePassword(username, password);
        }

        public System.Threading.Tasks.Task UserChangePasswordAsync(string username, string password)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserChangePassword(username, password));
        }

        /// <summary>
        /// oldPassword and newPassword are both strings and follow the username in that order.
        /// Swapping them compiles and sends them reversed.
        /// </summary>
        public void ChangePasswordByUser(string username, string oldPassword, string newPassword)
        {
            base.Channel.ChangePasswordByUser(username, oldPassword, newPassword);
        }

        public System.Threading.Tasks.Task ChangePasswordByUserAsync(string username, string oldPassword, string newPassword)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ChangePasswordByUser(username, oldPassword, newPassword));
        }

        /// <summary>
        /// This takes a predicate over DtoUser, the same type UserGetList takes, but returns
        /// DtoUserExtendedInformation items.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserExtendedInformation> UserExtendedInformationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate)
        {
            return base.Channel.UserExtendedInformationGetList(predicate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserExtendedInformation>> UserExtendedInformationGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserExtendedInformationGetList(predicate));
        }

        /// <summary>
        /// UserGetByUsername returns a DtoUser, while GetDataByUserName below takes a user name in
        /// the same way and returns a DtoWFUser, a different type.
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoUser UserGetByUsername(string username)
        {
            return base.Channel.UserGetByUsername(username);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUser> UserGetByUsernameAsync(string username)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserGetByUsername(username));
        }

        public Dalnoro.SharedConcepts.DtoMobile.DtoWFUser GetDataByUserName(string userName)
        {
            return base.Channel.GetDataByUserName(userName);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DtoMobile.DtoWFUser> GetDataByUserNameAsync(string userName)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetDataByUserName(userName));
        }

        /// <summary>
        /// The saved activity comes back as a new object from the reply. Use it afterwards if the
        /// service sets fields such as an id.
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoUserActivity UserActivitySave(Dalnoro.SharedConcepts.Dto.DtoUserActivity entity)
        {
            return base.Channel.UserActivitySave(entity);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUserActivity> UserActivitySaveAsync(Dalnoro.SharedConcepts.Dto.DtoUserActivity entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserActivitySave(entity));
        }

        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserActivity> UserActivityGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserActivity> predicate)
        {
            return base.Channel.UserActivityGetList(predicate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserActivity>> UserActivityGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserActivity> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserActivityGetList(predicate));
        }

        /// <summary>
        /// From here most employee queries take predicates over
        /// DtoWorkflowEmployeeSummaryInformation, while some later ones, such as
        /// EmployeeGetEmployeesWithTemplateInfo, take DtoEmployeeSummaryInformation. The two
        /// predicate types are not interchangeable.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> EmployeeGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate)
        {
            return base.Channel.EmployeeGetList(predicate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation>> EmployeeGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetList(predicate));
        }

        /// <summary>
        /// sysActive and isCut are nullable bools. Each null is sent as nil, so the service can
        /// tell a flag that was not given from one set to false.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> EmployeeGetListNotActiveApplied(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.Nullable<bool> sysActive, System.Nullable<bool> isCut)
        {
            return base.Channel.EmployeeGetListNotActiveApplied(predicate, sysActive, isCut);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation>> EmployeeGetListNotActiveAppliedAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.Nullable<bool> sysActive, System.Nullable<bool> isCut)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListNotActiveApplied(predicate, sysActive, isCut));
        }

        /// <summary>
        /// This returns only employee numbers as ints. It is a lighter reply than the full
        /// summaries EmployeeGetList returns for the same predicate.
        /// </summary>
        public System.Collections.Generic.List<int> EmployeeGetEmployeeNumber(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate)
        {
            return base.Channel.EmployeeGetEmployeeNumber(predicate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<int>> EmployeeGetEmployeeNumberAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetEmployeeNumber(predicate));
        }

        /// <summary>
        /// This takes the same three arguments as EmployeeGetEmployeeNumberNotActiveApplied below
        /// and also returns a list of ints.
        /// </summary>
        public System.Collections.Generic.List<int> EmployeeGetEmployeeNumbersDalnoroSecurity(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.Nullable<bool> sysActive, System.Nullable<bool> isCut)
        {
            return base.Channel.EmployeeGetEmployeeNumbersDalnoroSecurity(predicate, sysActive, isCut);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<int>> EmployeeGetEmployeeNumbersDalnoroSecurityAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.Nullable<bool> sysActive, System.Nullable<bool> isCut)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetEmployeeNumbersDalnoroSecurity(predicate, sysActive, isCut));
        }

        public System.Collections.Generic.List<int> EmployeeGetEmployeeNumberNotActiveApplied(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.Nullable<bool> sysActive, System.Nullable<bool> isCut)
        {
            return base.Channel.EmployeeGetEmployeeNumberNotActiveApplied(predicate, sysActive, isCut);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<int>> EmployeeGetEmployeeNumberNotActiveAppliedAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.Nullable<bool> sysActive, System.Nullable<bool> isCut)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetEmployeeNumberNotActiveApplied(predicate, sysActive, isCut));
        }

        /// <summary>
        /// This counts with the same predicate type as EmployeeGetList, so one predicate gives a
        /// list and its total.
        /// </summary>
        public int EmployeeGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate)
        {
            return base.Channel.EmployeeGetCount(predicate);
        }

        public System.Threading.Tasks.Task<int> EmployeeGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetCount(predicate));
        }

        /// <summary>
        /// This is the count that pairs with EmployeeGetListNotActiveApplied. Pass the same
        /// predicate and the same two nullable flags, or the count can disagree with the list.
        /// </summary>
        public int EmployeeGetCountNotActiveApplied(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.Nullable<bool> sysActive, System.Nullable<bool> isCut)
        {
            return base.Channel.EmployeeGetCountNotActiveApplied(predicate, sysActive, isCut);
        }

        public System.Threading.Tasks.Task<int> EmployeeGetCountNotActiveAppliedAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.Nullable<bool> sysActive, System.Nullable<bool> isCut)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetCountNotActiveApplied(predicate, sysActive, isCut));
        }

        /// <summary>
        /// Signature images for many employees go out in one void call, so the request size grows
        /// with the list. There is no per-item result.
        /// </summary>
        public void EmployeeExtendedInfoSaveForSignatureImg(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSignatureImg> entities)
        {
            base.Channel.EmployeeExtendedInfoSaveForSignatureImg(entities);
        }

        public System.Threading.Tasks.Task EmployeeExtendedInfoSaveForSignatureImgAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSignatureImg> entities)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeExtendedInfoSaveForSignatureImg(entities));
        }

        /// <summary>
        /// The date pair is sent as given, with no check on order, and the predicate selects the
        /// employees.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoWorkDataEmployeeWorkInfo> EmployeeGetWorkProgram(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate)
        {
            return base.Channel.EmployeeGetWorkProgram(predicate, startDate, endDate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoWorkDataEmployeeWorkInfo>> EmployeeGetWorkProgramAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetWorkProgram(predicate, startDate, endDate));
        }

        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoWorkDataEmployeeWorkInfo> EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpec(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate)
        {
            return base.Channel.EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpec(predicate, startDate, endDate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoWorkDataEmployeeWorkInfo>> EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpecAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpec(predicate, startDate, endDate));
        }

        /// <summary>
        /// This adds a DtoDataOrganizerConfiguration to the predicate and date range. The config
        /// object is serialized with the call, so later edits to it do not affect this call.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoWorkDataEmployeeWorkInfo> EmployeeGetDayRelatedDataWithConfig(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.Dto.DtoDataOrganizerConfiguration config)
        {
            return base.Channel.EmployeeGetDayRelatedDataWithConfig(predicate, startDate, endDate, config);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoWorkDataEmployeeWorkInfo>> EmployeeGetDayRelatedDataWithConfigAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.Dto.DtoDataOrganizerConfiguration config)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetDayRelatedDataWithConfig(predicate, startDate, endDate, config));
        }

        /// <summary>
        /// These image queries return everything in one reply each. The reply must fit the
        /// binding's receive limit, so a broad predicate over many employees can fail where a
        /// narrow one succeeds.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeImageAndThumbnail> EmployeeExtendedInfoGetListForImageAndThumbnail(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate)
        {
            return base.Channel.EmployeeExtendedInfoGetListForImageAndThumbnail(predicate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeImageAndThumbnail>> EmployeeExtendedInfoGetListForImageAndThumbnailAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeExtendedInfoGetListForImageAndThumbnail(predicate));
        }

        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeImage> EmployeeExtendedInfoGetListForImage(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate)
        {
            return base.Channel.EmployeeExtendedInfoGetListForImage(predicate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeImage>> EmployeeExtendedInfoGetListForImageAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeExtendedInfoGetListForImage(predicate));
        }

        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeThumbnail> EmployeeExtendedInfoGetListForThumbnail(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate)
        {
            return base.Channel.EmployeeExtendedInfoGetListForThumbnail(predicate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeThumbnail>> EmployeeExtendedInfoGetListForThumbnailAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeExtendedInfoGetListForThumbnail(predicate));
        }

        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSignatureImg> EmployeeExtendedInfoGetListForSignatureImg(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate)
        {
            return base.Channel.EmployeeExtendedInfoGetListForSignatureImg(predicate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSignatureImg>> EmployeeExtendedInfoGetListForSignatureImgAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeExtendedInfoGetListForSignatureImg(predicate));
        }

        /// <summary>
        /// This takes no arguments and returns the full employee list in one reply.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> GetEmployeeInfoWithManagerAndClerical()
        {
            return base.Channel.GetEmployeeInfoWithManagerAndClerical();
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation>> GetEmployeeInfoWithManagerAndClericalAsync()
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetEmployeeInfoWithManagerAndClerical());
        }

        /// <summary>
        /// This looks up by card serial number, unlike the predicate-based employee queries beside
        /// it.
        /// </summary>
        public Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation EmployeeGetWithoutSecurity(long cardSerialNumber)
        {
            return base.Channel.EmployeeGetWithoutSecurity(cardSerialNumber);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> EmployeeGetWithoutSecurityAsync(long cardSerialNumber)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetWithoutSecurity(cardSerialNumber));
        }

        /// <summary>
        /// The predicate here is over DtoEmployeeSummaryInformation, not the workflow summary type
        /// used by the queries above, while the result is DtoWorkflowEmployeeSummaryInformation.
        /// producerNo is an int passed through.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> EmployeeGetEmployeesWithTemplateInfo(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, int producerNo)
        {
            return base.Channel.EmployeeGetEmployeesWithTemplateInfo(predicate, producerNo);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation>> EmployeeGetEmployeesWithTemplateInfoAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, int producerNo)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetEmployeesWithTemplateInfo(predicate, producerNo));
        }

        /// <summary>
        /// This takes no arguments and returns product summaries.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoProductSummaryInformation> GetIPTProducts()
        {
            return base.Channel.GetIPTProducts();
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoProductSummaryInformation>> GetIPTProductsAsync()
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetIPTProducts());
        }

        /// <summary>
        /// The whole summary list goes out in one call and one int comes back, returned without
        /// interpretation.
        /// </summary>
        public int EmployeeSaveDeviceCardId(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> summaryInformation)
        {
            return base.Channel.EmployeeSaveDeviceCardId(summaryInformation);
        }

        public System.Threading.Tasks.Task<int> EmployeeSaveDeviceCardIdAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> summaryInformation)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeSaveDeviceCardId(summaryInformation));
        }

        /// <summary>
        /// The predicate here is over DtoEmployeeSummaryInformation. The DateTime range is sent as
        /// given.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> MorMamGetListForDailyMorMamOverlappedWithInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate)
        {
            return base.Channel.MorMamGetListForDailyMorMamOverlappedWithInterval(predicate, startDate, endDate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMor_Mam>> MorMamGetListForDailyMorMamOverlappedWithIntervalAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.MorMamGetListForDailyMorMamOverlappedWithInterval(predicate, startDate, endDate));
        }

        /// <summary>
        /// This takes a list of employee numbers rather than a predicate, with a date range.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeWorkDataSummaryInfo> EmployeeGetWorkProgramSummaryInfo(System.Collections.Generic.List<int> employeeNumbers, System.DateTime startDate, System.DateTime endDate)
        {
            return base.Channel.EmployeeGetWorkProgramSummaryInfo(employeeNumbers, startDate, endDate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeWorkDataSummaryInfo>> EmployeeGetWorkProgramSummaryInfoAsync(System.Collections.Generic.List<int> employeeNumbers, System.DateTime startDate, System.DateTime endDate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetWorkProgramSummaryInfo(employeeNumbers, startDate, endDate));
        }

        /// <summary>
        /// This returns one object for one employee number.
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoEmployeeFileList EmployeeFileGetFilesAndEmailInfo(int employeeNumber)
        {
            return base.Channel.EmployeeFileGetFilesAndEmailInfo(employeeNumber);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoEmployeeFileList> EmployeeFileGetFilesAndEmailInfoAsync(int employeeNumber)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeFileGetFilesAndEmailInfo(employeeNumber));
        }

        public int EmployeeFileGetCount(int employeeNumber)
        {
            return base.Channel.EmployeeFileGetCount(employeeNumber);
        }

        public System.Threading.Tasks.Task<int> EmployeeFileGetCountAsync(int employeeNumber)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeFileGetCount(employeeNumber));
        }

        /// <summary>
        /// fileName is a plain string passed through. The client adds no path handling and no
        /// check.
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoEmployeeFileInfo EmployeeFileGetEmployeeFile(string fileName)
        {
            return base.Channel.EmployeeFileGetEmployeeFile(fileName);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoEmployeeFileInfo> EmployeeFileGetEmployeeFileAsync(string fileName)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeFileGetEmployeeFile(fileName));
        }

        /// <summary>
        /// fileName, messageSubject and messageBody are all strings in that order, so passing them
        /// out of order compiles. The call is void.
        /// </summary>
        public void EmployeeFileSendFileByEmail(string fileName, string messageSubject, string messageBody)
        {
            base.Channel.EmployeeFileSendFileByEmail(fileName, messageSubject, messageBody);
        }

        public System.Threading.Tasks.Task EmployeeFileSendFileByEmailAsync(string fileName, string messageSubject, string messageBody)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeFileSendFileByEmail(fileName, messageSubject, messageBody));
        }

        /// <summary>
        /// This is a void delete by file name, so success shows only as no exception.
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
        /// A nullable long comes back. Null and a value are distinct results, so do not read null
        /// as zero.
        /// </summary>
        public System.Nullable<long> MorMamCheckOverlap(int employeeNumber, System.DateTime startDate, System.DateTime endDate, long refNumber)
        {
            return base.Channel.MorMamCheckOverlap(employeeNumber, startDate, endDate, refNumber);
        }

        /// <summary>
        /// Await into a long? and test HasValue. Reading .Value on a null result throws
        /// InvalidOperationException, and casting the result straight to long throws the same way.
        /// </summary>
        public System.Threading.Tasks.Task<System.Nullable<long>> MorMamCheckOverlapAsync(int employeeNumber, System.DateTime startDate, System.DateTime endDate, long refNumber)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.MorMamCheckOverlap(employeeNumber, startDate, endDate, refNumber));
        }

        /// <summary>
        /// morMamCardNumber is an enum sent by member name, and startDate and endDate are DateTime
        /// values sent with their Kind.
        /// </summary>
        public int MorMamCalculateDailyTime(int employeeNumber, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration morMamCardNumber, System.DateTime startDate, System.DateTime endDate)
        {
            return base.Channel.MorMamCalculateDailyTime(employeeNumber, morMamCardNumber, startDate, endDate);
        }

        public System.Threading.Tasks.Task<int> MorMamCalculateDailyTimeAsync(int employeeNumber, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration morMamCardNumber, System.DateTime startDate, System.DateTime endDate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.MorMamCalculateDailyTime(employeeNumber, morMamCardNumber, startDate, endDate));
        }

        /// <summary>
        /// These dates are Persian dates packed into int, not DateTime. Their format is whatever
        /// the service expects.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> MorMamCalculateUsedTimeByCardNo(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> employeePredicate, int persianStartDate, int persianEndDate, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration card)
        {
            return base.Channel.MorMamCalculateUsedTimeByCardNo(employeePredicate, persianStartDate, persianEndDate, card);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation>> MorMamCalculateUsedTimeByCardNoAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> employeePredicate, int persianStartDate, int persianEndDate, Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration card)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.MorMamCalculateUsedTimeByCardNo(employeePredicate, persianStartDate, persianEndDate, card));
        }

        /// <summary>
        /// The saved entity comes back as a new object, and the argument is left unchanged.
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoMor_Mam MorMamSave(Dalnoro.SharedConcepts.Dto.DtoMor_Mam entity)
        {
            return base.Channel.MorMamSave(entity);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> MorMamSaveAsync(Dalnoro.SharedConcepts.Dto.DtoMor_Mam entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.MorMamSave(entity));
        }

        /// <summary>
        /// This is a bulk delete by predicate and returns nothing, so the number of rows removed is
        /// not reported back.
        /// </summary>
        public void MorMamBulkDelete(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> predicate)
        {
            base.Channel.MorMamBulkDelete(predicate);
        }

        public System.Threading.Tasks.Task MorMamBulkDeleteAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMor_Mam> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.MorMamBulkDelete(predicate));
        }

        /// <summary>
        /// The predicate is over DtoEmployeeSummaryInformation, and persianYear is a plain int sent
        /// as given.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPersonelMazadMorInformation> MorMamGetPersonelMazadMor(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, int persianYear)
        {
            return base.Channel.MorMamGetPersonelMazadMor(predicate, persianYear);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPersonelMazadMorInformation>> MorMamGetPersonelMazadMorAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, int persianYear)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.MorMamGetPersonelMazadMor(predicate, persianYear));
        }

        /// <summary>
        /// The date argument is an int-encoded Persian date and comes before the employee number.
        /// Swapping the two still compiles, because both are int.
        /// </summary>
        public Dalnoro.SharedConcepts.DtoMobile.DtoMobileRemainKardexInformation MorMamGetRemainKardexByEmpNo(int persianDateTimeInt, int empNo)
        {
            return base.Channel.MorMamGetRemainKardexByEmpNo(persianDateTimeInt, empNo);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRemainKardexInformation> MorMamGetRemainKardexByEmpNoAsync(int persianDateTimeInt, int empNo)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.MorMamGetRemainKardexByEmpNo(persianDateTimeInt, empNo));
        }

        /// <summary>
        /// The predicate is over DtoWorkflowEmployeeSummaryInformation.
        /// DataFileGetListForEmployeeNumbersInInterval below takes a list of numbers instead.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> DataFileGetListForEmployeesInInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate)
        {
            return base.Channel.DataFileGetListForEmployeesInInterval(predicate, startDate, endDate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile>> DataFileGetListForEmployeesInIntervalAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DataFileGetListForEmployeesInInterval(predicate, startDate, endDate));
        }

        /// <summary>
        /// The entity list goes out in one void call, with no per-item result.
        /// </summary>
        public void SaveDataFileRecordsMonitoringSystem(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> entities)
        {
            base.Channel.SaveDataFileRecordsMonitoringSystem(entities);
        }

        public System.Threading.Tasks.Task SaveDataFileRecordsMonitoringSystemAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> entities)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SaveDataFileRecordsMonitoringSystem(entities));
        }

        /// <summary>
        /// This takes explicit employee numbers, with the same date range arguments as the
        /// predicate form above.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> DataFileGetListForEmployeeNumbersInInterval(System.Collections.Generic.List<int> employeeNumbers, System.DateTime startDate, System.DateTime endDate)
        {
            return base.Channel.DataFileGetListForEmployeeNumbersInInterval(employeeNumbers, startDate, endDate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile>> DataFileGetListForEmployeeNumbersInIntervalAsync(System.Collections.Generic.List<int> employeeNumbers, System.DateTime startDate, System.DateTime endDate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DataFileGetListForEmployeeNumbersInInterval(employeeNumbers, startDate, endDate));
        }

        /// <summary>
        /// This returns a list of DtoAttendanceInformation built from the reply. Those are fresh
        /// instances, so read the result rather than the sent list to see what the service
        /// returned.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAttendanceInformation> DataFileSaveAttendance(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAttendanceInformation> entities)
        {
            return base.Channel.DataFileSaveAttendance(entities);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAttendanceInformation>> DataFileSaveAttendanceAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoAttendanceInformation> entities)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DataFileSaveAttendance(entities));
        }

        /// <summary>
        /// tolerance is an int passed straight through, and the client gives it no unit. A null
        /// result means no DtoDataFile came back.
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoDataFile DataFileFindNeareastDataFile(int employeeNumber, System.DateTime date, int tolerance)
        {
            return base.Channel.DataFileFindNeareastDataFile(employeeNumber, date, tolerance);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoDataFile> DataFileFindNeareastDataFileAsync(int employeeNumber, System.DateTime date, int tolerance)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DataFileFindNeareastDataFile(employeeNumber, date, tolerance));
        }

        /// <summary>
        /// OversDelete and OversOutOfWorkDelete are both void and both take an int id, so calling
        /// the wrong one compiles.
        /// </summary>
        public void OversDelete(int id)
        {
            base.Channel.OversDelete(id);
        }

        public System.Threading.Tasks.Task OversDeleteAsync(int id)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.OversDelete(id));
        }

        public void OversOutOfWorkDelete(int id)
        {
            base.Channel.OversOutOfWorkDelete(id);
        }

        public System.Threading.Tasks.Task OversOutOfWorkDeleteAsync(int id)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.OversOutOfWorkDelete(id));
        }

        /// <summary>
        /// Results come back as a list of save results rather than as an exception per item. Check
        /// each one.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult> OversSaveBulk(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> overDataForSave)
        {
            return base.Channel.OversSaveBulk(overDataForSave);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult>> OversSaveBulkAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> overDataForSave)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.OversSaveBulk(overDataForSave));
        }

        /// <summary>
        /// This takes the same DtoOver list as OversSaveBulk and returns the same result type, so
        /// code handling one result list can handle the other.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult> OversOutOfWorkSaveBulk(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> overDataForSave)
        {
            return base.Channel.OversOutOfWorkSaveBulk(overDataForSave);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult>> OversOutOfWorkSaveBulkAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> overDataForSave)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.OversOutOfWorkSaveBulk(overDataForSave));
        }

        /// <summary>
        /// outOfWork is a plain int passed through, and the predicate and date range pick the rows.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult> OversOutOfworkSaveBulkWithPredicate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, int outOfWork)
        {
            return base.Channel.OversOutOfworkSaveBulkWithPredicate(predicate, startDate, endDate, outOfWork);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult>> OversOutOfworkSaveBulkWithPredicateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, int outOfWork)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.OversOutOfworkSaveBulkWithPredicate(predicate, startDate, endDate, outOfWork));
        }

        /// <summary>
        /// Null time values are sent as nil, which differs from zero. The service decides whether
        /// nil leaves a field unchanged.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult> OversSaveBulkWithPredicate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Nullable<int> overTime, System.Nullable<int> prevTime, System.Nullable<int> bainTime, System.Nullable<int> afterTime)
        {
            return base.Channel.OversSaveBulkWithPredicate(predicate, startDate, endDate, overTime, prevTime, bainTime, afterTime);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult>> OversSaveBulkWithPredicateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Nullable<int> overTime, System.Nullable<int> prevTime, System.Nullable<int> bainTime, System.Nullable<int> afterTime)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.OversSaveBulkWithPredicate(predicate, startDate, endDate, overTime, prevTime, bainTime, afterTime));
        }

        /// <summary>
        /// This is the per-employee form of OversSaveBulkWithPredicate, with the same four nullable
        /// times in the same order: overTime, prevTime, bainTime, afterTime. All four are int?, so
        /// a misplaced value compiles.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult> OversSaveForEmployeeInInterval(int employeeNumber, System.DateTime startDate, System.DateTime endDate, System.Nullable<int> overTime, System.Nullable<int> prevTime, System.Nullable<int> bainTime, System.Nullable<int> afterTime)
        {
            return base.Channel.OversSaveForEmployeeInInterval(employeeNumber, startDate, endDate, overTime, prevTime, bainTime, afterTime);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult>> OversSaveForEmployeeInIntervalAsync(int employeeNumber, System.DateTime startDate, System.DateTime endDate, System.Nullable<int> overTime, System.Nullable<int> prevTime, System.Nullable<int> bainTime, System.Nullable<int> afterTime)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.OversSaveForEmployeeInInterval(employeeNumber, startDate, endDate, overTime, prevTime, bainTime, afterTime));
        }

        /// <summary>
        /// This lists overs by a predicate over DtoOver, while the interval form below takes a
        /// predicate over employees instead.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> OversGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoOver> predicate)
        {
            return base.Channel.OversGetList(predicate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver>> OversGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoOver> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.OversGetList(predicate));
        }

        /// <summary>
        /// The predicate selects employees and the dates bound the interval.
        /// OversGetCountForEmployeesInInterval takes the same three arguments for the matching
        /// total.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> OversGetListForEmployeesInInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate)
        {
            return base.Channel.OversGetListForEmployeesInInterval(predicate, startDate, endDate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver>> OversGetListForEmployeesInIntervalAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.OversGetListForEmployeesInInterval(predicate, startDate, endDate));
        }

        /// <summary>
        /// This is the per-employee form of OversOutofworkSaveBulkWithPredicate, with the same
        /// outOfWork int.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult> OversOutOfworkSaveForEmployeeInInterval(int employeeNumber, System.DateTime startDate, System.DateTime endDate, int outOfWork)
        {
            return base.Channel.OversOutOfworkSaveForEmployeeInInterval(employeeNumber, startDate, endDate, outOfWork);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSaveResult>> OversOutOfworkSaveForEmployeeInIntervalAsync(int employeeNumber, System.DateTime startDate, System.DateTime endDate, int outOfWork)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.OversOutOfworkSaveForEmployeeInInterval(employeeNumber, startDate, endDate, outOfWork));
        }

        /// <summary>
        /// groupingField is an enum sent by member name. It picks how the summaries are grouped,
        /// and each DtoOverSummaryInfo in the reply belongs to one group.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSummaryInfo> OversCalculateSummaryInfo(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.DalnoroDefinitions.GeoupingFieldForOverSumEnumeration groupingField)
        {
            return base.Channel.OversCalculateSummaryInfo(predicate, startDate, endDate, groupingField);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverSummaryInfo>> OversCalculateSummaryInfoAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.DalnoroDefinitions.GeoupingFieldForOverSumEnumeration groupingField)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.OversCalculateSummaryInfo(predicate, startDate, endDate, groupingField));
        }

        /// <summary>
        /// This takes the same three arguments as OversGetListForEmployeesInInterval, so both calls
        /// agree when given the same values.
        /// </summary>
        public int OversGetCountForEmployeesInInterval(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate)
        {
            return base.Channel.OversGetCountForEmployeesInInterval(predicate, startDate, endDate);
        }

        public System.Threading.Tasks.Task<int> OversGetCountForEmployeesInIntervalAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.OversGetCountForEmployeesInInterval(predicate, startDate, endDate));
        }

        /// <summary>
        /// Each pair is int to int. The contract does not name which side is the employee and which
        /// is the count.
        /// </summary>
        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, int>> OversGetCountForEmployeesInIntervalSepratedByEmployee(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate)
        {
            return base.Channel.OversGetCountForEmployeesInIntervalSepratedByEmployee(predicate, startDate, endDate);
        }

        /// <summary>
        /// Building a dictionary from the pairs with ToDictionary throws ArgumentException on a
        /// repeated key, so a reply that lists one key twice fails there rather than here.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, int>>> OversGetCountForEmployeesInIntervalSepratedByEmployeeAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.OversGetCountForEmployeesInIntervalSepratedByEmployee(predicate, startDate, endDate));
        }

        /// <summary>
        /// The saved entity comes back as a new object from the reply.
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoOverTime OverTimeSave(Dalnoro.SharedConcepts.Dto.DtoOverTime entity)
        {
            return base.Channel.OverTimeSave(entity);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoOverTime> OverTimeSaveAsync(Dalnoro.SharedConcepts.Dto.DtoOverTime entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.OverTimeSave(entity));
        }

        /// <summary>
        /// The predicate form returns an int, while OverTimeDeleteById below is void, so only this
        /// form reports anything back.
        /// </summary>
        public int OverTimeDeleteByPredicate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoOverTime> predicate)
        {
            return base.Channel.OverTimeDeleteByPredicate(predicate);
        }

        public System.Threading.Tasks.Task<int> OverTimeDeleteByPredicateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoOverTime> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.OverTimeDeleteByPredicate(predicate));
        }

        /// <summary>
        /// The id list goes out in one void call, with no confirmation of which ids were removed.
        /// </summary>
        public void OverTimeDeleteById(System.Collections.Generic.List<int> ids)
        {
            base.Channel.OverTimeDeleteById(ids);
        }

        public System.Threading.Tasks.Task OverTimeDeleteByIdAsync(System.Collections.Generic.List<int> ids)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.OverTimeDeleteById(ids));
        }

        /// <summary>
        /// This takes the same predicate type as OverTimeGetCount, so one predicate gives a list
        /// and its total.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverTime> OverTimeGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoOverTime> predicate)
        {
            return base.Channel.OverTimeGetList(predicate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOverTime>> OverTimeGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoOverTime> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.OverTimeGetList(predicate));
        }

        public int OverTimeGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoOverTime> predicate)
        {
            return base.Channel.OverTimeGetCount(predicate);
        }

        public System.Threading.Tasks.Task<int> OverTimeGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoOverTime> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.OverTimeGetCount(predicate));
        }

        /// <summary>
        /// date is a nullable DateTime, and null is sent as nil, which is distinct from
        /// DateTime.MinValue. employeeNumber is a plain int passed alongside the predicate.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotification> NotificationGetListForEmployeeInDate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate, int employeeNumber, System.Nullable<System.DateTime> date)
        {
            return base.Channel.NotificationGetListForEmployeeInDate(predicate, employeeNumber, date);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotification>> NotificationGetListForEmployeeInDateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate, int employeeNumber, System.Nullable<System.DateTime> date)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.NotificationGetListForEmployeeInDate(predicate, employeeNumber, date));
        }

        /// <summary>
        /// This takes the same three arguments as NotificationGetListForEmployeeInDate and returns
        /// summary items instead.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotificationSummaryInfo> NotificationGetListSummaryInfoForEmployeeInDate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate, int employeeNumber, System.Nullable<System.DateTime> date)
        {
            return base.Channel.NotificationGetListSummaryInfoForEmployeeInDate(predicate, employeeNumber, date);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotificationSummaryInfo>> NotificationGetListSummaryInfoForEmployeeInDateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate, int employeeNumber, System.Nullable<System.DateTime> date)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.NotificationGetListSummaryInfoForEmployeeInDate(predicate, employeeNumber, date));
        }

        /// <summary>
        /// This is the count for NotificationGetListForEmployeeInDate. Pass the same predicate,
        /// number and date to keep the two consistent.
        /// </summary>
        public int NotificationGetCountForEmployeeInDate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate, int employeeNumber, System.Nullable<System.DateTime> date)
        {
            return base.Channel.NotificationGetCountForEmployeeInDate(predicate, employeeNumber, date);
        }

        public System.Threading.Tasks.Task<int> NotificationGetCountForEmployeeInDateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate, int employeeNumber, System.Nullable<System.DateTime> date)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.NotificationGetCountForEmployeeInDate(predicate, employeeNumber, date));
        }

        /// <summary>
        /// Unlike the forms above, this takes only the predicate, with no employee or date.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotification> NotificationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate)
        {
            return base.Channel.NotificationGetList(predicate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotification>> NotificationGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.NotificationGetList(predicate));
        }

        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotificationSummaryInfo> NotificationGetListSummaryInfo(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate)
        {
            return base.Channel.NotificationGetListSummaryInfo(predicate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNotificationSummaryInfo>> NotificationGetListSummaryInfoAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.NotificationGetListSummaryInfo(predicate));
        }

        /// <summary>
        /// This is the count that pairs with NotificationGetList and NotificationGetListSummaryInfo
        /// for the same predicate.
        /// </summary>
        public int NotificationGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate)
        {
            return base.Channel.NotificationGetCount(predicate);
        }

        public System.Threading.Tasks.Task<int> NotificationGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoNotification> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.NotificationGetCount(predicate));
        }

        /// <summary>
        /// EzReasonGetList and EzReasonGetCount take the same predicate type, so one predicate
        /// gives a list and its total.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEzReason> EzReasonGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEzReason> predicate)
        {
            return base.Channel.EzReasonGetList(predicate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEzReason>> EzReasonGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEzReason> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EzReasonGetList(predicate));
        }

        public int EzReasonGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEzReason> predicate)
        {
            return base.Channel.EzReasonGetCount(predicate);
        }

        public System.Threading.Tasks.Task<int> EzReasonGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEzReason> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EzReasonGetCount(predicate));
        }

        /// <summary>
        /// Add and Edit both return a new DtoEzReason from the reply, and EzReasonDelete takes an
        /// int id and returns nothing.
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoEzReason EzReasonAdd(Dalnoro.SharedConcepts.Dto.DtoEzReason entity)
        {
            return base.Channel.EzReasonAdd(entity);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoEzReason> EzReasonAddAsync(Dalnoro.SharedConcepts.Dto.DtoEzReason entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EzReasonAdd(entity));
        }

        public Dalnoro.SharedConcepts.Dto.DtoEzReason EzReasonEdit(Dalnoro.SharedConcepts.Dto.DtoEzReason entity)
        {
            return base.Channel.EzReasonEdit(entity);
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoEzReason> EzReasonEditAsync(Dalnoro.SharedConcepts.Dto.DtoEzReason entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EzReasonEdit(entity));
        }

        public void EzReasonDelete(int ezReasonId)
        {
            base.Channel.EzReasonDelete(ezReasonId);
        }

        public System.Threading.Tasks.Task EzReasonDeleteAsync(int ezReasonId)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EzReasonDelete(ezReasonId));
        }

        /// <summary>
        /// This takes a predicate over DtoDataFile, unlike the interval forms above, which take
        /// employee predicates or numbers.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile> DataFileGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDataFile> predicate)
        {
            return base.Channel.DataFileGetList(predicate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDataFile>> DataFileGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDataFile> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DataFileGetList(predicate));
        }

        /// <summary>
        /// Lists shifts by a predicate over DtoShift, in a single reply.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShift> ShiftGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate)
        {
            return base.Channel.ShiftGetList(predicate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShift>> ShiftGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ShiftGetList(predicate));
        }

        /// <summary>
        /// The address, subject and body are passed through without checks. Validation, if any,
        /// happens on the service.
        /// </summary>
        public void SendMail(string toAddress, string subject, string body)
        {
            base.Channel.SendMail(toAddress, subject, body);
        }

        public System.Threading.Tasks.Task SendMailAsync(string toAddress, string subject, string body)
        {
            // All three strings are captured when this method is called and are immutable, so
            // nothing the caller does later changes what is sent.
            return System.Threading.Tasks.Task.Run(() => base.Channel.SendMail(toAddress, subject, body));
        }

        /// <summary>
        /// A single entity goes in and a list comes back, so the result can hold more than one
        /// record for the change.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmpGrp> EmpGrpChangeGroupOfEmployee(Dalnoro.SharedConcepts.Dto.DtoEmpGrp entity)
        {
            return base.Channel.EmpGrpChangeGroupOfEmployee(entity);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmpGrp>> EmpGrpChangeGroupOfEmployeeAsync(Dalnoro.SharedConcepts.Dto.DtoEmpGrp entity)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmpGrpChangeGroupOfEmployee(entity));
        }

        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGroup> GroupGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate)
        {
            return base.Channel.GroupGetList(predicate);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGroup>> GroupGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GroupGetList(predicate));
        }

        /// <summary>
        /// This takes no arguments and returns one object.
        /// </summary>
        public Dalnoro.SharedConcepts.Dto.DtoSoftwareInformation GetSoftwareInformation()
        {
            return base.Channel.GetSoftwareInformation();
        }

        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoSoftwareInformation> GetSoftwareInformationAsync()
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetSoftwareInformation());
        }

        /// <summary>
        /// cards is a list of enum values sent by member name, and the predicate is over
        /// DtoEmployeeSummaryInformation.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeDayAttendance> KarkerdEmployeeWithCertificateWithoutReturn(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> cards)
        {
            return base.Channel.KarkerdEmployeeWithCertificateWithoutReturn(predicate, startDate, endDate, cards);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeDayAttendance>> KarkerdEmployeeWithCertificateWithoutReturnAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> cards)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.KarkerdEmployeeWithCertificateWithoutReturn(predicate, startDate, endDate, cards));
        }

        /// <summary>
        /// One send result is returned per call for the whole message list.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoShortMessageSendResult> SendMessage(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoShortMessage> messages)
        {
            return base.Channel.SendMessage(messages);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoShortMessageSendResult>> SendMessageAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoShortMessage> messages)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SendMessage(messages));
        }

        /// <summary>
        /// SendSms is void and takes DtoShortMessageContent, while SendMessage above returns a list
        /// of send results. Only SendMessage reports anything back.
        /// </summary>
        public void SendSms(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoShortMessageContent> shortMessageContents)
        {
            base.Channel.SendSms(shortMessageContents);
        }

        public System.Threading.Tasks.Task SendSmsAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoShortMessageContent> shortMessageContents)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SendSms(shortMessageContents));
        }

        /// <summary>
        /// This is a void call, so any outcome can only arrive as a fault thrown from this call.
        /// </summary>
        public void CheckSubscriptionCode(string subscriptionCode)
        {
            base.Channel.CheckSubscriptionCode(subscriptionCode);
        }

        /// <summary>
        /// The returned task faults if the service faults, so awaiting it is the only way to learn
        /// the outcome.
        /// </summary>
        public System.Threading.Tasks.Task CheckSubscriptionCodeAsync(string subscriptionCode)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CheckSubscriptionCode(subscriptionCode));
        }

        /// <summary>
        /// The parameter name GetUnread is part of the generated signature. Callers using named
        /// arguments depend on it staying as written.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMessage> MessageGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMessage> predicate, bool GetUnread)
        {
            return base.Channel.MessageGetList(predicate, GetUnread);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMessage>> MessageGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMessage> predicate, bool GetUnread)
        {
            // GetUnread is a bool copied when this method is called, while the predicate is
            // captured by reference and read when the task runs.
            return System.Threading.Tasks.Task.Run(() => base.Channel.MessageGetList(predicate, GetUnread));
        }
    }
}
