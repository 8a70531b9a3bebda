#pragma warning disable 1591

// The operations that ResourceInformationServiceClient.UsersAndMessages.cs calls on its channel.
namespace Dalnoro.ServiceProxy.ResourceInformationService {

    public partial interface IResourceInformationService {

        /// <summary>
        /// Every operation here comes as a pair: a blocking method and a Task-returning method with
        /// the same name plus "Async". Both carry the same Action and ReplyAction. WCF merges such
        /// a pair into one operation and checks that the two match. If you edit the strings on only
        /// one of the pair, the contract is rejected when the channel is built. The Action must
        /// also equal the one the service dispatches on. If it does not, the call ends in an
        /// action-not-supported fault and never reaches the operation. The reply comes back under
        /// ReplyAction, so that string has to match the service as well.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PersonGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PersonGetCountResponse")]
        int PersonGetCount(Dalnoro.SharedConcepts.FilterDefinition.PersonFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PersonGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PersonGetCountResponse")]
        System.Threading.Tasks.Task<int> PersonGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.PersonFilter filter);

        /// <summary>
        /// The returned DtoPerson is a new object deserialized from the reply, not the instance
        /// that was passed in. Values the service sets during the add appear only on the returned
        /// object. Callers that go on using their own argument will not see them. The same holds
        /// for every Add, Edit and Save operation in this contract that returns a DTO.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PersonAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PersonAddResponse")]
        Dalnoro.SharedConcepts.Dto.DtoPerson PersonAdd(Dalnoro.SharedConcepts.Dto.DtoPerson entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PersonAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PersonAddResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoPerson> PersonAddAsync(Dalnoro.SharedConcepts.Dto.DtoPerson entity);

        /// <summary>
        /// PersonEdit returns only a bool, so the caller gets no updated copy back. GuestCarEdit
        /// and IncludedItemEdit behave the same way. ShiftEdit, SampleEdit, UserAccessGroupEdit and
        /// UserEdit instead return the entity, as a new object from the reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PersonEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PersonEditResponse")]
        bool PersonEdit(Dalnoro.SharedConcepts.Dto.DtoPerson entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PersonEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PersonEditResponse")]
        System.Threading.Tasks.Task<bool> PersonEditAsync(Dalnoro.SharedConcepts.Dto.DtoPerson entity);

        /// <summary>
        /// The key type differs from entity to entity. Person deletes take a string id, guest cars
        /// and included items take an int, messages take a long, shifts a short, and users a Guid.
        /// The key type is part of each message, so changing it here breaks the call against the
        /// service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PersonDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PersonDeleteResponse")]
        bool PersonDelete(string id);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PersonDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PersonDeleteResponse")]
        System.Threading.Tasks.Task<bool> PersonDeleteAsync(string id);

        /// <summary>
        /// A paged list takes three arguments: the filter, a CurrentPageInfo and a list of sorts.
        /// GuestCarGetCount takes only the filter. To get a page count that agrees with the listed
        /// rows, pass the same filter to both calls. The sort keys are typed by
        /// GuestCarSortEnumeration, so sort keys meant for another entity cannot be passed here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GuestCarGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GuestCarGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGuestCar> GuestCarGetList(Dalnoro.SharedConcepts.FilterDefinition.GuestCarFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.GuestCarSortEnumeration>> sorts);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GuestCarGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GuestCarGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGuestCar>> GuestCarGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.GuestCarFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.GuestCarSortEnumeration>> sorts);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GuestCarGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GuestCarGetCountResponse")]
        int GuestCarGetCount(Dalnoro.SharedConcepts.FilterDefinition.GuestCarFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GuestCarGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GuestCarGetCountResponse")]
        System.Threading.Tasks.Task<int> GuestCarGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.GuestCarFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GuestCarAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GuestCarAddResponse")]
        Dalnoro.SharedConcepts.Dto.DtoGuestCar GuestCarAdd(Dalnoro.SharedConcepts.Dto.DtoGuestCar entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GuestCarAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GuestCarAddResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoGuestCar> GuestCarAddAsync(Dalnoro.SharedConcepts.Dto.DtoGuestCar entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GuestCarEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GuestCarEditResponse")]
        bool GuestCarEdit(Dalnoro.SharedConcepts.Dto.DtoGuestCar entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GuestCarEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GuestCarEditResponse")]
        System.Threading.Tasks.Task<bool> GuestCarEditAsync(Dalnoro.SharedConcepts.Dto.DtoGuestCar entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GuestCarDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GuestCarDeleteResponse")]
        bool GuestCarDelete(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GuestCarDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GuestCarDeleteResponse")]
        System.Threading.Tasks.Task<bool> GuestCarDeleteAsync(int id);

        /// <summary>
        /// Included items follow the same pattern as guest cars. The paged list takes a filter,
        /// page info and IncludedItemSortEnumeration sorts; the count takes the filter alone; and
        /// edit and delete return bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/IncludedItemGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/IncludedItemGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoIncludedItem> IncludedItemGetList(Dalnoro.SharedConcepts.FilterDefinition.IncludedItemFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.IncludedItemSortEnumeration>> sorts);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/IncludedItemGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/IncludedItemGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoIncludedItem>> IncludedItemGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.IncludedItemFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.IncludedItemSortEnumeration>> sorts);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/IncludedItemGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/IncludedItemGetCountResponse")]
        int IncludedItemGetCount(Dalnoro.SharedConcepts.FilterDefinition.IncludedItemFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/IncludedItemGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/IncludedItemGetCountResponse")]
        System.Threading.Tasks.Task<int> IncludedItemGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.IncludedItemFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/IncludedItemAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/IncludedItemAddResponse")]
        Dalnoro.SharedConcepts.Dto.DtoIncludedItem IncludedItemAdd(Dalnoro.SharedConcepts.Dto.DtoIncludedItem entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/IncludedItemAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/IncludedItemAddResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoIncludedItem> IncludedItemAddAsync(Dalnoro.SharedConcepts.Dto.DtoIncludedItem entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/IncludedItemEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/IncludedItemEditResponse")]
        bool IncludedItemEdit(Dalnoro.SharedConcepts.Dto.DtoIncludedItem entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/IncludedItemEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/IncludedItemEditResponse")]
        System.Threading.Tasks.Task<bool> IncludedItemEditAsync(Dalnoro.SharedConcepts.Dto.DtoIncludedItem entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/IncludedItemDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/IncludedItemDeleteResponse")]
        bool IncludedItemDelete(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/IncludedItemDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/IncludedItemDeleteResponse")]
        System.Threading.Tasks.Task<bool> IncludedItemDeleteAsync(int id);

        /// <summary>
        /// SendMail returns void but is still request-reply, because no one-way flag is set on the
        /// operation. The caller waits for the reply, and a failure on the service side comes back
        /// to the caller as a fault. For SendMailAsync, the task completes only once that reply has
        /// arrived.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SendMail", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SendMailResponse")]
        void SendMail(string toAddress, string subject, string body);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SendMail", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SendMailResponse")]
        System.Threading.Tasks.Task SendMailAsync(string toAddress, string subject, string body);

        /// <summary>
        /// All the message contents go to the service in one request. The whole list therefore
        /// counts against the binding's message size limits.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SendSms", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SendSmsResponse")]
        void SendSms(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoShortMessageContent> shortMessageContents);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SendSms", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SendSmsResponse")]
        System.Threading.Tasks.Task SendSmsAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoShortMessageContent> shortMessageContents);

        /// <summary>
        /// The parameter name GetUnread starts with a capital letter, unlike the other parameters.
        /// Keep it exactly as written: WCF names the message parts after the parameters, so a
        /// rename changes the wire format even though C# callers still compile. MessageGetCount
        /// takes the predicate but has no GetUnread flag. A count from it is therefore not tied to
        /// the unread selection used for a list.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MessageGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MessageGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMessage> MessageGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMessage> predicate, bool GetUnread);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MessageGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MessageGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMessage>> MessageGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMessage> predicate, bool GetUnread);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MessageGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MessageGetCountResponse")]
        int MessageGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMessage> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MessageGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MessageGetCountResponse")]
        System.Threading.Tasks.Task<int> MessageGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMessage> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MessageAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MessageAddResponse")]
        Dalnoro.SharedConcepts.Dto.DtoMessage MessageAdd(Dalnoro.SharedConcepts.Dto.DtoMessage entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MessageAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MessageAddResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoMessage> MessageAddAsync(Dalnoro.SharedConcepts.Dto.DtoMessage entity);

        /// <summary>
        /// Message ids are long in both MarkMessageAsRead and MessageDelete. Both operations return
        /// void and still wait for the service's reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MarkMessageAsRead", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MarkMessageAsReadResponse")]
        void MarkMessageAsRead(long messageId);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MarkMessageAsRead", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MarkMessageAsReadResponse")]
        System.Threading.Tasks.Task MarkMessageAsReadAsync(long messageId);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MessageDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MessageDeleteResponse")]
        void MessageDelete(long messageId);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MessageDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/MessageDeleteResponse")]
        System.Threading.Tasks.Task MessageDeleteAsync(long messageId);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftEditResponse")]
        Dalnoro.SharedConcepts.Dto.DtoShift ShiftEdit(Dalnoro.SharedConcepts.Dto.DtoShift entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftEditResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoShift> ShiftEditAsync(Dalnoro.SharedConcepts.Dto.DtoShift entity);

        /// <summary>
        /// ShiftDelete returns a DtoShiftDependancy rather than a bool or nothing. Callers learn
        /// the outcome of the delete from that object. A shift number is a short here, as in every
        /// shift operation, so it is limited to -32768 through 32767. A caller holding a wider
        /// integer has to narrow it before the call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftDeleteResponse")]
        Dalnoro.SharedConcepts.Dto.DtoShiftDependancy ShiftDelete(short shiftNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftDeleteResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoShiftDependancy> ShiftDeleteAsync(short shiftNumber);

        /// <summary>
        /// ShiftGetNextShiftNumber returns a short, the same type used by the other shift
        /// operations. The value can be passed straight to ShiftCheckIdExistent or
        /// ShiftChangeNumber without conversion.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftGetNextShiftNumber", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftGetNextShiftNumberResponse")]
        short ShiftGetNextShiftNumber();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftGetNextShiftNumber", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftGetNextShiftNumberResponse")]
        System.Threading.Tasks.Task<short> ShiftGetNextShiftNumberAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftCheckIdExistent", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftCheckIdExistentResponse")]
        bool ShiftCheckIdExistent(short id);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftCheckIdExistent", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftCheckIdExistentResponse")]
        System.Threading.Tasks.Task<bool> ShiftCheckIdExistentAsync(short id);

        /// <summary>
        /// The old number comes first and the new number second, and both are shorts. Swapping the
        /// two still compiles and would renumber in the opposite direction. The deactiveShift flag
        /// travels in the same request.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftChangeNumber", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftChangeNumberResponse")]
        void ShiftChangeNumber(short oldShiftNumber, short newShiftNumber, bool deactiveShift);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftChangeNumber", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftChangeNumberResponse")]
        System.Threading.Tasks.Task ShiftChangeNumberAsync(short oldShiftNumber, short newShiftNumber, bool deactiveShift);

        /// <summary>
        /// The whole timesheet file comes back as one byte array in a single reply message. Its
        /// size therefore counts against the binding's maximum received message size and its reader
        /// quota for array length. A long span from startDate to endDate, or a predicate that
        /// matches many employees, can push the reply past those limits. The call then fails as a
        /// whole; there is no partial result. The predicate is built over DtoEmployee, not over any
        /// timesheet type. config and excelInfo travel in the same request as the predicate and the
        /// dates.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GetTimeSheetExcel", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GetTimeSheetExcelResponse")]
        byte[] GetTimeSheetExcel(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.Dto.DtoDataOrganizerConfiguration config, Dalnoro.SharedConcepts.Dto.DtoCalculationSummaryStatusExcelInfo excelInfo);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GetTimeSheetExcel", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GetTimeSheetExcelResponse")]
        System.Threading.Tasks.Task<byte[]> GetTimeSheetExcelAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.Dto.DtoDataOrganizerConfiguration config, Dalnoro.SharedConcepts.Dto.DtoCalculationSummaryStatusExcelInfo excelInfo);

        /// <summary>
        /// The predicate is built over DtoSample, but the list that comes back holds
        /// DtoSampleStandardFormat. SampleGetCount uses the same DtoSample predicate type. Pass the
        /// same predicate to both for the count to describe the list.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SampleGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SampleGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSampleStandardFormat> SampleGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSample> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SampleGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SampleGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSampleStandardFormat>> SampleGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSample> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SampleGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SampleGetCountResponse")]
        int SampleGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSample> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SampleGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SampleGetCountResponse")]
        System.Threading.Tasks.Task<int> SampleGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSample> predicate);

        /// <summary>
        /// SampleAdd and SampleEdit take and return DtoSampleStandardFormat, the type that
        /// SampleGetList returns. They do not use DtoSample, the type the predicates are written
        /// against.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SampleAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SampleAddResponse")]
        Dalnoro.SharedConcepts.Dto.DtoSampleStandardFormat SampleAdd(Dalnoro.SharedConcepts.Dto.DtoSampleStandardFormat entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SampleAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SampleAddResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoSampleStandardFormat> SampleAddAsync(Dalnoro.SharedConcepts.Dto.DtoSampleStandardFormat entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SampleEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SampleEditResponse")]
        Dalnoro.SharedConcepts.Dto.DtoSampleStandardFormat SampleEdit(Dalnoro.SharedConcepts.Dto.DtoSampleStandardFormat entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SampleEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SampleEditResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoSampleStandardFormat> SampleEditAsync(Dalnoro.SharedConcepts.Dto.DtoSampleStandardFormat entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SampleDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SampleDeleteResponse")]
        void SampleDelete(int sampleCode);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SampleDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SampleDeleteResponse")]
        System.Threading.Tasks.Task SampleDeleteAsync(int sampleCode);

        /// <summary>
        /// SampleGetNextId and SampleCheckIdExistent are separate requests from SampleAdd. Nothing
        /// in this contract links a number obtained from one call to a later add.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SampleGetNextId", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SampleGetNextIdResponse")]
        int SampleGetNextId();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SampleGetNextId", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SampleGetNextIdResponse")]
        System.Threading.Tasks.Task<int> SampleGetNextIdAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SampleCheckIdExistent", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SampleCheckIdExistentResponse")]
        bool SampleCheckIdExistent(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SampleCheckIdExistent", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SampleCheckIdExistentResponse")]
        System.Threading.Tasks.Task<bool> SampleCheckIdExistentAsync(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserAccessGroupAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserAccessGroupAddResponse")]
        Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup UserAccessGroupAdd(Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserAccessGroupAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserAccessGroupAddResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup> UserAccessGroupAddAsync(Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserAccessGroupEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserAccessGroupEditResponse")]
        Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup UserAccessGroupEdit(Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserAccessGroupEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserAccessGroupEditResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup> UserAccessGroupEditAsync(Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup entity);

        /// <summary>
        /// The source group comes first and the destination second, and both are int ids. Swapping
        /// them still compiles and would merge the groups in the opposite direction.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserAccessGroupMerge", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserAccessGroupMergeResponse")]
        void UserAccessGroupMerge(int sourceAccessGroupId, int destinationAccessGroupId);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserAccessGroupMerge", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserAccessGroupMergeResponse")]
        System.Threading.Tasks.Task UserAccessGroupMergeAsync(int sourceAccessGroupId, int destinationAccessGroupId);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserAccessGroupDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserAccessGroupDeleteResponse")]
        void UserAccessGroupDelete(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserAccessGroupDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserAccessGroupDeleteResponse")]
        System.Threading.Tasks.Task UserAccessGroupDeleteAsync(int id);

        /// <summary>
        /// This list and its count share the DtoUserAccessGroup predicate type. Neither takes page
        /// info, so any paging has to be expressed through the predicate.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserAccessGroupGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserAccessGroupGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup> UserAccessGroupGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserAccessGroupGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserAccessGroupGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup>> UserAccessGroupGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserAccessGroupGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserAccessGroupGetCountResponse")]
        int UserAccessGroupGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserAccessGroupGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserAccessGroupGetCountResponse")]
        System.Threading.Tasks.Task<int> UserAccessGroupGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserActivitySave", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserActivitySaveResponse")]
        Dalnoro.SharedConcepts.Dto.DtoUserActivity UserActivitySave(Dalnoro.SharedConcepts.Dto.DtoUserActivity entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserActivitySave", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserActivitySaveResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUserActivity> UserActivitySaveAsync(Dalnoro.SharedConcepts.Dto.DtoUserActivity entity);

        /// <summary>
        /// Activity lists are filtered by a DtoUserActivity predicate. UserActivityGetDetail takes
        /// an int id and returns a DtoUserActivityDetail, a separate type from the list items.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserActivityGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserActivityGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserActivity> UserActivityGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserActivity> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserActivityGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserActivityGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserActivity>> UserActivityGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserActivity> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserActivityGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserActivityGetCountResponse")]
        int UserActivityGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserActivity> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserActivityGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserActivityGetCountResponse")]
        System.Threading.Tasks.Task<int> UserActivityGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserActivity> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserActivityGetDetail", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserActivityGetDetailResponse")]
        Dalnoro.SharedConcepts.Dto.DtoUserActivityDetail UserActivityGetDetail(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserActivityGetDetail", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserActivityGetDetailResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUserActivityDetail> UserActivityGetDetailAsync(int id);

        /// <summary>
        /// UserProfileSave sends the whole list in one request and receives a list back. The
        /// returned profiles are new deserialized objects, not the ones passed in.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserProfileSave", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserProfileSaveResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserProfile> UserProfileSave(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserProfile> userProfiles);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserProfileSave", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserProfileSaveResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserProfile>> UserProfileSaveAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserProfile> userProfiles);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserProfileGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserProfileGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserProfile> UserProfileGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserProfile> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserProfileGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserProfileGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserProfile>> UserProfileGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserProfile> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserProfileGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserProfileGetCountResponse")]
        int UserProfileGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserProfile> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserProfileGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserProfileGetCountResponse")]
        System.Threading.Tasks.Task<int> UserProfileGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserProfile> predicate);

        /// <summary>
        /// The check takes both a Guid user id and a username, together with the ApplicationEnum
        /// value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/VerifyUserAndApplication", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/VerifyUserAndApplicationResponse")]
        bool VerifyUserAndApplication(System.Guid userId, string username, Dalnoro.SharedConcepts.DalnoroDefinitions.ApplicationEnum applicationEnum);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/VerifyUserAndApplication", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/VerifyUserAndApplicationResponse")]
        System.Threading.Tasks.Task<bool> VerifyUserAndApplicationAsync(System.Guid userId, string username, Dalnoro.SharedConcepts.DalnoroDefinitions.ApplicationEnum applicationEnum);

        /// <summary>
        /// The call takes a single password string for the whole run, not one per user. The int
        /// that comes back is the service's reply for the entire batch.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserCreateBulk", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserCreateBulkResponse")]
        int UserCreateBulk(Dalnoro.SharedConcepts.DalnoroDefinitions.ApplicationEnum applicationEnum, Dalnoro.SharedConcepts.DalnoroDefinitions.OnlyUdaEnumeration onlyUda, bool baseOnNationalCode, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserCreateBulk", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserCreateBulkResponse")]
        System.Threading.Tasks.Task<int> UserCreateBulkAsync(Dalnoro.SharedConcepts.DalnoroDefinitions.ApplicationEnum applicationEnum, Dalnoro.SharedConcepts.DalnoroDefinitions.OnlyUdaEnumeration onlyUda, bool baseOnNationalCode, string password);

        /// <summary>
        /// UserCountOfUserNotDefined takes no arguments, so the result cannot be narrowed by a
        /// predicate.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserCountOfUserNotDefined", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserCountOfUserNotDefinedResponse")]
        int UserCountOfUserNotDefined();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserCountOfUserNotDefined", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserCountOfUserNotDefinedResponse")]
        System.Threading.Tasks.Task<int> UserCountOfUserNotDefinedAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUser> UserGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUser>> UserGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserGetCountResponse")]
        int UserGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserGetCountResponse")]
        System.Threading.Tasks.Task<int> UserGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        /// <summary>
        /// The summary, extended-information and expire-date lists all filter with a DtoUser
        /// predicate. Each one returns its own DTO type, not DtoUser.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserSummaryInformationGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserSummaryInformationGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserSummaryInformation> UserSummaryInformationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserSummaryInformationGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserSummaryInformationGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserSummaryInformation>> UserSummaryInformationGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserExtendedInformationGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserExtendedInformationGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserExtendedInformation> UserExtendedInformationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserExtendedInformationGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserExtendedInformationGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserExtendedInformation>> UserExtendedInformationGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserAddResponse")]
        Dalnoro.SharedConcepts.Dto.DtoUser UserAdd(Dalnoro.SharedConcepts.Dto.DtoUser entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserAddResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUser> UserAddAsync(Dalnoro.SharedConcepts.Dto.DtoUser entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserEditResponse")]
        Dalnoro.SharedConcepts.Dto.DtoUser UserEdit(Dalnoro.SharedConcepts.Dto.DtoUser entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserEditResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUser> UserEditAsync(Dalnoro.SharedConcepts.Dto.DtoUser entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserDeleteResponse")]
        void UserDelete(System.Guid userId);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserDeleteResponse")]
        System.Threading.Tasks.Task UserDeleteAsync(System.Guid userId);

        /// <summary>
        /// The single isActive value applies to every id in userIds within one request. To activate
        /// some users and deactivate others, make separate calls.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserChangeActivation", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserChangeActivationResponse")]
        void UserChangeActivation(System.Collections.Generic.List<System.Guid> userIds, bool isActive);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserChangeActivation", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserChangeActivationResponse")]
        System.Threading.Tasks.Task UserChangeActivationAsync(System.Collections.Generic.List<System.Guid> userIds, bool isActive);

        /// <summary>
        /// This operation and the two after it take the same username and password. They differ
        /// only in what comes back: a bool, an OperationResultStatus, or a DtoUser.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserVerifyInUsernamePasswordModeBoolean", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserVerifyInUsernamePasswordModeBooleanResponse")]
        bool UserVerifyInUsernamePasswordModeBoolean(string username, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserVerifyInUsernamePasswordModeBoolean", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserVerifyInUsernamePasswordModeBooleanResponse")]
        System.Threading.Tasks.Task<bool> UserVerifyInUsernamePasswordModeBooleanAsync(string username, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserVerifyInUsernamePasswordModeStatus", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserVerifyInUsernamePasswordModeStatusResponse")]
        Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus UserVerifyInUsernamePasswordModeStatus(string username, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserVerifyInUsernamePasswordModeStatus", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserVerifyInUsernamePasswordModeStatusResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus> UserVerifyInUsernamePasswordModeStatusAsync(string username, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserVerifyInUsernamePasswordMode", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserVerifyInUsernamePasswordModeResponse")]
        Dalnoro.SharedConcepts.Dto.DtoUser UserVerifyInUsernamePasswordMode(string username, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserVerifyInUsernamePasswordMode", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserVerifyInUsernamePasswordModeResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUser> UserVerifyInUsernamePasswordModeAsync(string username, string password);

        /// <summary>
        /// The Active Directory forms take only a username, with no password parameter. Like the
        /// username-and-password forms, they come as bool, OperationResultStatus and DtoUser
        /// variants.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserVerifyInActiveDirectoryModeBoolean", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserVerifyInActiveDirectoryModeBooleanResponse")]
        bool UserVerifyInActiveDirectoryModeBoolean(string username);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserVerifyInActiveDirectoryModeBoolean", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserVerifyInActiveDirectoryModeBooleanResponse")]
        System.Threading.Tasks.Task<bool> UserVerifyInActiveDirectoryModeBooleanAsync(string username);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserVerifyInActiveDirectoryModeStatus", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserVerifyInActiveDirectoryModeStatusResponse")]
        Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus UserVerifyInActiveDirectoryModeStatus(string username);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserVerifyInActiveDirectoryModeStatus", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserVerifyInActiveDirectoryModeStatusResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus> UserVerifyInActiveDirectoryModeStatusAsync(string username);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserVerifyInActiveDirectoryMode", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserVerifyInActiveDirectoryModeResponse")]
        Dalnoro.SharedConcepts.Dto.DtoUser UserVerifyInActiveDirectoryMode(string username);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserVerifyInActiveDirectoryMode", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserVerifyInActiveDirectoryModeResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUser> UserVerifyInActiveDirectoryModeAsync(string username);

        /// <summary>
        /// UserChangePassword takes a username and a new password only, with no old password.
        /// ChangePasswordByUser below takes the old password as well.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserChangePassword", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserChangePasswordResponse")]
        void UserChangePassword(string username, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserChangePassword", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserChangePasswordResponse")]
        System.Threading.Tasks.Task UserChangePasswordAsync(string username, string password);

        /// <summary>
        /// The old password comes before the new one, and both are strings. Swapping them still
        /// compiles, so keep the argument order at every call site.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ChangePasswordByUser", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ChangePasswordByUserResponse")]
        void ChangePasswordByUser(string username, string oldPassword, string newPassword);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ChangePasswordByUser", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ChangePasswordByUserResponse")]
        System.Threading.Tasks.Task ChangePasswordByUserAsync(string username, string oldPassword, string newPassword);

        /// <summary>
        /// UserGetByUsername sends only the username and returns a DtoUser deserialized from the
        /// reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserGetByUsername", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserGetByUsernameResponse")]
        Dalnoro.SharedConcepts.Dto.DtoUser UserGetByUsername(string username);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserGetByUsername", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserGetByUsernameResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUser> UserGetByUsernameAsync(string username);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserGetListForExpireDate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserGetListForExpireDateResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserExpireDate> UserGetListForExpireDate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserGetListForExpireDate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserGetListForExpireDateResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserExpireDate>> UserGetListForExpireDateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        /// <summary>
        /// UserSaveForExpireDate returns one bool for the whole list of items sent, not a result
        /// per item.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserSaveForExpireDate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/UserSaveForExpireDateResponse")]
        bool UserSaveForExpireDate(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserExpireDate> itemsForSave);
    }
}
