#pragma warning disable 1591

// The operations that ResourceInformationServiceClient.2.cs calls on its channel.
namespace Dalnoro.ServiceProxy.ResourceInformationService {

    public partial interface IResourceInformationService {

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PersonGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/PersonGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int PersonGetCount(Dalnoro.SharedConcepts.FilterDefinition.PersonFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PersonGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/PersonGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> PersonGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.PersonFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PersonAdd", ReplyAction="http://tempuri.org/IResourceInformationService/PersonAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoPerson PersonAdd(Dalnoro.SharedConcepts.Dto.DtoPerson entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PersonAdd", ReplyAction="http://tempuri.org/IResourceInformationService/PersonAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoPerson> PersonAddAsync(Dalnoro.SharedConcepts.Dto.DtoPerson entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PersonEdit", ReplyAction="http://tempuri.org/IResourceInformationService/PersonEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool PersonEdit(Dalnoro.SharedConcepts.Dto.DtoPerson entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PersonEdit", ReplyAction="http://tempuri.org/IResourceInformationService/PersonEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> PersonEditAsync(Dalnoro.SharedConcepts.Dto.DtoPerson entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PersonDelete", ReplyAction="http://tempuri.org/IResourceInformationService/PersonDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool PersonDelete(string id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PersonDelete", ReplyAction="http://tempuri.org/IResourceInformationService/PersonDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> PersonDeleteAsync(string id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GuestCarGetList", ReplyAction="http://tempuri.org/IResourceInformationService/GuestCarGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGuestCar> GuestCarGetList(Dalnoro.SharedConcepts.FilterDefinition.GuestCarFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.GuestCarSortEnumeration>> sorts);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GuestCarGetList", ReplyAction="http://tempuri.org/IResourceInformationService/GuestCarGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGuestCar>> GuestCarGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.GuestCarFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.GuestCarSortEnumeration>> sorts);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GuestCarGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/GuestCarGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int GuestCarGetCount(Dalnoro.SharedConcepts.FilterDefinition.GuestCarFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GuestCarGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/GuestCarGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> GuestCarGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.GuestCarFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GuestCarAdd", ReplyAction="http://tempuri.org/IResourceInformationService/GuestCarAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoGuestCar GuestCarAdd(Dalnoro.SharedConcepts.Dto.DtoGuestCar entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GuestCarAdd", ReplyAction="http://tempuri.org/IResourceInformationService/GuestCarAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoGuestCar> GuestCarAddAsync(Dalnoro.SharedConcepts.Dto.DtoGuestCar entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GuestCarEdit", ReplyAction="http://tempuri.org/IResourceInformationService/GuestCarEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool GuestCarEdit(Dalnoro.SharedConcepts.Dto.DtoGuestCar entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GuestCarEdit", ReplyAction="http://tempuri.org/IResourceInformationService/GuestCarEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> GuestCarEditAsync(Dalnoro.SharedConcepts.Dto.DtoGuestCar entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GuestCarDelete", ReplyAction="http://tempuri.org/IResourceInformationService/GuestCarDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool GuestCarDelete(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GuestCarDelete", ReplyAction="http://tempuri.org/IResourceInformationService/GuestCarDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> GuestCarDeleteAsync(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/IncludedItemGetList", ReplyAction="http://tempuri.org/IResourceInformationService/IncludedItemGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoIncludedItem> IncludedItemGetList(Dalnoro.SharedConcepts.FilterDefinition.IncludedItemFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.IncludedItemSortEnumeration>> sorts);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/IncludedItemGetList", ReplyAction="http://tempuri.org/IResourceInformationService/IncludedItemGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoIncludedItem>> IncludedItemGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.IncludedItemFilter filter, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo pageInfo, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.IncludedItemSortEnumeration>> sorts);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/IncludedItemGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/IncludedItemGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int IncludedItemGetCount(Dalnoro.SharedConcepts.FilterDefinition.IncludedItemFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/IncludedItemGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/IncludedItemGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> IncludedItemGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.IncludedItemFilter filter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/IncludedItemAdd", ReplyAction="http://tempuri.org/IResourceInformationService/IncludedItemAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoIncludedItem IncludedItemAdd(Dalnoro.SharedConcepts.Dto.DtoIncludedItem entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/IncludedItemAdd", ReplyAction="http://tempuri.org/IResourceInformationService/IncludedItemAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoIncludedItem> IncludedItemAddAsync(Dalnoro.SharedConcepts.Dto.DtoIncludedItem entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/IncludedItemEdit", ReplyAction="http://tempuri.org/IResourceInformationService/IncludedItemEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool IncludedItemEdit(Dalnoro.SharedConcepts.Dto.DtoIncludedItem entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/IncludedItemEdit", ReplyAction="http://tempuri.org/IResourceInformationService/IncludedItemEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> IncludedItemEditAsync(Dalnoro.SharedConcepts.Dto.DtoIncludedItem entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/IncludedItemDelete", ReplyAction="http://tempuri.org/IResourceInformationService/IncludedItemDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool IncludedItemDelete(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/IncludedItemDelete", ReplyAction="http://tempuri.org/IResourceInformationService/IncludedItemDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> IncludedItemDeleteAsync(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SendMail", ReplyAction="http://tempuri.org/IResourceInformationService/SendMailResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SendMail(string toAddress, string subject, string body);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SendMail", ReplyAction="http://tempuri.org/IResourceInformationService/SendMailResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task SendMailAsync(string toAddress, string subject, string body);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SendSms", ReplyAction="http://tempuri.org/IResourceInformationService/SendSmsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SendSms(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoShortMessageContent> shortMessageContents);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SendSms", ReplyAction="http://tempuri.org/IResourceInformationService/SendSmsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task SendSmsAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoShortMessageContent> shortMessageContents);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MessageGetList", ReplyAction="http://tempuri.org/IResourceInformationService/MessageGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMessage> MessageGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMessage> predicate, bool GetUnread);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MessageGetList", ReplyAction="http://tempuri.org/IResourceInformationService/MessageGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoMessage>> MessageGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMessage> predicate, bool GetUnread);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MessageGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/MessageGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int MessageGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMessage> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MessageGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/MessageGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> MessageGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoMessage> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MessageAdd", ReplyAction="http://tempuri.org/IResourceInformationService/MessageAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoMessage MessageAdd(Dalnoro.SharedConcepts.Dto.DtoMessage entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MessageAdd", ReplyAction="http://tempuri.org/IResourceInformationService/MessageAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoMessage> MessageAddAsync(Dalnoro.SharedConcepts.Dto.DtoMessage entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MarkMessageAsRead", ReplyAction="http://tempuri.org/IResourceInformationService/MarkMessageAsReadResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void MarkMessageAsRead(long messageId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MarkMessageAsRead", ReplyAction="http://tempuri.org/IResourceInformationService/MarkMessageAsReadResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task MarkMessageAsReadAsync(long messageId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MessageDelete", ReplyAction="http://tempuri.org/IResourceInformationService/MessageDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void MessageDelete(long messageId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/MessageDelete", ReplyAction="http://tempuri.org/IResourceInformationService/MessageDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task MessageDeleteAsync(long messageId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ShiftEdit", ReplyAction="http://tempuri.org/IResourceInformationService/ShiftEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoShift ShiftEdit(Dalnoro.SharedConcepts.Dto.DtoShift entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ShiftEdit", ReplyAction="http://tempuri.org/IResourceInformationService/ShiftEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoShift> ShiftEditAsync(Dalnoro.SharedConcepts.Dto.DtoShift entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ShiftDelete", ReplyAction="http://tempuri.org/IResourceInformationService/ShiftDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoShiftDependancy ShiftDelete(short shiftNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ShiftDelete", ReplyAction="http://tempuri.org/IResourceInformationService/ShiftDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoShiftDependancy> ShiftDeleteAsync(short shiftNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ShiftGetNextShiftNumber", ReplyAction="http://tempuri.org/IResourceInformationService/ShiftGetNextShiftNumberResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        short ShiftGetNextShiftNumber();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ShiftGetNextShiftNumber", ReplyAction="http://tempuri.org/IResourceInformationService/ShiftGetNextShiftNumberResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<short> ShiftGetNextShiftNumberAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ShiftCheckIdExistent", ReplyAction="http://tempuri.org/IResourceInformationService/ShiftCheckIdExistentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool ShiftCheckIdExistent(short id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ShiftCheckIdExistent", ReplyAction="http://tempuri.org/IResourceInformationService/ShiftCheckIdExistentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> ShiftCheckIdExistentAsync(short id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ShiftChangeNumber", ReplyAction="http://tempuri.org/IResourceInformationService/ShiftChangeNumberResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void ShiftChangeNumber(short oldShiftNumber, short newShiftNumber, bool deactiveShift);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ShiftChangeNumber", ReplyAction="http://tempuri.org/IResourceInformationService/ShiftChangeNumberResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task ShiftChangeNumberAsync(short oldShiftNumber, short newShiftNumber, bool deactiveShift);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GetTimeSheetExcel", ReplyAction="http://tempuri.org/IResourceInformationService/GetTimeSheetExcelResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        byte[] GetTimeSheetExcel(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.Dto.DtoDataOrganizerConfiguration config, Dalnoro.SharedConcepts.Dto.DtoCalculationSummaryStatusExcelInfo excelInfo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GetTimeSheetExcel", ReplyAction="http://tempuri.org/IResourceInformationService/GetTimeSheetExcelResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<byte[]> GetTimeSheetExcelAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate, Dalnoro.SharedConcepts.Dto.DtoDataOrganizerConfiguration config, Dalnoro.SharedConcepts.Dto.DtoCalculationSummaryStatusExcelInfo excelInfo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SampleGetList", ReplyAction="http://tempuri.org/IResourceInformationService/SampleGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSampleStandardFormat> SampleGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSample> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SampleGetList", ReplyAction="http://tempuri.org/IResourceInformationService/SampleGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSampleStandardFormat>> SampleGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSample> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SampleGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/SampleGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int SampleGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSample> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SampleGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/SampleGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> SampleGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSample> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SampleAdd", ReplyAction="http://tempuri.org/IResourceInformationService/SampleAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoSampleStandardFormat SampleAdd(Dalnoro.SharedConcepts.Dto.DtoSampleStandardFormat entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SampleAdd", ReplyAction="http://tempuri.org/IResourceInformationService/SampleAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoSampleStandardFormat> SampleAddAsync(Dalnoro.SharedConcepts.Dto.DtoSampleStandardFormat entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SampleEdit", ReplyAction="http://tempuri.org/IResourceInformationService/SampleEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoSampleStandardFormat SampleEdit(Dalnoro.SharedConcepts.Dto.DtoSampleStandardFormat entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SampleEdit", ReplyAction="http://tempuri.org/IResourceInformationService/SampleEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoSampleStandardFormat> SampleEditAsync(Dalnoro.SharedConcepts.Dto.DtoSampleStandardFormat entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SampleDelete", ReplyAction="http://tempuri.org/IResourceInformationService/SampleDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SampleDelete(int sampleCode);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SampleDelete", ReplyAction="http://tempuri.org/IResourceInformationService/SampleDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task SampleDeleteAsync(int sampleCode);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SampleGetNextId", ReplyAction="http://tempuri.org/IResourceInformationService/SampleGetNextIdResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int SampleGetNextId();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SampleGetNextId", ReplyAction="http://tempuri.org/IResourceInformationService/SampleGetNextIdResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> SampleGetNextIdAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SampleCheckIdExistent", ReplyAction="http://tempuri.org/IResourceInformationService/SampleCheckIdExistentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool SampleCheckIdExistent(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SampleCheckIdExistent", ReplyAction="http://tempuri.org/IResourceInformationService/SampleCheckIdExistentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> SampleCheckIdExistentAsync(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserAccessGroupAdd", ReplyAction="http://tempuri.org/IResourceInformationService/UserAccessGroupAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup UserAccessGroupAdd(Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserAccessGroupAdd", ReplyAction="http://tempuri.org/IResourceInformationService/UserAccessGroupAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup> UserAccessGroupAddAsync(Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserAccessGroupEdit", ReplyAction="http://tempuri.org/IResourceInformationService/UserAccessGroupEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup UserAccessGroupEdit(Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserAccessGroupEdit", ReplyAction="http://tempuri.org/IResourceInformationService/UserAccessGroupEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup> UserAccessGroupEditAsync(Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserAccessGroupMerge", ReplyAction="http://tempuri.org/IResourceInformationService/UserAccessGroupMergeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void UserAccessGroupMerge(int sourceAccessGroupId, int destinationAccessGroupId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserAccessGroupMerge", ReplyAction="http://tempuri.org/IResourceInformationService/UserAccessGroupMergeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task UserAccessGroupMergeAsync(int sourceAccessGroupId, int destinationAccessGroupId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserAccessGroupDelete", ReplyAction="http://tempuri.org/IResourceInformationService/UserAccessGroupDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void UserAccessGroupDelete(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserAccessGroupDelete", ReplyAction="http://tempuri.org/IResourceInformationService/UserAccessGroupDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task UserAccessGroupDeleteAsync(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserAccessGroupGetList", ReplyAction="http://tempuri.org/IResourceInformationService/UserAccessGroupGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup> UserAccessGroupGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserAccessGroupGetList", ReplyAction="http://tempuri.org/IResourceInformationService/UserAccessGroupGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup>> UserAccessGroupGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserAccessGroupGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/UserAccessGroupGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int UserAccessGroupGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserAccessGroupGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/UserAccessGroupGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> UserAccessGroupGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserActivitySave", ReplyAction="http://tempuri.org/IResourceInformationService/UserActivitySaveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoUserActivity UserActivitySave(Dalnoro.SharedConcepts.Dto.DtoUserActivity entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserActivitySave", ReplyAction="http://tempuri.org/IResourceInformationService/UserActivitySaveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUserActivity> UserActivitySaveAsync(Dalnoro.SharedConcepts.Dto.DtoUserActivity entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserActivityGetList", ReplyAction="http://tempuri.org/IResourceInformationService/UserActivityGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserActivity> UserActivityGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserActivity> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserActivityGetList", ReplyAction="http://tempuri.org/IResourceInformationService/UserActivityGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserActivity>> UserActivityGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserActivity> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserActivityGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/UserActivityGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int UserActivityGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserActivity> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserActivityGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/UserActivityGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> UserActivityGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserActivity> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserActivityGetDetail", ReplyAction="http://tempuri.org/IResourceInformationService/UserActivityGetDetailResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoUserActivityDetail UserActivityGetDetail(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserActivityGetDetail", ReplyAction="http://tempuri.org/IResourceInformationService/UserActivityGetDetailResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUserActivityDetail> UserActivityGetDetailAsync(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserProfileSave", ReplyAction="http://tempuri.org/IResourceInformationService/UserProfileSaveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserProfile> UserProfileSave(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserProfile> userProfiles);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserProfileSave", ReplyAction="http://tempuri.org/IResourceInformationService/UserProfileSaveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserProfile>> UserProfileSaveAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserProfile> userProfiles);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserProfileGetList", ReplyAction="http://tempuri.org/IResourceInformationService/UserProfileGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserProfile> UserProfileGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserProfile> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserProfileGetList", ReplyAction="http://tempuri.org/IResourceInformationService/UserProfileGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserProfile>> UserProfileGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserProfile> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserProfileGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/UserProfileGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int UserProfileGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserProfile> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserProfileGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/UserProfileGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> UserProfileGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUserProfile> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/VerifyUserAndApplication", ReplyAction="http://tempuri.org/IResourceInformationService/VerifyUserAndApplicationResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool VerifyUserAndApplication(System.Guid userId, string username, Dalnoro.SharedConcepts.DalnoroDefinitions.ApplicationEnum applicationEnum);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/VerifyUserAndApplication", ReplyAction="http://tempuri.org/IResourceInformationService/VerifyUserAndApplicationResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> VerifyUserAndApplicationAsync(System.Guid userId, string username, Dalnoro.SharedConcepts.DalnoroDefinitions.ApplicationEnum applicationEnum);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserCreateBulk", ReplyAction="http://tempuri.org/IResourceInformationService/UserCreateBulkResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int UserCreateBulk(Dalnoro.SharedConcepts.DalnoroDefinitions.ApplicationEnum applicationEnum, Dalnoro.SharedConcepts.DalnoroDefinitions.OnlyUdaEnumeration onlyUda, bool baseOnNationalCode, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserCreateBulk", ReplyAction="http://tempuri.org/IResourceInformationService/UserCreateBulkResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> UserCreateBulkAsync(Dalnoro.SharedConcepts.DalnoroDefinitions.ApplicationEnum applicationEnum, Dalnoro.SharedConcepts.DalnoroDefinitions.OnlyUdaEnumeration onlyUda, bool baseOnNationalCode, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserCountOfUserNotDefined", ReplyAction="http://tempuri.org/IResourceInformationService/UserCountOfUserNotDefinedResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int UserCountOfUserNotDefined();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserCountOfUserNotDefined", ReplyAction="http://tempuri.org/IResourceInformationService/UserCountOfUserNotDefinedResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> UserCountOfUserNotDefinedAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserGetList", ReplyAction="http://tempuri.org/IResourceInformationService/UserGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUser> UserGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserGetList", ReplyAction="http://tempuri.org/IResourceInformationService/UserGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUser>> UserGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/UserGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int UserGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/UserGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> UserGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserSummaryInformationGetList", ReplyAction="http://tempuri.org/IResourceInformationService/UserSummaryInformationGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserSummaryInformation> UserSummaryInformationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserSummaryInformationGetList", ReplyAction="http://tempuri.org/IResourceInformationService/UserSummaryInformationGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserSummaryInformation>> UserSummaryInformationGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserExtendedInformationGetList", ReplyAction="http://tempuri.org/IResourceInformationService/UserExtendedInformationGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserExtendedInformation> UserExtendedInformationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserExtendedInformationGetList", ReplyAction="http://tempuri.org/IResourceInformationService/UserExtendedInformationGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserExtendedInformation>> UserExtendedInformationGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserAdd", ReplyAction="http://tempuri.org/IResourceInformationService/UserAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoUser UserAdd(Dalnoro.SharedConcepts.Dto.DtoUser entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserAdd", ReplyAction="http://tempuri.org/IResourceInformationService/UserAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUser> UserAddAsync(Dalnoro.SharedConcepts.Dto.DtoUser entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserEdit", ReplyAction="http://tempuri.org/IResourceInformationService/UserEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoUser UserEdit(Dalnoro.SharedConcepts.Dto.DtoUser entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserEdit", ReplyAction="http://tempuri.org/IResourceInformationService/UserEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUser> UserEditAsync(Dalnoro.SharedConcepts.Dto.DtoUser entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserDelete", ReplyAction="http://tempuri.org/IResourceInformationService/UserDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void UserDelete(System.Guid userId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserDelete", ReplyAction="http://tempuri.org/IResourceInformationService/UserDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task UserDeleteAsync(System.Guid userId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserChangeActivation", ReplyAction="http://tempuri.org/IResourceInformationService/UserChangeActivationResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void UserChangeActivation(System.Collections.Generic.List<System.Guid> userIds, bool isActive);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserChangeActivation", ReplyAction="http://tempuri.org/IResourceInformationService/UserChangeActivationResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task UserChangeActivationAsync(System.Collections.Generic.List<System.Guid> userIds, bool isActive);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserVerifyInUsernamePasswordModeBoolean", ReplyAction="http://tempuri.org/IResourceInformationService/UserVerifyInUsernamePasswordModeBooleanResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool UserVerifyInUsernamePasswordModeBoolean(string username, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserVerifyInUsernamePasswordModeBoolean", ReplyAction="http://tempuri.org/IResourceInformationService/UserVerifyInUsernamePasswordModeBooleanResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> UserVerifyInUsernamePasswordModeBooleanAsync(string username, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserVerifyInUsernamePasswordModeStatus", ReplyAction="http://tempuri.org/IResourceInformationService/UserVerifyInUsernamePasswordModeStatusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus UserVerifyInUsernamePasswordModeStatus(string username, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserVerifyInUsernamePasswordModeStatus", ReplyAction="http://tempuri.org/IResourceInformationService/UserVerifyInUsernamePasswordModeStatusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus> UserVerifyInUsernamePasswordModeStatusAsync(string username, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserVerifyInUsernamePasswordMode", ReplyAction="http://tempuri.org/IResourceInformationService/UserVerifyInUsernamePasswordModeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoUser UserVerifyInUsernamePasswordMode(string username, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserVerifyInUsernamePasswordMode", ReplyAction="http://tempuri.org/IResourceInformationService/UserVerifyInUsernamePasswordModeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUser> UserVerifyInUsernamePasswordModeAsync(string username, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserVerifyInActiveDirectoryModeBoolean", ReplyAction="http://tempuri.org/IResourceInformationService/UserVerifyInActiveDirectoryModeBooleanResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool UserVerifyInActiveDirectoryModeBoolean(string username);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserVerifyInActiveDirectoryModeBoolean", ReplyAction="http://tempuri.org/IResourceInformationService/UserVerifyInActiveDirectoryModeBooleanResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> UserVerifyInActiveDirectoryModeBooleanAsync(string username);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserVerifyInActiveDirectoryModeStatus", ReplyAction="http://tempuri.org/IResourceInformationService/UserVerifyInActiveDirectoryModeStatusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus UserVerifyInActiveDirectoryModeStatus(string username);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserVerifyInActiveDirectoryModeStatus", ReplyAction="http://tempuri.org/IResourceInformationService/UserVerifyInActiveDirectoryModeStatusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus> UserVerifyInActiveDirectoryModeStatusAsync(string username);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserVerifyInActiveDirectoryMode", ReplyAction="http://tempuri.org/IResourceInformationService/UserVerifyInActiveDirectoryModeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoUser UserVerifyInActiveDirectoryMode(string username);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserVerifyInActiveDirectoryMode", ReplyAction="http://tempuri.org/IResourceInformationService/UserVerifyInActiveDirectoryModeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUser> UserVerifyInActiveDirectoryModeAsync(string username);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserChangePassword", ReplyAction="http://tempuri.org/IResourceInformationService/UserChangePasswordResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void UserChangePassword(string username, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserChangePassword", ReplyAction="http://tempuri.org/IResourceInformationService/UserChangePasswordResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task UserChangePasswordAsync(string username, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ChangePasswordByUser", ReplyAction="http://tempuri.org/IResourceInformationService/ChangePasswordByUserResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void ChangePasswordByUser(string username, string oldPassword, string newPassword);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ChangePasswordByUser", ReplyAction="http://tempuri.org/IResourceInformationService/ChangePasswordByUserResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task ChangePasswordByUserAsync(string username, string oldPassword, string newPassword);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserGetByUsername", ReplyAction="http://tempuri.org/IResourceInformationService/UserGetByUsernameResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoUser UserGetByUsername(string username);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserGetByUsername", ReplyAction="http://tempuri.org/IResourceInformationService/UserGetByUsernameResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUser> UserGetByUsernameAsync(string username);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserGetListForExpireDate", ReplyAction="http://tempuri.org/IResourceInformationService/UserGetListForExpireDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserExpireDate> UserGetListForExpireDate(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserGetListForExpireDate", ReplyAction="http://tempuri.org/IResourceInformationService/UserGetListForExpireDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserExpireDate>> UserGetListForExpireDateAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoUser> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/UserSaveForExpireDate", ReplyAction="http://tempuri.org/IResourceInformationService/UserSaveForExpireDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool UserSaveForExpireDate(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserExpireDate> itemsForSave);
    }
}
