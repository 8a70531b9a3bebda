using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Data;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceShared;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Business.Shared.Components;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using ServiceShared.DeviceConcepts;
using LinqKit;
using ServiceShared.ServiceLayerShared;
using Dalnoro.ExternalResouces.HardwareService;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    /// <summary>
    /// کامپوننت مربوط به تجهیزات ریدری
    /// </summary>
    public partial class DeviceComponent : BaseComponent
    {
        /// <summary>
        /// برای جلو و عقب بردن ساعت تجهیز
        /// </summary>
        /// <param name="deviceNumber"></param>
        /// <param name="monthToIncrease"></param>
        /// <param name="dayToIncrease"></param>
        /// <param name="monthToDecrease"></param>
        /// <param name="dayToDecrease"></param>
        public ClockOperationResult CommunicationSetToBackwardOrForwardClock(int deviceNumber, byte monthToIncrease,
            byte dayToIncrease,
            byte monthToDecrease, byte dayToDecrease)
        {
            var result = new ClockOperationResult();
            result.SetDeviceNumber(deviceNumber);
            // The result starts as failed and is set to success only after the hardware call
            // returns without a fault.
            result.SetOperationResult(OperationResultStatus.DalnoroHardwareDeviceOperationFailedIncompleteData);
            var lstOfDeviceNumber = new List<int>();
            lstOfDeviceNumber.Add(deviceNumber);
            // First() throws when no device has this number, and it does so before the try block,
            // so the caller gets the exception and not a failed result.
            var device = this.GetDevicesPagedCollection(lstOfDeviceNumber).First();
            try
            {
                this.hardwareService.SetToBackwardOrForwardClock(ToDeviceInfoDto(device), monthToIncrease,
                    dayToIncrease,
                    monthToDecrease, dayToDecrease);
                result.SetOperationResult(OperationResultStatus.FunctionalitySuccessful);
            }
            catch (FaultException<OperationResultInformation> faultEx)
            {
                // A WCF fault carries its own status and message, which are passed on unchanged;
                // only the first status of the fault is kept.
                result.SetOperationResult(
                    faultEx.Detail.OperationResults.First());
                result.SetMessage(faultEx.Detail.OperationResultMessage);
            }
            catch (Exception ex)
            {
                // Any other error is handled and logged, then reported with a generic status
                // instead of being rethrown.
                ExceptionHandling.ExceptionHandlingSetting.GetExceptionHandling.Handle(ex);
                result.SetOperationResult(
                    OperationResultStatus.DalnoroSetToBackwardOrForwardClockOperationFailed);
            }

            return result;
        }

        /// <summary>
        /// دریافت شماره کارت کارکنان بر روی ریدر
        /// </summary>
        /// <param name="deviceNumber"></param>
        /// <returns></returns>
        public ClockEmployeeSummaryInfo GetEmployeesCardNumberFromDevice(int deviceNumber)
        {
            var lstOfDeviceNumber = new List<int>();
            lstOfDeviceNumber.Add(deviceNumber);
            // As with the clock operation, a missing device throws here and is not turned into a
            // result.
            var device = this.GetDevicesPagedCollection(lstOfDeviceNumber).First();


            var result = new ClockEmployeeSummaryInfo();
            result.SetDeviceInformation(device.ToDtoDevice());
            result.SetOperationResult(OperationResultStatus.FunctionalitySuccessful);
            result.SetListOfEmployee(new List<EmployeeSummaryInformation>());
            using (var employeeComponent = new EmployeeComponent(this.DataAccess, this.CurrentUserInformation))
            {
                // A device without a real device id returns DalnoroDeviceIsNotFound with an empty
                // employee list, and the hardware service is never called.
                if (device.RealDeviceId.IfStringIsNotNullOrEmpty() == false)
                {
                    result.SetOperationResult(OperationResultStatus.DalnoroDeviceIsNotFound);
                    return result;
                }

                try
                {
                    var lstCardNumberAndDevice = this.hardwareService.GetDeviceUsersLiteInfo(deviceNumber);
                    // Device entries with no card number are dropped first, so every int.Parse and
                    // long.Parse below only sees a non-empty card number; a non-numeric or
                    // out-of-range one still throws and ends in the general catch.
                    lstCardNumberAndDevice.RemoveAll(P => P.CardNumber.IfStringIsNullOrEmpty());

                    // When no device entry has a card number, the result stays successful with an
                    // empty list.
                    if (CollectionHelper.IsCollectionNullOrEmpty(lstCardNumberAndDevice))
                    {
                        return result;
                    }

                    // The Select is lazy, so the card numbers are parsed again each time the
                    // employee filter calls Contains on them.
                    var lstCardNumber = lstCardNumberAndDevice.Select(f => int.Parse(f.CardNumber));
                    var lstEmployees =
                        employeeComponent.GetViewEmployees(row => lstCardNumber.Contains(row.Emp_No),
                            new List<string> {"Section"}).ToList();

                    var lstEmployeeInformation = lstEmployees.Select(P => new EmployeeSummaryInformation()
                    {
                        EmployeeName = P.EmployeeName,
                        EmployeeImagePath = P.EmployeeImagePath , 
                        CardNumber = P.CardNumber,
                        EmployeeNumber = P.EmployeeNumber,
                        Section = P.Section,
                        EmployeeId = P.EmployeeId,
                        StaffId = P.StaffId,
                        SectionId = P.SectionId
                    }).ToList();
                    result.GetListOfEmployee().AddRange(lstEmployeeInformation);

                    var lstStaffCodes = lstEmployees.Select(P => P.Emp_No).ToList();

                    // A device card that matches no employee's Emp_No is treated as a possible
                    // visitor card, for example device cards 1001, 1002 and 5005 where only 1001
                    // and 1002 are employees leave 5005 to be looked up as a visit card.
                    var lstVisitorCardNumbersInDevice = lstCardNumberAndDevice.Where(P =>
                        lstStaffCodes.Contains(int.Parse(P.CardNumber)) == false).ToList();

                    if (CollectionHelper.IsCollectionNotNullOrEmpty(lstVisitorCardNumbersInDevice))
                    {
                        // The visit card lookup uses its own shared data access built from a fresh
                        // connection string, not this component's DataAccess.
                        var visitCardComponent = new VisitCardComponent(
                            new SharedDataAccess(new SharedEntities(ConnectionStringHelper.CreateSharedEntityConnectionString())),
                            this.CurrentUserInformation);
                        var lstVisitCardNumber =
                            lstVisitorCardNumbersInDevice.Select(P => long.Parse(P.CardNumber)).ToList();
                        List<VisitCard> lstVisitCards = visitCardComponent.FindVisitCards(lstVisitCardNumber);
                        if (CollectionHelper.IsCollectionNotNullOrEmpty(lstVisitCards))
                        {
                            List<EmployeeSummaryInformation> lstVisitors = lstVisitCards.Select(P =>new EmployeeSummaryInformation(){EmployeeImagePath = P.CardPicturePath,EmployeeName = P.CardTitle,CardNumber = P.VisitCardNumber})
                                .ToList();
                            result.GetListOfEmployee().AddRange(lstVisitors);
                        }
                    }

                    // Privilege is copied by matching the card number as text, so a card stored on
                    // the device with leading zeros finds no match and keeps its default
                    // DevicePrivilege.
                    result.GetListOfEmployee().ForEach(P =>
                    {
                        var deviceUser = lstCardNumberAndDevice.FirstOrDefault(f =>
                            f.CardNumber == Convert.ToString(P.CardNumber));
                        if (deviceUser != null)
                        {
                            P.DevicePrivilege = deviceUser.Privilege;
                        }
                    });
                    // This sets success again after the lists are filled, so it is the last status
                    // written when no exception occurs.
                    result.SetOperationResult(OperationResultStatus.FunctionalitySuccessful);
                }
                catch (FaultException<OperationResultInformation> faultEx)
                {
                    // Hardware faults report the status and message sent by the service, and any
                    // employees already added stay in the list.
                    result.SetOperationResult(
                        faultEx.Detail.OperationResults.First());
                    result.SetMessage(faultEx.Detail.OperationResultMessage);
                }
                catch (Exception ex)
                {
                    ExceptionHandling.ExceptionHandlingSetting.GetExceptionHandling.Handle(ex);
                    // Other errors, including a failed card number parse, are reported with a
                    // generic reading-failure status.
                    result.SetOperationResult(
                        OperationResultStatus.DalnoroFailedReadingDevicesDataOperationFailed);
                }
            }

            return result;
        }


        #region PredicateBuilder

        /// <summary>
        /// تلاش بر دریافت لیست از مباحث سطر محصولات
        /// Tries to retrieve the list of  products
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        internal IQueryable<Product> BuildProductQuery(ServicePredicateBuilder<Product> predicate)
        {
            IQueryable<Product> resultCollection = this.DataAccess.ProductSet;
            return resultCollection.ApplyPredicate(predicate);
        }


        /// <summary>
        /// دریافت ردیف مباحث دستگاه بر اساس شماره دستگاه
        /// Returns a device row based on the device number
        /// </summary>
        /// <param name="deviceNumber"></param>
        /// <param name="selectedNavigatePropertyinformation">یک لیست استرینگ است که اطلاعات مرتبط با ردیف مباحث مورد نظر
        /// را مشخص می کند
        /// مباحثی که در اینجا ذکر می شوند باعث می شوند تا اطلاعات مرتبط با این سطر نیز همراه آن گرفته شوند
        /// 
        /// names of the related rows that are loaded together with the device row,
        /// for example
        ///     {
        ///         Device.DeviceStatus
        ///     }
        /// </param>
        /// <returns>انتیتی سطر مورد نظر دستگاه دریافت می شود</returns>
        internal Device FindDeviceByNumber(int deviceNumber, List<String> selectedNavigatePropertyinformation = null)
        {
            // Returns null when no device has this number.
            var firstOrDefault =
                this.ExecuteDeviceQuery(row => row.DeviceNumber == deviceNumber, selectedNavigatePropertyinformation).FirstOrDefault();
            return firstOrDefault;
        }

        /// <summary>
        /// دریافت اطلاعات تجهیز بر اساس شماره تجهیز
        /// </summary>
        /// <param name="deviceNumber"></param>
        /// <param name="selectedNavigatePropertyinformation"></param>
        /// <returns></returns>
        internal Device FindDeviceByNumberFiltered(int deviceNumber,
            List<String> selectedNavigatePropertyinformation = null)
        {
            // Same as FindDeviceByNumber, except that the query goes through FilterDevices.
            var firstOrDefault =
                this.FilterDevices(row => row.DeviceNumber == deviceNumber, selectedNavigatePropertyinformation).FirstOrDefault();
            return firstOrDefault;
        }



        #endregion

        #region PrimaryMethod

        /// <summary>
        /// دریافت لیست از مجتمع های مختلف دستگاه
        /// Tries to retrieve the list of the devices
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        internal IQueryable<Device> BuildDeviceQuery(ServicePredicateBuilder<Device> predicate)
        {
            // A null predicate is rejected with a status instead of building an unfiltered query.
            if (predicate == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.DalnoroPredicateIsNull);
            }


            var routineUserWiseResult = this.CurrentUserInformation.UserId;
            // The device criteria depend on the current user, so the query is not built without a
            // user id.
            if (routineUserWiseResult.HasValue == false)
            {
                throw new InputParameterValidationException(OperationResultStatus.DalnoroCurrentUserIdIsNotValid);
            }


            // The caller's predicate is changed in place: the device criteria are ANDed onto it,
            // so every row must match both. Passing the same builder again adds the criteria once
            // more.
            predicate.SetPredicate(predicate.GetPredicate().And(this.BuildDeviceCriteria()));

            return this.ExecuteDeviceQuery(predicate);
        }

        #endregion
    }
}
