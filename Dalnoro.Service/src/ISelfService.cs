/*
 * Declares the WCF service contract for the self-service side. Every operation is request-reply,
 * and each can return a typed fault that carries OperationResultInformation. Most employee and
 * user features share one shape: a GetList and GetCount pair taking the same
 * ServicePredicateBuilder filter, so a caller can send one filter to both; a Save taking edited
 * DTOs; and a BulkSave taking a predicate plus field and value pairs. Other groups read parameters
 * and logos, answer shift and attendance questions for an employee number and date, manage users,
 * and serve visit cards and visitors.
 */
namespace Dalnoro.Service
{
   using System;
   using System.Collections.Generic;
   using System.ServiceModel;
   using Dalnoro.SharedConcepts.Dto;
   using Dalnoro.Common.Predicate;

   using Dalnoro.SharedConcepts.FilterDefinition;
   using Dalnoro.SharedConcepts.DalnoroDefinitions;
   using Dalnoro.SharedConcepts.SelfDto;
   using Dalnoro.SharedConcepts.GeneralDefinitions;
   using Dalnoro.SharedConcepts.SelfDefinitions;



   /// <summary>
   /// Name and Namespace fix the contract's identity in the WSDL and in each SOAP action. Renaming
   /// the interface in code leaves the wire contract unchanged, but editing either value breaks
   /// clients generated against the current one. The interface has no access modifier, so it is
   /// internal to its assembly.
   /// </summary>
   [ServiceContract(
   Namespace = "http://www.vendor.example/ISelfService", Name = "ISelfService")]

   interface ISelfService
   {


      #region ParamFile
      /// <summary>
      /// Every operation repeats this OperationContract and FaultContract pair. An operation
      /// without the FaultContract line could not send OperationResultInformation as typed detail,
      /// so its clients would stop receiving FaultException&lt;OperationResultInformation&gt;. The
      /// fault detail uses its own namespace, separate from the contract namespace above.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      DtoSelfParamFile ParamFileGetSelfParams(int branchCode);

      /// <summary>
      /// Takes no arguments, so unlike ParamFileGetSelfParams the settings it returns cannot depend
      /// on a branch code sent by the caller.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      Dalnoro.SharedConcepts.GeneralDefinitions.DtoShortMessageConfig ParamFileGetShortMessageConfig();

      /// <summary>
      /// Takes several branch codes and returns one list, so a client loads logos for many branches
      /// in a single round trip. The contract itself promises neither one entry per code nor any
      /// ordering.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<DtoBranchConfigLogo> ParamFileGetLogo(List<int> branchCodes);

      /// <summary>
      /// The logo travels as a raw byte array, which is subject to the binding's reader quotas such
      /// as maxArrayLength. A large image can fail to deserialize unless those quotas are raised
      /// where the message is read.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      byte[] ParamFileGetHoldingLogo();
      #endregion ParamFile
      #region Section
      /// <summary>
      /// The list and count take the same predicate type, so a pager can send one filter object to
      /// both calls.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<DtoSelfSection> SectionGetList(ServicePredicateBuilder<DtoSelfSection> predicate);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      int SectionGetCount(ServicePredicateBuilder<DtoSelfSection> predicate);
      #endregion Section
      #region SelfShift
      /// <summary>
      /// Shifts follow the same list and count pairing as sections, over DtoSelfShift.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<DtoSelfShift> SelfShiftGetList(ServicePredicateBuilder<DtoSelfShift> predicate);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      int SelfShiftGetCount(ServicePredicateBuilder<DtoSelfShift> predicate);

      /// <summary>
      /// Returns only the shift numbers, as short values, for the shifts the predicate selects.
      /// This avoids shipping full DtoSelfShift objects when a client needs only identifiers.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<short> SelfShiftGetListForSelfShiftNumber(ServicePredicateBuilder<DtoSelfShift> predicate);

      /// <summary>
      /// WCF serializes the argument, so server-side changes never reach the client's own object.
      /// The client must use the returned DtoSelfShift to see values the server filled in.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      DtoSelfShift SelfShiftEdit(DtoSelfShift entity);
      #endregion


      #region EmployeeInfo
      /// <summary>
      /// Like SelfShiftEdit, both this and EmployeeEdit hand back a DtoSelfEmployee, and the client
      /// should replace its local copy with the returned one.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      DtoSelfEmployee EmployeeAddMehmanCard(DtoSelfEmployee entity);
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      DtoSelfEmployee EmployeeEdit(DtoSelfEmployee entity);
      /// <summary>
      /// Takes a list of int employee numbers. The List&lt;int&gt; results of
      /// EmployeeGetListForEmployeeNumber have the same type and can be passed straight in.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<DtoEmployeeImageAndThumbnail> EmployeeGetImageAndThumbnail(List<int> employeeNumbers);
      /// <summary>
      /// Takes the same DtoSelfEmployee predicate as EmployeeGetList but returns
      /// DtoSelfEmployeeSummaryInformation rows instead of full employee DTOs.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<DtoSelfEmployeeSummaryInformation> EmployeeGetListForEmployeeSummaryInfo(ServicePredicateBuilder<DtoSelfEmployee> predicate);

      /// <summary>
      /// Each WithNotFilter operation here has the same parameters and return type as its
      /// counterpart without the suffix, so a client chooses between them only by name. Changing
      /// one signature means deciding whether its twin must change as well.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<DtoSelfEmployeeSummaryInformation> EmployeeGetListForEmployeeSummaryInfoWithNotFilter(ServicePredicateBuilder<DtoSelfEmployee> predicate);
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<DtoSelfEmployee> EmployeeGetList(ServicePredicateBuilder<DtoSelfEmployee> predicate);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<DtoSelfEmployee> EmployeeGetListWithNotFilter(ServicePredicateBuilder<DtoSelfEmployee> predicate);

      /// <summary>
      /// Reads employees for Mehman cards with the ordinary employee predicate. It shares its
      /// return type with EmployeeGetList.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<DtoSelfEmployee> EmployeeGetMehmanCard(ServicePredicateBuilder<DtoSelfEmployee> predicate);


      /// <summary>
      /// Returns only int values for the selected employees. These feed list-taking operations such
      /// as EmployeeGetImageAndThumbnail and DataOrganizerGetPersonelShift.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<int> EmployeeGetListForEmployeeNumber(ServicePredicateBuilder<DtoSelfEmployee> predicate);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<int> EmployeeGetListForEmployeeNumberWithNotFilter(ServicePredicateBuilder<DtoSelfEmployee> predicate);

      /// <summary>
      /// The count and the list are separate round trips with nothing tying them together. Rows
      /// changed between the two calls can make the total disagree with the pages a client already
      /// fetched.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      int EmployeeGetCount(ServicePredicateBuilder<DtoSelfEmployee> predicate);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      int EmployeeGetCountWithNotFilter(ServicePredicateBuilder<DtoSelfEmployee> predicate);

      /// <summary>
      /// Works on one employee number rather than a predicate and returns a single
      /// DtoSelfEmployeeIoControlData, not a list.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      DtoSelfEmployeeIoControlData EmployeeGetIoControlData(int employeeNumber);
      #endregion
      #region Meal

      /// <summary>
      /// The Meals region opens a pattern repeated by PayMethod, IoControl, MealsValid, MinHozoor
      /// and Device. Each has a list and count over the employee predicate returning a
      /// feature-specific DTO, a save of edited rows, and a bulk save.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<DtoEmployeeMealsCount> EmployeeGetListForMealsCount(ServicePredicateBuilder<DtoSelfEmployee> predicate);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      int EmployeeGetCountForMealsCount(ServicePredicateBuilder<DtoSelfEmployee> predicate);

      /// <summary>
      /// All edited rows travel in one message and come back as one bool, so a false result does
      /// not say which row was rejected.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      bool EmployeeSaveForMealsCount(List<DtoEmployeeMealsCount> itemsForSave);

      /// <summary>
      /// The update is described by a filter plus field and value pairs instead of loaded rows.
      /// Fields are named by string, so a renamed DTO property is not caught at compile time.
      /// Values are typed object, so each must be of a type the serializer can resolve, or the
      /// message cannot be serialized.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      bool EmployeeBulkSaveForMealsCount(ServicePredicateBuilder<DtoSelfEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate);

      #endregion
      #region MaxMealsForPerson
      /// <summary>
      /// MaxMealsForPerson offers only this bulk form. Its region has no list, count or row-by-row
      /// save.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      bool EmployeeBulkSaveForMaxMealsDetails(ServicePredicateBuilder<DtoSelfEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate);
      #endregion
      #region Presale
      /// <summary>
      /// Presale has two DTO shapes, an account shape and a presale shape, each with its own list,
      /// count and save. Only the presale shape also has a bulk save.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<DtoSelfEmployeePresaleAccount> EmployeeGetListForPresaleAccount(ServicePredicateBuilder<DtoSelfEmployee> predicate);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      int EmployeeGetCountForPresaleAccount(ServicePredicateBuilder<DtoSelfEmployee> predicate);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      bool EmployeeSaveForPresaleAccount(List<DtoSelfEmployeePresaleAccount> itemsForSave);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<DtoSelfEmployeePresale> EmployeeGetListForPresale(ServicePredicateBuilder<DtoSelfEmployee> predicate);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      int EmployeeGetCountForPresale(ServicePredicateBuilder<DtoSelfEmployee> predicate);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      bool EmployeeSaveForPresale(List<DtoSelfEmployeePresale> itemsForSave);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      bool EmployeeBulkSaveForPresale(ServicePredicateBuilder<DtoSelfEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate);

      #endregion
      #region PayMethod
      /// <summary>
      /// PayMethod keeps the Meals pattern exactly: list, count, save of edited
      /// DtoSelfEmployeePayMethod rows, and a predicate-driven bulk save.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<DtoSelfEmployeePayMethod> EmployeeGetListForPayMethod(ServicePredicateBuilder<DtoSelfEmployee> predicate);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      int EmployeeGetCountForPayMethod(ServicePredicateBuilder<DtoSelfEmployee> predicate);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      bool EmployeeSaveForPayMethod(List<DtoSelfEmployeePayMethod> itemsForSave);
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      bool EmployeeBulkSaveForPayMethod(ServicePredicateBuilder<DtoSelfEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate);

      #endregion
      #region IOControl
      /// <summary>
      /// IoControl rows use DtoSelfEmployeeIoControl. This is a different type from the
      /// single-employee DtoSelfEmployeeIoControlData returned by EmployeeGetIoControlData.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<DtoSelfEmployeeIoControl> EmployeeGetListForIoControl(ServicePredicateBuilder<DtoSelfEmployee> predicate);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      int EmployeeGetCountForIoControl(ServicePredicateBuilder<DtoSelfEmployee> predicate);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      bool EmployeeSaveForIoControl(List<DtoSelfEmployeeIoControl> itemsForSave);
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      bool EmployeeBulkSaveForIoControl(ServicePredicateBuilder<DtoSelfEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate);

      #endregion
      #region MealsValid
      /// <summary>
      /// MealsValid repeats the same four-operation shape with DtoSelfEmployeeMealsValid.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<DtoSelfEmployeeMealsValid> EmployeeGetListForMealsValid(ServicePredicateBuilder<DtoSelfEmployee> predicate);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      int EmployeeGetCountForMealsValid(ServicePredicateBuilder<DtoSelfEmployee> predicate);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      bool EmployeeSaveForMealsValid(List<DtoSelfEmployeeMealsValid> itemsForSave);
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      bool EmployeeBulkSaveForMealsValid(ServicePredicateBuilder<DtoSelfEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate);

      #endregion
      #region MinHozoor
      /// <summary>
      /// MinHozoor repeats the same four-operation shape with DtoSelfEmployeeMinHozoor.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<DtoSelfEmployeeMinHozoor> EmployeeGetListForMinHozoor(ServicePredicateBuilder<DtoSelfEmployee> predicate);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      int EmployeeGetCountForMinHozoor(ServicePredicateBuilder<DtoSelfEmployee> predicate);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      bool EmployeeSaveForMinHozoor(List<DtoSelfEmployeeMinHozoor> itemsForSave);
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      bool EmployeeBulkSaveForMinHozoor(ServicePredicateBuilder<DtoSelfEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate);

      #endregion
      #region Device
      /// <summary>
      /// Returns DtoSelfEmployeeDevice, the same type returned by EmployeeTemplateGetListForDevice.
      /// Rows from either call share one shape on the client.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<DtoSelfEmployeeDevice> EmployeeGetListForDevice(ServicePredicateBuilder<DtoSelfEmployee> predicate);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      int EmployeeGetCountForDevice(ServicePredicateBuilder<DtoSelfEmployee> predicate);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      bool EmployeeSaveForDevice(List<DtoSelfEmployeeDevice> itemsForSave);
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      bool EmployeeBulkSaveForDevice(ServicePredicateBuilder<DtoSelfEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate);

      #endregion
      #region UserCardId
      /// <summary>
      /// Takes a single DtoSelfEmployeePreSaleAssistant rather than a list, and reports the outcome
      /// as a bool.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      bool EmployeeSaveForPreSaleAssistant(DtoSelfEmployeePreSaleAssistant preSaleAssistant);
      /// <summary>
      /// Unlike the other bulk saves, this one takes full employee DTOs instead of a predicate with
      /// field and value pairs. It returns an int rather than a bool.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      int EmployeeBulkSaveForUserDeviceCardId(List<DtoSelfEmployee> employees);
      #endregion
      #region EmployeeTemplate
      /// <summary>
      /// Producer and enroll standard arrive here as plain ints, while the device operations below
      /// take ProducerEnumeration and EnrollStandardEnumeration. A caller holding the enum values
      /// casts them to int for this call.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<DtoSelfEmployeeTemplate> EmployeeTemplateGetListForEmployees(List<int> employeeNumbers, int producerNumber
          , int enrollStandard);

      /// <summary>
      /// The device list and its count take identical arguments. Sending the same predicate and
      /// enum values to both keeps the page and the total describing one selection.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<DtoSelfEmployeeDevice> EmployeeTemplateGetListForDevice(ServicePredicateBuilder<DtoSelfEmployee> predicate,
          ProducerEnumeration producer, EnrollTypeEnumeration enrollType, EnrollStandardEnumeration enrollStandard);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      int EmployeeTemplateGetCountForDevice(ServicePredicateBuilder<DtoSelfEmployee> predicate,
          ProducerEnumeration producer, EnrollTypeEnumeration enrollType, EnrollStandardEnumeration enrollStandard);

      /// <summary>
      /// Although it returns void, it is not one-way. The client waits for the reply, and a failure
      /// still arrives as the typed fault.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      void EmployeeTemplateSave(List<DtoSelfEmployeeTemplate> entitiesForSave);
      /// <summary>
      /// Neighbours are taken relative to the chosen EmployeeSortEnumeration. The same current
      /// employee can therefore have different next and previous employees under different sort
      /// fields.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      DtoEmployeeNextAndPrevious EmployeeGetNextAndPrevious(int currentEmployeeNumber, EmployeeSortEnumeration sortField);

      /// <summary>
      /// Takes many employee numbers in one call and returns a list of DtoTemplateSummery.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<DtoTemplateSummery> EmployeeTemplateSummeryDetail(List<int> employeeNumbers);
      #endregion
      #region DataFile
      /// <summary>
      /// The device address is a plain string. The contract applies no format check, so whatever
      /// string the client sends reaches the service.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      bool DeviceIpExistInAttendance(string ip);
      #endregion
      #region DataOrganizer
      #region CheckHozour

      /// <summary>
      /// Both CheckHozour operations take and return List&lt;DtoCheckSelfDataFile&gt;. Parameters
      /// are serialized copies, so the client must read the returned list to see results rather
      /// than its own.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<DtoCheckSelfDataFile> DataOrganizerCheckHozourByDataFileCount(List<DtoCheckSelfDataFile> entities);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<DtoCheckSelfDataFile> DataOrganizerBatchCheckForShift(List<DtoCheckSelfDataFile> entities);
      #endregion
      #region Shift
      /// <summary>
      /// The date is DateTime?, so a client may send null. These two shift queries each reduce
      /// their answer to a single int.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      int DataOrganizerHozourTimeAtDate(int employeeNumber, DateTime? date);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      int DataOrganizerGetShiftAtDateTime(int employeeNumber, DateTime? date);

      /// <summary>
      /// Same inputs as the two calls above, but returns one
      /// DtoSelfDataOrganizerEmployeeShiftInfoInSpecificDateTime instead of a bare int.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      DtoSelfDataOrganizerEmployeeShiftInfoInSpecificDateTime DataOrganizerGetPersonnelShiftAtSpecificDateAndTime(int employeeNumber, DateTime? date);

      /// <summary>
      /// Batches many DtoSelfCheckShiftAndMorInDate checks for one empNo into a single round trip,
      /// with one result entry type per check.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<DtoSelfShiftAndMorInDateInfoResult> DataOrganizerGetPersonnelShiftAndDailyPermitAtDateTime(
          int empNo, List<DtoSelfCheckShiftAndMorInDate> checkShiftAndMorInDates);

      #endregion
      #region Employee
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      bool DataOrganizerIsPersonelPresent(int employeeNumber, DateTime? date);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<int> DataOrganizerGetPresentPersonel(DateTime? date);

      /// <summary>
      /// Adds an int term to the employee and date, and answers with PersonelByShiftResult rather
      /// than a bool. DataOrganizerGetAllowedPersonelByShift is its list form over all employees.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      PersonelByShiftResult DataOrganizerIsPersonelAllowdByShift(int employeeNumber, DateTime? date, int term);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<int> DataOrganizerGetAllowedPersonelByShift(DateTime? date, int term);

      /// <summary>
      /// Unlike its neighbours, this operation takes non-nullable start and end dates, so both
      /// bounds must always be sent.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<int> DataOrganizerGetPersonelWithShiftInInterval(DateTime startDate, DateTime endDate);
      #endregion
      #region WorkInfo
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<DtoSelfDataOrganizerEmployeeShiftInfo> DataOrganizerGetPersonelShift(List<int> employeeNumbers, DateTime? date);

      /// <summary>
      /// The list and its count take the same predicate and date, so a pager can send identical
      /// arguments to both.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<DtoSelfDataOrganizerEmployeeShiftInfo> DataOrganizerGetPersonnelShiftWithPredicate(ServicePredicateBuilder<DtoSelfEmployee> predicate, DateTime? date);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      int DataOrganizerGetPersonnelShiftWithPredicateCount(ServicePredicateBuilder<DtoSelfEmployee> predicate, DateTime? date);

      /// <summary>
      /// The range and the three bool switches have no defaults on the wire. Every call must supply
      /// all of them.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<DtoSelfDataOrganizerEmployeeWorkInfo> DataOrganizerPersonelWorkInfo(List<int> employeeNumbers,
          DateTime startDate, DateTime endDate, bool loadMorMam, bool loadOver, bool loadDataFiles);
      #endregion
      #endregion
      #region DataFile
      /// <summary>
      /// A second region named DataFile begins here. The first holds only
      /// DeviceIpExistInAttendance. Regions do not affect the compiled contract.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<int> DataFileEmployeeNumbersWithAttendance(DateTime? date);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      bool DataFileHasEmployeeAttendance(int employeeNumber, DateTime? date);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<DtoSelfDataFile> DataFilesGetAtDate(List<int> employeeNumbers, DateTime date);
      #endregion


      #region User
      /// <summary>
      /// Returns nothing, so a rejected old password or any other failure reaches the client only
      /// as a fault or a communication error.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      void ChangePasswordByUser(string username, string oldPassword, string newPassword);

      /// <summary>
      /// Takes user ids as Guid values, unlike employee operations, which key on int numbers.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      void UserAddToSelfUser(List<Guid> userIds);

      /// <summary>
      /// These four lookups each return one DtoSelfUser: two check credentials or a directory
      /// username, and two fetch by name. The contract does not fix what comes back for an unknown
      /// user, so callers must handle that case.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      DtoSelfUser UserCheckWithUsernameAndPassword(string username, string password);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      DtoSelfUser UserCheckWithActvieDirectoryUsername(string username);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      DtoSelfUser UserGetWithUsername(string username);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      DtoSelfUser UserGetWithActvieDirectoryUsername(string username);
      
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<DtoSelfUser> UserGetList(ServicePredicateBuilder<DtoSelfUser> predicate);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      int UserGetCount(ServicePredicateBuilder<DtoSelfUser> predicate);

      /// <summary>
      /// The access-setting list and count work over a DtoSelfUser predicate but return
      /// DtoSelfUserAccessInfo rows.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<DtoSelfUserAccessInfo> UserGetListForUserAccessSetting(ServicePredicateBuilder<DtoSelfUser> predicate);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      int UserGetCountForUserAccessSetting(ServicePredicateBuilder<DtoSelfUser> predicate);

      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      bool UserSaveForUserAccessSetting(List<DtoUserAccessForSet> itemsForSave);

      /// <summary>
      /// The bulk access save takes a short[] of application settings rather than the string and
      /// object pairs used by the employee bulk saves.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      bool UserBulkSaveForUserAccessSetting(ServicePredicateBuilder<DtoSelfUser> predicate, short[] applicationSettings);
      #endregion
      #region Calendar
      /// <summary>
      /// Takes a non-nullable date and returns a single int count.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      int MorMamGetCountInDate(DateTime date);
      /// <summary>
      /// Takes several branch codes and a closed range in one call, and returns
      /// DtoCalendarStandardFormat entries.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<DtoCalendarStandardFormat> CalendarGetWithInterval(List<int> branchCodes, DateTime startDate,
          DateTime endDate);
      #endregion
      /// <summary>
      /// Stands outside every region and takes no arguments.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      DtoSoftwareInformation GetSoftwareInformation();
      #region VisitCard
      /// <summary>
      /// Visit cards use their own query style: a VisitCardFilter, SortInfo over
      /// VisitCardSortEnumeration, and CurrentPageInfo, instead of a ServicePredicateBuilder.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<DtoVisitCard> VisitCardGetList(VisitCardFilter filter, SortInfo<VisitCardSortEnumeration> sort, CurrentPageInfo currentPage);
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<DtoVisitCardExtended> VisitCardExtendedGetList(VisitCardFilter filter, SortInfo<VisitCardSortEnumeration> sort, CurrentPageInfo currentPage);
      /// <summary>
      /// The count takes the same three arguments as both visit card lists, so a client can reuse
      /// one filter, sort and page set for all three calls.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      int VisitCardGetCount(VisitCardFilter filter, SortInfo<VisitCardSortEnumeration> sort, CurrentPageInfo currentPage);
      /// <summary>
      /// Delivers by sending a whole DtoVisitCard. VisitCardDeliverFood instead takes only a card
      /// number and a delivered count.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      void VisitCardDeliver(DtoVisitCard entity);
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      void VisitCardDeliverFood(long visitCardNumber, int deliveredCount);

      /// <summary>
      /// Identifies what to cancel by three separate numbers: the visitor id, a long Mehman card
      /// number and a long visit card number.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      void VisitCardCancelVisitorFood(int visitorId, long mehmanCardNumber, long visiCardNumber);


      #endregion

      /// <summary>
      /// Exposed as an operation like every other one here. Its single argument is a list of visit
      /// card sort descriptors.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      void TestMethod(List<SortInfo<VisitCardSortEnumeration>> input);

      #region Vitor
      /// <summary>
      /// Visitors reuse the filter, sort and page style of visit cards with their own enum. Their
      /// region has no count operation.
      /// </summary>
      [OperationContract]
      [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.com/FaultInformation")]
      List<DtoVisitor> VisitorGetList(VisitorFilter filter, SortInfo<VisitorSortEnumeration> sort, CurrentPageInfo currentPage);
      #endregion
   }
}
