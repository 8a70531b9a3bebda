using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Dalnoro.SharedConcepts;
using ServiceShared;
using ServiceShared.WcfCustomization;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Business.Dalnoro;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common.Predicate;
using AutoMapper;
using Dalnoro.Common;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Service
{
    /// <summary>
    /// The operations of IHardwareService that wait on 007 components still out of the build
    /// (Device, Gate, DataFile, Employee components) or on a ProductComponent that stands nowhere; this
    /// piece stays out with them, and the contract joins the class with it.
    /// </summary>
    public partial class HardwareService : IHardwareService, IActivityLogger
    {
        #region DataControl

        #region Product

        /// <summary>
        /// گرفتن محصولات بر اساس معیار وارد شده
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieve,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.محصول)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoProduct> ProductGetList(ServicePredicateBuilder<DtoProduct> predicate)
        {
            // A null predicate is rejected with the no-result status before any context is opened.
            // The caller gets a fault rather than an empty list.
            if (predicate == null)
            {
                throw new DalnoroDefinitions.DalnoroException(DalnoroDefinitions.OperationResultStatus.بدون_نتیجه);
            }

            using (var dalnoroDB = new DalnoroEntities())
            using (var productComponent = new ProductComponent(dalnoroDB, SharedParameters))
            {
                // ToList runs the query while the context is still open. Mapping a deferred query
                // after the using block ends would touch a disposed context.
                return productComponent.Query(predicate.Cast<Product>()).ToList().Map<List<Product>, List<DtoProduct>>();
            }
        }

        /// <summary>
        /// گرفتن محصولات بر اساس معیار وارد شده
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieve,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.محصول)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoProductSummaryInformation> ProductGetListForSummaryInformation(ServicePredicateBuilder<DtoProduct> predicate)
        {
            if (predicate == null)
            {
                throw new DalnoroDefinitions.DalnoroException(DalnoroDefinitions.OperationResultStatus.بدون_نتیجه);
            }

            using (var dalnoroDB = new DalnoroEntities())
            using (var productComponent = new ProductComponent(dalnoroDB, SharedParameters))
            {
                // QuerySummaryInformation already returns a list, so there is no ToList before
                // mapping.
                return productComponent.QuerySummaryInformation(predicate.Cast<Product>()).Map<List<ProductSummaryInformation>, List<DtoProductSummaryInformation>>();
            }
        }

        /// <summary>
        /// گرفتن تعداد محصولات موجود در پایگاه داده بر اساس شرط جستجو
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                    LogEverything = true,
                    ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieve,
                    EntityType = DalnoroDefinitions.EntityTypeEnumeration.محصول)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int ProductGetCount(ServicePredicateBuilder<DtoProduct> predicate)
        {
            if (predicate == null)
            {
                throw new DalnoroDefinitions.DalnoroException(DalnoroDefinitions.OperationResultStatus.بدون_نتیجه);
            }

            using (var dalnoroDB = new DalnoroEntities())
            using (var productComponent = new ProductComponent(dalnoroDB, SharedParameters))
            {
                // The count uses the same cast predicate as the list queries, so a client can page
                // with matching filters.
                return productComponent.GetCount(predicate.Cast<Product>());
            }
        }

        /// <summary>
        /// گرفتن کالاهای اینترپرینت
        /// </summary>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
            LogEverything = true,
            ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieve,
            EntityType = DalnoroDefinitions.EntityTypeEnumeration.محصول)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoProductSummaryInformation> GetIPTProducts()
        {
            using (var dalnoroDB = new DalnoroEntities())
            using (var productComponent = new ProductComponent(dalnoroDB, SharedParameters))
            {
                // This has no predicate; the component decides which products are included.
                return productComponent.GetIPTProducts().Map<List<ProductSummaryInformation>, List<DtoProductSummaryInformation>>();
            }
        }

        #endregion

        #region Device

        /// <summary>
        /// دستگاه های تعریف شده را میگیرد
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        [PersianTextRequired]
        [DoLogging(EnableLogging = true,
                    LogEverything = true,
                    ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieve,
                    EntityType = DalnoroDefinitions.EntityTypeEnumeration.دستگاه)]
        [ApplicationAndUserInformationRequired]
        public List<DtoDevice> DeviceGetList(ServicePredicateBuilder<DtoDevice> predicate)
        {
            if (predicate == null)
            {
                throw new DalnoroDefinitions.DalnoroException(DalnoroDefinitions.OperationResultStatus.بدون_نتیجه);
            }

            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                // The query is materialized with ToList before mapping, so it executes while the
                // context is still alive.
                return deviceComponent.Query(predicate.Cast<Device>()).ToList().Map<List<Device>, List<DtoDevice>>();
            }
        }

        /// <summary>
        /// گرفتن تعدادی از تعداد دستگاه های تعریف شده در پایگاه داده
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        [PersianTextRequired]
        [DoLogging(EnableLogging = true,
            LogEverything = true,
            ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieve,
            EntityType = DalnoroDefinitions.EntityTypeEnumeration.دستگاه)]
        [ApplicationAndUserInformationRequired]
        public int DeviceGetCount(ServicePredicateBuilder<DtoDevice> predicate)
        {
            if (predicate == null)
            {
                throw new DalnoroDefinitions.DalnoroException(DalnoroDefinitions.OperationResultStatus.بدون_نتیجه);
            }

            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                return deviceComponent.GetCount(predicate.Cast<Device>());
            }
        }

        /// <summary>
        /// ثبت دستگاه جدید
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        [PersianTextRequired]
        [DoLogging(EnableLogging = true,
                    LogEverything = true,
                    ActionType = DalnoroDefinitions.ActionTypeEnumeration.Create,
                    EntityType = DalnoroDefinitions.EntityTypeEnumeration.دستگاه)]
        [ApplicationAndUserInformationRequired]
        public DtoDevice DeviceAdd(DtoDevice entity)
        {
            if (entity == null)
            {
                throw new DalnoroDefinitions.DalnoroException(DalnoroDefinitions.OperationResultStatus.بدون_نتیجه);
            }

            // Validation runs before the context is created, so invalid input never opens a
            // database connection.
            entity.CheckValidation();
            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                // The DTO is mapped to an entity and passed to Add. The entity the component
                // returns is mapped back, so the caller sees whatever values the component set on
                // it.
                var device = deviceComponent.Add(Mapper.Map<DtoDevice, Device>(entity));
                return Mapper.Map<Device, DtoDevice>(device);
            }
        }

        /// <summary>
        /// ویرایش دستگاه
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        [PersianTextRequired]
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Editer,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.دستگاه)]
        [ApplicationAndUserInformationRequired]
        public DtoDevice DeviceEdit(DtoDevice entity)
        {
            if (entity == null)
            {
                throw new DalnoroDefinitions.DalnoroException(DalnoroDefinitions.OperationResultStatus.بدون_نتیجه);
            }

            // As in DeviceAdd, validation runs before any context is opened.
            entity.CheckValidation();
            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                // The returned DTO comes from the entity that Edit returns, not from the input, so
                // the caller gets any values the component changed.
                var device = deviceComponent.Edit(Mapper.Map<DtoDevice, Device>(entity));
                return Mapper.Map<Device, DtoDevice>(device);
            }
        }

        /// <summary>
        /// حذف دستگاه
        /// </summary>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Supprimer,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.دستگاه)]
        [ApplicationAndUserInformationRequired]
        public void DeviceDelete(int deviceNumber)
        {
            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                // Deletion is by device number alone; what happens to related records is decided
                // by the component.
                deviceComponent.Delete(deviceNumber);
            }
        }

        /// <summary>
        /// گرفتن شماره دستگاه بعدی
        /// </summary>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieve,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.دستگاه)]
        [ApplicationAndUserInformationRequired]
        public int DeviceGetNextId()
        {
            using (var dalnoroDB = new DalnoroEntities())
            using (var utilityComponent = new UtilityComponent(dalnoroDB, SharedParameters))
            {
                // The table and column are named as strings. Renaming the Devices table or the
                // DeviceNumber column breaks this at run time, not at compile time.
                return utilityComponent.GetNextId<int>("Devices", "DeviceNumber");
            }
        }

        /// <summary>
        /// بررسی وجود شماره دستگاه
        /// </summary>
        /// <param name="deviceNumber"></param>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieve,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.دستگاه)]
        [ApplicationAndUserInformationRequired]
        public bool DeviceCheckIdExistent(int deviceNumber)
        {
            using (var dalnoroDB = new DalnoroEntities())
            using (var utilityComponent = new UtilityComponent(dalnoroDB, SharedParameters))
            {
                // This uses the same string-named table and column as DeviceGetNextId, so both
                // must change together.
                return utilityComponent.CheckIdExistent("Devices", "DeviceNumber", deviceNumber);
            }
        }

        /// <summary>
        /// ویرایش وظیفه کلید عملکردی
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Editer,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.دستگاه)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public DtoDevice DeviceEditFunctionKey(DtoDevice entity)
        {
            if (entity == null)
            {
                throw new DalnoroDefinitions.DalnoroException(DalnoroDefinitions.OperationResultStatus.بدون_نتیجه);
            }
            // Validation runs before the component touches the device record.
            entity.CheckValidation();
            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                // Only the function-key data is edited, through EditFunctionKey. The result is
                // mapped from the entity the component returns.
                var device = deviceComponent.EditFunctionKey(Mapper.Map<DtoDevice, Device>(entity));
                return Mapper.Map<Device, DtoDevice>(device);
            }
        }

        #region DeviceSpecialCard

        /// <summary>
        /// گرفتن کارت های ویژه دستگاه
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        [PersianTextRequired]
        [DoLogging(EnableLogging = true,
                    LogEverything = true,
                    ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieve,
                    EntityType = DalnoroDefinitions.EntityTypeEnumeration.دستگاه)]
        [ApplicationAndUserInformationRequired]
        public List<DtoDeviceSpecialCard> DeviceSpecialCardGetList(ServicePredicateBuilder<DtoDeviceSpecialCard> predicate)
        {
            if (predicate == null)
            {
                throw new DalnoroDefinitions.DalnoroException(DalnoroDefinitions.OperationResultStatus.بدون_نتیجه);
            }

            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                // The special cards are returned as a list by the component and mapped while the
                // context is open.
                var entities = deviceComponent.GetSpecialCards(predicate.Cast<DeviceSpecialCard>());
                return Mapper.Map<List<DeviceSpecialCard>, List<DtoDeviceSpecialCard>>(entities);
            }
        }

        /// <summary>
        /// گرفتن تعداد کارت های ویژه دستگاه ها
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        [PersianTextRequired]
        [DoLogging(EnableLogging = true,
                    LogEverything = true,
                    ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieve,
                    EntityType = DalnoroDefinitions.EntityTypeEnumeration.دستگاه)]
        [ApplicationAndUserInformationRequired]
        public int DeviceSpecialCardGetCount(ServicePredicateBuilder<DtoDeviceSpecialCard> predicate)
        {
            if (predicate == null)
            {
                throw new DalnoroDefinitions.DalnoroException(DalnoroDefinitions.OperationResultStatus.بدون_نتیجه);
            }

            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                // This counts with the same cast predicate as DeviceSpecialCardGetList.
                return deviceComponent.GetCountOfSpecialCards(predicate.Cast<DeviceSpecialCard>());
            }
        }

        /// <summary>
        /// ذخیره کارت های ویژه دستگاه
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        [PersianTextRequired]
        [DoLogging(EnableLogging = true,
                    LogEverything = true,
                    ActionType = DalnoroDefinitions.ActionTypeEnumeration.Editer,
                    EntityType = DalnoroDefinitions.EntityTypeEnumeration.دستگاه)]
        [ApplicationAndUserInformationRequired]
        public void DeviceSaveSpecialCard(int deviceNumber, List<DtoDeviceSpecialCard> entities, DalnoroDefinitions.DeviceSpecialCardsFieldEnumeration filedForSave)
        {
            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                deviceComponent.SaveSpecialCards(deviceNumber, entities.Map<List<DtoDeviceSpecialCard>, List<DeviceSpecialCard>>(), filedForSave);
            }
        }

        #endregion 

        #endregion

        #region Gate

        /// <summary>
        /// گرفتن درب هایی که بر اساس معیار وارد شده هستند
        /// </summary>
        /// <returns></returns>
        [PersianTextRequired]
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieve,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.درب)]
        [ApplicationAndUserInformationRequired]
        public List<DtoGate> GateGetList(ServicePredicateBuilder<DtoGate> predicate)
        {
            if (predicate == null)
            {
                throw new DalnoroDefinitions.DalnoroException(DalnoroDefinitions.OperationResultStatus.بدون_نتیجه);
            }

            using (var dalnoroDB = new DalnoroEntities())
            using (var gateComponent = new GateComponent(dalnoroDB, SharedParameters))
            {
                // Query already returns a list here, unlike Device and Product, so no ToList is
                // needed before mapping.
                var entities = gateComponent.Query(predicate.Cast<Gate>());
                return Mapper.Map<List<Gate>, List<DtoGate>>(entities);
            }
        }

        /// <summary>
        /// گرفتن تعدادی از درب ها از پایگاه داده
        /// </summary>
        /// <returns></returns>
        [PersianTextRequired]
        [DoLogging(EnableLogging = true,
            LogEverything = true,
            ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieve,
            EntityType = DalnoroDefinitions.EntityTypeEnumeration.درب)]
        [ApplicationAndUserInformationRequired]
        public int GateGetCount(ServicePredicateBuilder<DtoGate> predicate)
        {
            if (predicate == null)
            {
                throw new DalnoroDefinitions.DalnoroException(DalnoroDefinitions.OperationResultStatus.بدون_نتیجه);
            }

            using (var dalnoroDB = new DalnoroEntities())
            using (var gateComponent = new GateComponent(dalnoroDB, SharedParameters))
            {
                return gateComponent.GetCount(predicate.Cast<Gate>());
            }
        }

        /// <summary>
        /// ثبت درب جدید
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        [PersianTextRequired]
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Create,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.درب)]
        [ApplicationAndUserInformationRequired]
        public DtoGate GateAdd(DtoGate entity)
        {
            if (entity == null)
            {
                throw new DalnoroDefinitions.DalnoroException(DalnoroDefinitions.OperationResultStatus.بدون_نتیجه);
            }

            // Invalid gates are rejected before the database is opened.
            entity.CheckValidation();
            using (var dalnoroDB = new DalnoroEntities())
            using (var gateComponent = new GateComponent(dalnoroDB, SharedParameters))
            {
                var device = gateComponent.Add(Mapper.Map<DtoGate, Gate>(entity));
                return Mapper.Map<Gate, DtoGate>(device);
            }
        }

        /// <summary>
        /// ویرایش درب
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        [PersianTextRequired]
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Editer,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.درب)]
        [ApplicationAndUserInformationRequired]
        public DtoGate GateEdit(DtoGate entity)
        {
            if (entity == null)
            {
                throw new DalnoroDefinitions.DalnoroException(DalnoroDefinitions.OperationResultStatus.بدون_نتیجه);
            }

            // The gate is validated before the database is opened.
            entity.CheckValidation();
            using (var dalnoroDB = new DalnoroEntities())
            using (var gateComponent = new GateComponent(dalnoroDB, SharedParameters))
            {
                var gate = gateComponent.Edit(Mapper.Map<DtoGate, Gate>(entity));
                return Mapper.Map<Gate, DtoGate>(gate);
            }
        }

        /// <summary>
        /// حذف درب
        /// </summary>
        /// <param name="gateNumber"></param>
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true,
           LogEverything = true,
           ActionType = DalnoroDefinitions.ActionTypeEnumeration.Supprimer,
           EntityType = DalnoroDefinitions.EntityTypeEnumeration.درب)]
        public void GateDelete(int gateNumber)
        {
            using (var dalnoroDB = new DalnoroEntities())
            using (var gateComponent = new GateComponent(dalnoroDB, SharedParameters))
            {
                // Deletion is by gate number alone; any effect on related data comes from the
                // component.
                gateComponent.Delete(gateNumber);
            }
        }

        /// <summary>
        /// گرفتن شماره درب بعدی
        /// </summary>
        /// <returns></returns>
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true,
            LogEverything = true,
            ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieve,
            EntityType = DalnoroDefinitions.EntityTypeEnumeration.درب)]
        public int GateGetNextId()
        {
            using (var dalnoroDB = new DalnoroEntities())
            using (var utilityComponent = new UtilityComponent(dalnoroDB, SharedParameters))
            {
                // The table and column are named as strings. Renaming Gates or GateId breaks this
                // at run time.
                return utilityComponent.GetNextId<int>("Gates", "GateId");
            }
        }

        /// <summary>
        /// بررسی وجود شماره درب
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieve,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.درب)]
        [ApplicationAndUserInformationRequired]
        public bool GateCheckIdExistent(int id)
        {
            using (var dalnoroDB = new DalnoroEntities())
            using (var utilityComponent = new UtilityComponent(dalnoroDB, SharedParameters))
            {
                // This must use the same table and column names as GateGetNextId.
                return utilityComponent.CheckIdExistent("Gates", "GateId", id);
            }
        }

        #endregion

        #region DeviceFunction

        /// <summary>
        /// ارسال کلید های عملکردی دستگاه
        /// </summary>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Editer,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.عملکرد_دستگاه)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public DtoClockOperationResult DeviceSendFunctionKey(int deviceNumber)
        {
            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                // Function keys are sent to the clock; the clock outcome is returned as a mapped
                // result rather than thrown.
                var operationResult = deviceComponent.SendFunctionKeys(deviceNumber);
                return Mapper.Map<ClockOperationResult, DtoClockOperationResult>(operationResult);
            }
        }

        /// <summary>
        /// زمان بندی زمان و تاریخ دستگاه 
        /// </summary>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Editer,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.عملکرد_دستگاه)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoClockSetDateAndTimeResult> DeviceSetDateAndTime(List<int> deviceNumbers)
        {
            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                // Device numbers are forwarded unchecked, and the mapped list carries one result
                // per entry the component returns.
                var operationResult = deviceComponent.SetDateAndTime(deviceNumbers);
                return Mapper.Map<List<ClockSetDateAndTimeResult>, List<DtoClockSetDateAndTimeResult>>(operationResult);
            }
        }

        /// <summary>
        /// تست اتصال به لیست دستگاه ها
        /// </summary>
        /// <param name="deviceNumbers"></param>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieve,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.عملکرد_دستگاه)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoClockOperationResult> DeviceTestConnection(List<int> deviceNumbers)
        {
            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                // Results come back as a list so failures can be reported per device.
                var operationResult = deviceComponent.TestConnection(deviceNumbers);
                return Mapper.Map<List<ClockOperationResult>, List<DtoClockOperationResult>>(operationResult);
            }
        }

        /// <summary>
        /// دانلود و ذخیره فردی دستگاه
        /// </summary>
        /// <param name="employeeNumber"></param>
        /// <param name="deviceNumber"></param>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Editer,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.عملکرد_دستگاه)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public DtoClockEmployeeOperationResult DeviceDownloadAndSaveUser(int employeeNumber, int deviceNumber)
        {
            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                // The user's data is downloaded from the device and saved; the per-employee
                // outcome is returned.
                var operationResult = deviceComponent.DownloadAndSaveUser(employeeNumber, deviceNumber);
                return Mapper.Map<ClockEmployeeOperationResult, DtoClockEmployeeOperationResult>(operationResult);
            }
        }

        /// <summary>
        /// گرفتن اطلاعات کاربر از دستگاه
        /// </summary>
        /// <param name="employeeNumber"></param>
        /// <param name="deviceNumber"></param>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieve,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.عملکرد_دستگاه)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoClockUserInfo> DeviceGetClockUserInfos(int employeeNumber, int? deviceNumber)
        {
            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                // A null device number is passed through unchanged; how it is treated is up to the
                // component.
                var operationResult = deviceComponent.GetClockUserInfos(employeeNumber, deviceNumber);
                return Mapper.Map<List<ClockUserInfo>, List<DtoClockUserInfo>>(operationResult);
            }
        }

        /// <summary>
        /// انتقال دادن کاربر از دستگاه به دستگاه
        /// </summary>
        /// <param name="employeeNumber"></param>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Editer,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.عملکرد_دستگاه)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public DtoClockEmployeeOperationResult DeviceTransferUserBetweenDevices(int employeeNumber, int sourceDeviceNumber, int destinationDeviceNumber)
        {
            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                // The source and destination device numbers are forwarded in that order; swapping
                // them reverses the transfer.
                var operationResult = deviceComponent.TransferUserBetweenDevices(employeeNumber, sourceDeviceNumber, destinationDeviceNumber);
                return Mapper.Map<ClockEmployeeOperationResult, DtoClockEmployeeOperationResult>(operationResult);
            }
        }

        /// <summary>
        /// سجل کاربر در دستگاه از پایگاه داده
        /// </summary>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Editer,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.عملکرد_دستگاه)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public DtoClockEmployeeOperationResult DeviceEnrollUserFromDatabase(int deviceNumber, int employeeNumber)
        {
            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                // The user is enrolled on the device from data held in the database.
                var operationResult = deviceComponent.EnrollUserFromDatabase(deviceNumber, employeeNumber);
                return Mapper.Map<ClockEmployeeOperationResult, DtoClockEmployeeOperationResult>(operationResult);
            }
        }

        /// <summary>
        /// ارسال کاربر به دستگاه
        /// </summary>
        /// <param name="employeeNumbers"></param>
        /// <param name="deviceNumber"></param>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Editer,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.عملکرد_دستگاه)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoClockEmployeeOperationResult> DeviceSendUserToDevice(int deviceNumber, List<int> employeeNumbers, bool overwrite)
        {
            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                // The overwrite flag is passed to the component unchanged. The result is a list,
                // one entry per operation result the component returns.
                var operationResult = deviceComponent.SendUserToDevice(deviceNumber, employeeNumbers, overwrite);
                return Mapper.Map<List<ClockEmployeeOperationResult>, List<DtoClockEmployeeOperationResult>>(operationResult);
            }
        }

        /// <summary>
        /// ارسال تصاویر دستگاه
        /// </summary>
        /// <param name="employeeNumbers"></param>
        /// <param name="deviceNumber"></param>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Editer,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.عملکرد_دستگاه)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoClockEmployeeOperationResult> DeviceSetUserPhoto(int deviceNumber, List<int> employeeNumbers)
        {
            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                // Photos for the listed employees are sent to one device, with one result per
                // returned entry.
                var operationResult = deviceComponent.SetUserPhotoToDevice(deviceNumber, employeeNumbers);
                return Mapper.Map<List<ClockEmployeeOperationResult>, List<DtoClockEmployeeOperationResult>>(operationResult);
            }
        }

        /// <summary>
        /// حذف کاربر از دستگاه
        /// </summary>
        /// <param name="employeeNumber"></param>
        /// <param name="deviceNumber"></param>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Supprimer,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.عملکرد_دستگاه)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public DtoClockEmployeeOperationResult DeviceDeleteUser(int deviceNumber, int employeeNumber)
        {
            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                // The user is removed from one device only.
                var operationResult = deviceComponent.DeleteUser(deviceNumber, employeeNumber);
                return Mapper.Map<ClockEmployeeOperationResult, DtoClockEmployeeOperationResult>(operationResult);
            }
        }

        /// <summary>
        /// پاک کردن تمام کاربر های دستگات
        /// </summary>
        /// <param name="deviceNumbers"></param>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Supprimer,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.عملکرد_دستگاه)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoClockOperationResult> DeviceClearAllUsers(List<int> deviceNumbers)
        {
            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                // This clears users on every listed device. The results are mapped per device as
                // the component returns them.
                var operationResult = deviceComponent.ClearAllUsers(deviceNumbers);
                return Mapper.Map<List<ClockOperationResult>, List<DtoClockOperationResult>>(operationResult);
            }
        }

        /// <summary>
        /// ذخیره اطلاعات حضور غیاب
        /// </summary>
        /// <param name="deviceNumbers"></param>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieve,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.عملکرد_دستگاه)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoClockAttentanceRecordsCount> DeviceSaveAttendance(List<int> deviceNumbers)
        {
            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                // Attendance read from the listed devices is saved. The record counts the
                // component returns are mapped to the caller.
                var operationResult = deviceComponent.SaveAttendance(deviceNumbers);
                return Mapper.Map<List<ClockAttentanceRecordsCount>, List<DtoClockAttentanceRecordsCount>>(operationResult);
            }
        }

        /// <summary>
        /// گرفتن خلاصه اطلاعات کاربر ها از دستگاه ها
        /// </summary>
        /// <param name="deviceNumbers"></param>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieve,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.عملکرد_دستگاه)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoClockEmployeeSummaryInfo> DeviceGetAllEmployeeSummaryInfo(List<int> deviceNumbers)
        {
            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                var operationResult = deviceComponent.GetAllEmployeeSummaryInfo(deviceNumbers);
                return Mapper.Map<List<ClockEmployeeSummaryInfo>, List<DtoClockEmployeeSummaryInfo>>(operationResult);
            }
        }

        /// <summary>
        /// گرفتن خلاصه اطلاعات کاربر از دستگاه
        /// </summary>
        /// <param name="deviceNumber"></param>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieve,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.عملکرد_دستگاه)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public DtoClockEmployeeSummaryInfo DeviceGetAllEmployeeSummaryInfoWithTemplateStatus(int deviceNumber)
        {
            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                // A single device's summary, including template status, is returned as one object.
                var operationResult = deviceComponent.GetAllEmployeeSummaryInfoWithTemplateStatus(deviceNumber);
                return Mapper.Map<ClockEmployeeSummaryInfo, DtoClockEmployeeSummaryInfo>(operationResult);
            }
        }

        /// <summary>
        /// گرفتن آمار دستگاه ها
        /// </summary>
        /// <param name="deviceNumber"></param>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieve,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.عملکرد_دستگاه)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public DtoDeviceStatistics DeviceGetStatistics(int deviceNumber)
        {
            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                List<int> deviceNumbers = new List<int>();
                deviceNumbers.Add(deviceNumber);
                var operationResult = deviceComponent.GetStatistics(deviceNumbers);
                // The component takes a list of devices, so the single number is wrapped in a
                // one-element list. FirstOrDefault returns null when the component returns no
                // result for that device.
                return Mapper.Map<List<ClockDeviceStatisticsResult>, List<DtoDeviceStatistics>>(operationResult).FirstOrDefault();
            }
        }

        /// <summary>
        /// ارسال لیست کاربر های معتبر و غیر معتبز  به دستگاه
        /// </summary>
        /// <param name="deviceNumber"></param>
        /// <param name="isValidList"></param>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Editer,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.عملکرد_دستگاه)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public DtoClockOperationResult DeviceSendValidInValidEmployees(int deviceNumber, bool isValidList)
        {
            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                // The flag decides which list is sent to the device, valid or invalid employees.
                var operationResult = deviceComponent.SendValidInValidEmployees(deviceNumber, isValidList);
                return Mapper.Map<ClockOperationResult, DtoClockOperationResult>(operationResult);
            }
        }

        /// <summary>
        /// ارسال بدون اثر انگشت به دستگاه
        /// </summary>
        /// <param name="deviceNumber"></param>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Editer,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.عملکرد_دستگاه)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public DtoClockOperationResult DeviceSendWithoutFinger(int deviceNumber)
        {
            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                // The device number alone is forwarded; what is sent is decided by the component.
                var operationResult = deviceComponent.SendWithoutFinger(deviceNumber);
                return Mapper.Map<ClockOperationResult, DtoClockOperationResult>(operationResult);
            }
        }

        /// <summary>
        /// خواندن اطلاعات از دستگاه
        /// </summary>
        /// <param name="deviceNumber"></param>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieve,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.عملکرد_دستگاه)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public DtoClocknReadoutDataResult DeviceReadoutData(int deviceNumber,
                                                                DateTime startDate,
                                                                DateTime endDate)
        {
            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                // The date range is passed to the component as received; no check here that
                // startDate is not after endDate.
                var operationResult = deviceComponent.ReadoutData(deviceNumber, startDate, endDate);
                return Mapper.Map<ClocknReadoutDataResult, DtoClocknReadoutDataResult>(operationResult);
            }
        }

        /// <summary>
        /// گرفتن اطلاعات حضور غیاب ازطریق فایل
        /// </summary>
        /// <param name="bytesOfData"></param>
        /// <param name="fileType"></param>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieve,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.عملکرد_دستگاه)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public DtoFileDataResult DeviceReadFromFile(byte[] bytesOfData, DalnoroDefinitions.DeviceFileTypeEnumeration fileType)
        {
            using (var dalnoroDB = new DalnoroEntities())
            using (var dataFileComponent = new DataFileComponent(dalnoroDB, SharedParameters))
            {
                // The raw file bytes and their declared type are handed to the data file
                // component. This method does no null or size check.
                var operationResult = dataFileComponent.ReadFromFile(bytesOfData, fileType);
                return Mapper.Map<FileDataResult, DtoFileDataResult>(operationResult);
            }
        }

        /// <summary>
        /// تغییر رمز عبور دستگاه
        /// </summary>
        /// <param name="deviceNumber"></param>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Editer,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.عملکرد_دستگاه)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public DtoClockOperationResult DeviceChangePassword(int deviceNumber, string oldPassword, string newPassword)
        {
            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                // Both passwords are forwarded unchecked. Note that the method is marked
                // LogEverything.
                var operationResult = deviceComponent.ChangePassword(deviceNumber, oldPassword, newPassword);
                return Mapper.Map<ClockOperationResult, DtoClockOperationResult>(operationResult);
            }
        }

        /// <summary>
        /// تنظیم ساعت به عقب یا جلو
        /// </summary>
        /// <param name="deviceNumber"></param>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Editer,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.عملکرد_دستگاه)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public DtoClockOperationResult DeviceSetToBackwardOrForwardClock(int deviceNumber
                                                                , byte monthToIncrease
                                                                , byte dayToIncrease
                                                                , byte monthToDecrease
                                                                , byte dayToDecrease)
        {
            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                // All four adjustments are bytes, so each value is limited to 0 through 255 by the
                // contract.
                var operationResult = deviceComponent.SetToBackwardOrForwardClock(deviceNumber, monthToIncrease, dayToIncrease, monthToDecrease, dayToDecrease);
                return Mapper.Map<ClockOperationResult, DtoClockOperationResult>(operationResult);
            }
        }

        /// <summary>
        /// ذخیره خودکار اطلاعات حضور غیاب از طریق وب سرویس
        /// </summary>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieve,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.عملکرد_دستگاه)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public DtoClockAttentanceRecordsCount DeviceDownloadAndSaveAttendanceByWebService()
        {
            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                // This takes no arguments; which devices and web service are used is decided
                // inside the component.
                var operationResult = deviceComponent.DownloadAndSaveAttendanceByWebService();
                return Mapper.Map<ClockAttentanceRecordsCount, DtoClockAttentanceRecordsCount>(operationResult);
            }
        }

        /// <summary>
        /// خوانده گزارشات دستگاه از طریق وب سرویس اصلی
        /// </summary>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieve,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.عملکرد_دستگاه)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public DtoClocknReadoutDataResult DeviceReadoutWebService(DateTime startDate
                                                                , DateTime endDate)
        {
            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                // The date range is forwarded unchecked, as in DeviceReadoutData.
                var operationResult = deviceComponent.ReadoutWebService(startDate, endDate);
                return Mapper.Map<ClocknReadoutDataResult, DtoClocknReadoutDataResult>(operationResult);
            }
        }

        /// <summary>
        /// گرفتن شماره کارت کاربر از دستگاه
        /// </summary>
        /// <param name="deviceNumber"></param>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieve,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.عملکرد_دستگاه)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public DtoClockEmployeeSummaryInfo GetEmployeesCardNumberFromDevice(int deviceNumber)
        {
            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                // Card numbers read from the device come back inside a summary info object.
                var operationResult = deviceComponent.GetEmployeesCardNumberFromDevice(deviceNumber);
                return Mapper.Map<ClockEmployeeSummaryInfo, DtoClockEmployeeSummaryInfo>(operationResult);
            }
        }

        #endregion

        #region SummaryInformation

        #region Employee

        /// <summary>
        /// ذخیره شماره کارت در دستگاه
        /// </summary>
        /// <param name="summaryInformation"></param>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Editer,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.Employee)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int EmployeeSaveDeviceCardId(List<DtoEmployeeSummaryInformation> summaryInformation)
        {
            // Both null and empty lists are rejected here. The template save below rejects only
            // null, so an empty list reaches its component.
            if (CollectionHelper.IsCollectionNullOrEmpty(summaryInformation))
            {
                throw new DalnoroDefinitions.DalnoroException(DalnoroDefinitions.OperationResultStatus.بدون_نتیجه);
            }

            using (var dalnoroDB = new DalnoroEntities())
            using (var employeeComponent = new EmployeeComponent(dalnoroDB, SharedParameters))
            {
                // The returned integer is whatever SaveEmployeeDevice returns, unmapped.
                return employeeComponent.SaveEmployeeDevice(Mapper.Map<List<DtoEmployeeSummaryInformation>, List<EmployeeSummaryInformation>>(summaryInformation));
            }
        }

        #endregion Employee

        #endregion SummaryInformation

        #region EmpalyeeTemplate

        /// <summary>
        /// ذخیره قالب انگشن کارمند
        /// </summary>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Editer,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.قالب_اثر_انگشت)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoEmployeeTemplate> EmployeeTemplateSave(List<DtoEmployeeTemplate> entitiesForSave)
        {
            // Only null is rejected; an empty list is passed on to the component.
            if (entitiesForSave == null)
            {
                throw new DalnoroDefinitions.DalnoroException(DalnoroDefinitions.OperationResultStatus.بدون_نتیجه);
            }

            using (var dalnoroDB = new DalnoroEntities())
            using (var employeeComponent = new EmployeeComponent(dalnoroDB, SharedParameters))
            {
                // The saved templates are mapped back, so the caller sees the values the component
                // stored.
                return employeeComponent.SaveEmployeeTemplates(Mapper.Map<List<DtoEmployeeTemplate>, List<EmployeeTemplate>>(entitiesForSave)).Map<List<EmployeeTemplate>, List<DtoEmployeeTemplate>>();
            }
        }

        /// <summary>
        /// پاک کردن انگشت کارمند
        /// </summary>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Supprimer,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.قالب_اثر_انگشت)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public void EmployeeTemplateDelete(List<int> idsOfEmployeeTemplates)
        {
            // Only null is rejected; an empty id list still opens a context and reaches the
            // component.
            if (idsOfEmployeeTemplates == null)
            {
                throw new DalnoroDefinitions.DalnoroException(DalnoroDefinitions.OperationResultStatus.بدون_نتیجه);
            }
            using (var dalnoroDB = new DalnoroEntities())
            using (var employeeComponent = new EmployeeComponent(dalnoroDB, SharedParameters))
            {
                employeeComponent.DeleteEmployeeTemplate(idsOfEmployeeTemplates);
            }
        }

        /// <summary>
        /// گرفتن ارجاعات قالب انگشتان
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                    LogEverything = true,
                    ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieve,
                    EntityType = DalnoroDefinitions.EntityTypeEnumeration.قالب_اثر_انگشت)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoEmployeeTemplate> EmployeeTemplateGetList(ServicePredicateBuilder<DtoEmployeeTemplate> predicate)
        {
            if (predicate == null)
            {
                throw new DalnoroDefinitions.DalnoroException(DalnoroDefinitions.OperationResultStatus.بدون_نتیجه);
            }

            using (var dalnoroDB = new DalnoroEntities())
            using (var employeeComponent = new EmployeeComponent(dalnoroDB, SharedParameters))
            {
                // QueryEmployeeTemplates returns a list, mapped while the context is open.
                return employeeComponent.QueryEmployeeTemplates(predicate.Cast<EmployeeTemplate>()).Map<List<EmployeeTemplate>, List<DtoEmployeeTemplate>>();
            }
        }

        /// <summary>
        /// گرفتن تعداد قالب های انگشت
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                   LogEverything = true,
                   ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieve,
                   EntityType = DalnoroDefinitions.EntityTypeEnumeration.قالب_اثر_انگشت)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int EmployeeTemplateGetCount(ServicePredicateBuilder<DtoEmployeeTemplate> predicate)
        {
            if (predicate == null)
            {
                throw new DalnoroDefinitions.DalnoroException(DalnoroDefinitions.OperationResultStatus.بدون_نتیجه);
            }

            using (var dalnoroDB = new DalnoroEntities())
            using (var employeeComponent = new EmployeeComponent(dalnoroDB, SharedParameters))
            {
                // This counts with the same cast predicate as EmployeeTemplateGetList.
                return employeeComponent.GetCountEmployeeTemplates(predicate.Cast<EmployeeTemplate>());
            }
        }

        /// <summary>
        /// گرفتن خلاصه قالب های انگشت
        /// </summary>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                    LogEverything = true,
                    ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieve,
                    EntityType = DalnoroDefinitions.EntityTypeEnumeration.قالب_اثر_انگشت)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoTemplateSummery> TemplateGetSummery()
        {
            using (var dalnoroDB = new DalnoroEntities())
            using (var employeeComponent = new EmployeeComponent(dalnoroDB, SharedParameters))
            {
                // The component result is returned as is, with no mapping, so GetTemplateSummery
                // must already return DTO objects.
                return employeeComponent.GetTemplateSummery();
            }
        }

        #endregion

        #region DeviceDeactiveTime

        /// <summary>
        /// گرفتن لیست تعداد زمان های فعال / غیر فعال دستگاه ها
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoDeviceDeactiveTime> DeviceDeactiveTimeGetList(ServicePredicateBuilder<DtoDeviceDeactiveTime> predicate)
        {
            // Unlike most operations here, the deactive-time methods carry no DoLogging attribute,
            // so calls to them are not activity-logged.
            if (predicate == null)
            {
                throw new DalnoroDefinitions.DalnoroException(DalnoroDefinitions.OperationResultStatus.بدون_نتیجه);
            }

            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                // The list is mapped while the context is open.
                return deviceComponent.QueryDeviceDeactiveTimes(predicate.Cast<DeviceDeactiveTime>()).Map<List<DeviceDeactiveTime>, List<DtoDeviceDeactiveTime>>();
            }
        }

        /// <summary>
        /// گرفتن تعداد زمان های فعال / غیر فعال دستگاه ها
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int DeviceDeactiveTimeGetCount(ServicePredicateBuilder<DtoDeviceDeactiveTime> predicate)
        {
            if (predicate == null)
            {
                throw new DalnoroDefinitions.DalnoroException(DalnoroDefinitions.OperationResultStatus.بدون_نتیجه);
            }

            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                // This counts with the same predicate type as DeviceDeactiveTimeGetList.
                return deviceComponent.GetCountDeviceDeactiveTimes(predicate.Cast<DeviceDeactiveTime>());
            }
        }

        /// <summary>
        /// ذخیره زمان فعال /غیر فعال دستگاه ها
        /// </summary>
        /// <returns></returns>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoDeviceDeactiveTime> DeviceDeactiveTimeSave(List<DtoDeviceDeactiveTime> entity)
        {
            // Only null is rejected; an empty list is handed to the component.
            if (entity == null)
            {
                throw new DalnoroDefinitions.DalnoroException(DalnoroDefinitions.OperationResultStatus.بدون_نتیجه);
            }

            using (var dalnoroDB = new DalnoroEntities())
            using (var deviceComponent = new DeviceComponent(dalnoroDB, SharedParameters))
            {
                // The saved entities are mapped back, so the caller receives the values the
                // component stored.
                return deviceComponent.SaveDeviceDeactiveTimes(Mapper.Map<List<DtoDeviceDeactiveTime>, List<DeviceDeactiveTime>>(entity)).Map<List<DeviceDeactiveTime>, List<DtoDeviceDeactiveTime>>();
            }
        }

        #endregion

        #region EmployeeSummaryInformation

        /// <summary>
        /// گرفتن لیست اطلاعات خلاصه کاربران همراه با شماره کاربر در دستگاه
        /// </summary>
        /// <returns></returns>
        [DoLogging(EnableLogging = true,
                    LogEverything = true,
                    ActionType = DalnoroDefinitions.ActionTypeEnumeration.Retrieve,
                    EntityType = DalnoroDefinitions.EntityTypeEnumeration.Employee)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoEmployeeSummaryInformation> EmployeeGetListForDevice(int deviceNumber, ServicePredicateBuilder<DtoEmployee> predicate)
        {
            if (predicate == null)
            {
                throw new DalnoroDefinitions.DalnoroException(DalnoroDefinitions.OperationResultStatus.بدون_نتیجه);
            }

            using (var dalnoroDB = new DalnoroEntities())
            using (var employeeComponent = new EmployeeComponent(dalnoroDB, SharedParameters))
            {
                // The predicate arrives built against DtoEmployee but is cast to ViewEmployee.
                // Property names used in the filter must exist on the view for the cast to work.
                return employeeComponent.QueryDeviceSummaryInformation(deviceNumber, predicate.Cast<ViewEmployee>()).Map<List<EmployeeSummaryInformation>, List<DtoEmployeeSummaryInformation>>();
            }
        }

        #endregion

        #endregion DataControl

        /// <summary>
        /// ثبت
        /// </summary>
        /// <param name="userActivity"></param>
        [PersianTextRequired]
        public void SaveActivity(DtoUserActivity userActivity)
        {
            // Saving goes through CoreService with the current caller's shared parameters.
            DtoUserActivity newUserActivity = CoreService<DtoUserActivity>.SaveActivity(userActivity, SharedParameters);
        }
    }
}
