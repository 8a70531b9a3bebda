/*
 * Serves a WCF endpoint for self-service devices that is a thin pass-through: every operation
 * except monitoring registration and reception printing creates a new SelleZoSelfDeviceComponent,
 * forwards its arguments unchanged, returns whatever the component returns, and disposes the
 * component when the using block ends, even when the call throws. Because instances are created
 * per call, no component, connection or device state is kept in this class between requests. The
 * two exceptions call static members of the component instead, so they create and dispose no
 * instance and any state they rely on belongs to the component type.
 */
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.SelfDto;
using SelleZo.Business.SelfComponent;
using SelleZo.Data.Self;
using ServiceShared.DeviceConcepts;
using ServiceShared.WcfCustomization;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace SelleZo.Serivce
{
    /// <summary>
    /// With per-call instances and concurrent calls allowed, two requests for the same device can
    /// run at once on separate components; nothing in this class serializes them.
    /// </summary>
    [ServiceBehavior(Namespace = "http://www.service-host.example/ISelfCommunicationService", Name = "ISelfCommunicationService", ConcurrencyMode = ConcurrencyMode.Multiple, InstanceContextMode = InstanceContextMode.PerCall)]
    [HandleServiceException]
    public class SelfCommunicationService : ISelfCommunicationService
    {
        /// <summary>
        /// Nothing is returned, so the caller learns of a failure only if an exception propagates
        /// out of the component.
        /// </summary>
        public void CommunicationSendFunctionKey(SelfViewDevice device, List<DtoDeviceFunctionKey> allFunctionKeyToSend)
        {
            using (SelleZoSelfDeviceComponent component = new SelleZoSelfDeviceComponent())
            {
                component.CommunicationSendFunctionKey(device, allFunctionKeyToSend);
            }
        }

        /// <summary>
        /// The four byte values go through in this order with no range check here, so any
        /// validation is left to the component.
        /// </summary>
        public void CommunicationSetToBackwardOrForwardClock(SelfViewDevice device, byte monthToIncrease, byte dayToIncrease, byte monthToDecrease, byte dayToDecrease)
        {
            using (SelleZoSelfDeviceComponent component = new SelleZoSelfDeviceComponent())
            {
                component.CommunicationSetToBackwardOrForwardClock(device, monthToIncrease, dayToIncrease, monthToDecrease, dayToDecrease);
            }
        }

        /// <summary>
        /// oper is forwarded as received without being checked or interpreted here; the
        /// per-employee result list comes straight from the component.
        /// </summary>
        public List<DtoDeviceEmployeeOperationResult> CommunicationAddUserWithoutTemplate(SelfViewDevice device, List<DtoDeviceUserInfo> employee, byte oper)
        {
            using (SelleZoSelfDeviceComponent component = new SelleZoSelfDeviceComponent())
            {
                return component.CommunicationAddUserWithoutTemplate(device, employee, oper);
            }
        }

        /// <summary>
        /// overwrite is false unless the caller supplies true, and it is handed to the component
        /// unchanged.
        /// </summary>
        public List<DtoDeviceEmployeeOperationResult> CommunicationAddPersonelWithoutTemplate(SelfViewDevice device, List<DtoDeviceUserInfo> employee, bool overwrite = false)
        {
            using (SelleZoSelfDeviceComponent component = new SelleZoSelfDeviceComponent())
            {
                return component.CommunicationAddPersonelWithoutTemplate(device, employee, overwrite);
            }
        }

        /// <summary>
        /// Handles a single employee and reports only a bool, unlike the list-based add operations
        /// that return one result entry per employee.
        /// </summary>
        public bool CommunicationAddPersonelWithTemplate(SelfViewDevice device, DtoDeviceUserInfo employee)
        {
            using (SelleZoSelfDeviceComponent component = new SelleZoSelfDeviceComponent())
            {
                return component.CommunicationAddPersonelWithTemplate(device, employee);
            }
        }

        /// <summary>
        /// Guests arrive as their own DTO type but, like employees, return the component's
        /// per-person operation results.
        /// </summary>
        public List<DtoDeviceEmployeeOperationResult> CommunicationAddGuestPersonnel(SelfViewDevice device, List<DtoDeviceGuestInfo> guestInfos)
        {
            using (SelleZoSelfDeviceComponent component = new SelleZoSelfDeviceComponent())
            {
                return component.CommunicationAddGuestPersonnel(device, guestInfos);
            }
        }

        /// <summary>
        /// The returned number list is whatever the component produces; this method does not
        /// compare it with the requested list.
        /// </summary>
        public List<int> CommunicationDeletePersonelById(SelfViewDevice device, List<int> employeeNumber)
        {
            using (SelleZoSelfDeviceComponent component = new SelleZoSelfDeviceComponent())
            {
                return component.CommunicationDeletePersonelById(device, employeeNumber);
            }
        }

        /// <summary>
        /// Clears every user on the device in a single call, with no result returned.
        /// </summary>
        public void CommunicationDeleteAllUsers(SelfViewDevice deviceInfo)
        {
            using (SelleZoSelfDeviceComponent component = new SelleZoSelfDeviceComponent())
            {
                component.CommunicationDeleteAllUsers(deviceInfo);
            }
        }

        /// <summary>
        /// Returns the component's test-link info as is, so reachability is judged by the
        /// component, not here.
        /// </summary>
        public DtoDeviceInfoTestLink CommunicationTestConnection(SelfViewDevice device)
        {
            using (SelleZoSelfDeviceComponent component = new SelleZoSelfDeviceComponent())
            {
                return component.CommunicationTestConnection(device);
            }
        }

        public void CommunicationSetDateAndTime(SelfViewDevice device)
        {
            using (SelleZoSelfDeviceComponent component = new SelleZoSelfDeviceComponent())
            {
                component.CommunicationSetDateAndTime(device);
            }
        }

        /// <summary>
        /// startDate and endDate are passed without checking that start precedes end, so how an
        /// inverted range is handled depends on the component.
        /// </summary>
        public List<DtoSelfDeviceAttendanceRecord> CommunicationReadoutData(SelfViewDevice device, DateTime startDate, DateTime endDate)
        {
            using (SelleZoSelfDeviceComponent component = new SelleZoSelfDeviceComponent())
            {
                return component.CommunicationReadoutData(device, startDate, endDate);
            }
        }

        /// <summary>
        /// Takes no date range, unlike CommunicationReadoutData, so which records come back is
        /// decided entirely by the component.
        /// </summary>
        public List<DtoSelfDeviceAttendanceRecord> CommunicationCollectAttendance(SelfViewDevice device)
        {
            using (SelleZoSelfDeviceComponent component = new SelleZoSelfDeviceComponent())
            {
                return component.CommunicationCollectAttendance(device);
            }
        }

        public bool CommunicationSetSettings(SelfViewDevice device, DtoDeviceSettings settings)
        {
            using (SelleZoSelfDeviceComponent component = new SelleZoSelfDeviceComponent())
            {
                return component.CommunicationSetSettings(device, settings);
            }
        }

        /// <summary>
        /// Only Active registers the device; every other value of the enumeration removes it. Both
        /// paths are static calls, so no component is created or disposed.
        /// </summary>
        public bool SetDeviceForMonitoring(SelfViewDevice device, AutoCollectStatusEnumeration status)
        {
            if (status == AutoCollectStatusEnumeration.Active)
            {
                return SelleZoSelfDeviceComponent.AddDeviceForMonitoring(device);
            }
            return SelleZoSelfDeviceComponent.RemoveDeviceForMonitoring(device);
        }

        public void CommunicationSendMessage(SelfViewDevice device, DtoDeviceSendMessage messageInfo)
        {
            using (SelleZoSelfDeviceComponent component = new SelleZoSelfDeviceComponent())
            {
                component.CommunicationSendMessage(device, messageInfo);
            }
        }

        /// <summary>
        /// The enroll type filter is forwarded unchanged; the same pattern serves the lite-info and
        /// single-user lookups below.
        /// </summary>
        public List<DtoDeviceUserInfo> CommunicationGetUsersInfo(SelfViewDevice device, EnrollTypeEnumeration includedEnrollType)
        {
            using (SelleZoSelfDeviceComponent component = new SelleZoSelfDeviceComponent())
            {
                return component.CommunicationGetUsersInfo(device, includedEnrollType);
            }
        }

        public List<DtoDeviceUserLiteInfo> CommunicationGetAllUserLiteInfosByDeviceInfo(SelfViewDevice deviceInfo, EnrollTypeEnumeration includedEnrollType)
        {
            using (SelleZoSelfDeviceComponent component = new SelleZoSelfDeviceComponent())
            {
                return component.CommunicationGetAllUserLiteInfosByDeviceInfo(deviceInfo, includedEnrollType);
            }
        }

        /// <summary>
        /// The user is found by employeeNumber on the given device; what comes back when no user
        /// matches is up to the component.
        /// </summary>
        public DtoDeviceUserInfo CommunicationGetUserByIdByDeviceInfo(SelfViewDevice deviceInfo, int employeeNumber, EnrollTypeEnumeration includedEnrollType)
        {
            using (SelleZoSelfDeviceComponent component = new SelleZoSelfDeviceComponent())
            {
                return component.CommunicationGetUserByIdByDeviceInfo(deviceInfo, employeeNumber, includedEnrollType);
            }
        }

        /// <summary>
        /// The meal list and id go straight through, and the component's OperationResultStatus is
        /// the only outcome the caller sees.
        /// </summary>
        public OperationResultStatus CommunicationSendMeals(SelfViewDevice device, List<DtoDeviceSelfMeal> meals, byte id)
        {
            using (SelleZoSelfDeviceComponent component = new SelleZoSelfDeviceComponent())
            {
                return component.CommunicationSendMeals(device, meals, id);
            }
        }

        /// <summary>
        /// Follows the same pattern as CommunicationSendMeals, with term entries in place of meals.
        /// </summary>
        public OperationResultStatus CommunicationSendTerms(SelfViewDevice device, List<DtoDeviceSelfTerm> terms, byte id)
        {
            using (SelleZoSelfDeviceComponent component = new SelleZoSelfDeviceComponent())
            {
                return component.CommunicationSendTerms(device, terms, id);
            }
        }

        /// <summary>
        /// currentPassword is forwarded as given and nothing is returned, so failures surface only
        /// as exceptions.
        /// </summary>
        public void CommunicationChangeCommunicationPassword(SelfViewDevice device, string currentPassword)
        {
            using (SelleZoSelfDeviceComponent component = new SelleZoSelfDeviceComponent())
            {
                component.CommunicationChangeCommunicationPassword(device, currentPassword);
            }
        }

        /// <summary>
        /// Follows the same pattern as CommunicationSendMeals, with meal-order entries in place of
        /// meals.
        /// </summary>
        public OperationResultStatus CommunicationSendMealsOrders(SelfViewDevice device, List<DtoDeviceSelfMealOrder> mealsOrders, byte id)
        {
            using (SelleZoSelfDeviceComponent component = new SelleZoSelfDeviceComponent())
            {
                return component.CommunicationSendMealsOrders(device, mealsOrders, id);
            }
        }

        /// <summary>
        /// vadeNo is forwarded alongside id without being checked here.
        /// </summary>
        public OperationResultStatus CommunicationSendPreSells(SelfViewDevice device, List<DtoDeviceSelfPreSell> preSells, byte id, byte vadeNo)
        {
            using (SelleZoSelfDeviceComponent component = new SelleZoSelfDeviceComponent())
            {
                return component.CommunicationSendPreSells(device, preSells, id, vadeNo);
            }
        }

        /// <summary>
        /// Photos are sent as DtoBaseTemplate entries, and the per-employee results come straight
        /// from the component.
        /// </summary>
        public List<DtoDeviceEmployeeOperationResult> CommunicationSetPresonelPhoto(SelfViewDevice deviceInfo, List<DtoBaseTemplate> employee)
        {
            using (SelleZoSelfDeviceComponent component = new SelleZoSelfDeviceComponent())
            {
                return component.CommunicationSetPresonelPhoto(deviceInfo, employee);
            }
        }

        /// <summary>
        /// Works without a device: a static call hands the records, printer name and full name to
        /// the component and returns its bool result.
        /// </summary>
        public bool CommunicationPrintReception(List<DtoResultOfInsertSelf> records, string printerName, string fullName)
        {
            return SelleZoSelfDeviceComponent.CommunicationPrintReception(records, printerName, fullName);
        }
    }
}
