/*
 * Exposes service operations for employee group assignments, shift moves, group statistics and
 * user accounts. Each call opens its own DalnoroEntities data context and a business component
 * (EmployeeComponent or AccountComponent) built on that context and on GetSharedParameters().
 * Where types differ, AutoMapper's Mapper.Instance maps DTOs to business types before the call and
 * maps results back afterwards. Nothing is shared between calls, because both using blocks end
 * with the method. Query operations receive a ServicePredicateBuilder over a DTO type and Cast it
 * to the matching business type before handing it down.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using DalnoroBusiness = Dalnoro.Business.Dalnoro.Dto;
using DalnoroFramework = Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using ServiceShared.WcfCustomization;
using AutoMapper;

namespace Dalnoro.Service
{
    public partial class ResourceInformationService : IResourceInformationService, IActivityLogger
    {
        #region "EmployeeSummaryInformation"

        [DoLogging(EnableLogging = true, LogEverything =true,  ActionType = ActionTypeEnumeration.AssignRole, EntityType = EntityTypeEnumeration.ClosedLoop)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoEmployeeSummaryInformation> EmpShiftMoveToNextYear(DtoEmpShiftMoveToNextYear moveFilter)
        {
            // The component takes the context in its constructor. The nested usings dispose the
            // component before the context, so the component never outlives the context it works
            // on.
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (EmployeeComponent employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
            {
                // The filter DTO becomes a business EmpShiftMoveToNextYear, and the component
                // returns EmployeeSummaryInformation rows that are then mapped back to DTOs.
                List<EmployeeSummaryInformation> result = employeeComponent.EmpShiftMoveToNextYear(Mapper.Instance.Map<DtoEmpShiftMoveToNextYear, DalnoroBusiness.EmpShiftMoveToNextYear>(moveFilter));
                return Mapper.Instance.Map<List<EmployeeSummaryInformation>, List<DtoEmployeeSummaryInformation>>(result);
            }
        }

        #endregion

        #region "EmpGrps"

        [DoLogging(EnableLogging = true, LogEverything =true,  ActionType = ActionTypeEnumeration.Modify, EntityType = EntityTypeEnumeration.ClosedLoopGroup)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoEmpGrp> EmpGrpChangeGroupOfEmployee(DtoEmpGrp entity)
        {
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (EmployeeComponent employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
            {
                // The single DtoEmpGrp is mapped to an EmpGrp, but the component answers with a
                // list of EmpGrp, so the return is a list.
                List<EmpGrp> businessResult = employeeComponent.EmpGrpChangeGroupOfEmployee(Mapper.Instance.Map<DtoEmpGrp, EmpGrp>(entity));
                return Mapper.Instance.Map<List<EmpGrp>, List<DtoEmpGrp>>(businessResult);
            }
        }

        [DoLogging(EnableLogging = true, LogEverything =true,  ActionType = ActionTypeEnumeration.Delete, EntityType = EntityTypeEnumeration.ClosedLoopGroup)]
        [ApplicationAndUserInformationRequired]
        public void EmpGrpDelete(int id)
        {
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (EmployeeComponent employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
            {
                // Only the key goes down, so no mapping is involved; unlike its neighbours, this
                // operation carries no PersianTextRequired attribute.
                employeeComponent.EmpGrpDelete(id);
            }
        }


       [DoLogging(EnableLogging = true, LogEverything =true,  ActionType = ActionTypeEnumeration.Inquiry, EntityType = EntityTypeEnumeration.ClosedLoopGroup)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoEmpGrp> EmpGrpsGetList(ServicePredicateBuilder<DtoEmpGrp> predicate)
        {
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (EmployeeComponent employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
            {
                // There is no null guard here, unlike the extended-info and count variants, so a
                // null predicate reaches Cast directly.
                return Mapper.Instance.Map<List<EmpGrp>, List<DtoEmpGrp>>(employeeComponent.EmpGrpsGetList(predicate.Cast<EmpGrp>()));
            }
        }

        [DoLogging(EnableLogging = true, LogEverything =true,  ActionType = ActionTypeEnumeration.Inquiry, EntityType = EntityTypeEnumeration.ClosedLoopGroup)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoEmpGrpExtendedInformation> EmpGrpsGetListExtendedInfo(ServicePredicateBuilder<DtoEmpGrp> predicate)
        {
            // A missing predicate is rejected before any data context is opened. The exception
            // comes from HandleServiceException with the InvalidOperation status.
            if (predicate == null)
                throw HandleServiceException(OperationResultStatus.InvalidOperation);

            // The cast comes first, so the names appended below go to the business predicate's
            // descriptor list, not to the incoming DTO predicate.
            ServicePredicateBuilder<EmpGrp> businessPredicate = predicate.Cast<EmpGrp>();

            //service uses Employee and Section items
            {
                // The inner braces only limit the scope of the properties variable; AddRange
                // changes the list read from businessPredicate.PropertyDescriptors.
                List<string> properties = businessPredicate.PropertyDescriptors;
                properties.AddRange(new string[] { "Employee", "Section" });
            }

            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (EmployeeComponent employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
            {
                // This calls the same EmpGrpsGetList as the plain list. It differs only in the two
                // extra property names and in mapping to DtoEmpGrpExtendedInformation.
                return Mapper.Instance.Map<List<EmpGrp>, List<DtoEmpGrpExtendedInformation>>(employeeComponent.EmpGrpsGetList(businessPredicate));
            }
        }

        [DoLogging(EnableLogging = true, LogEverything =true,  ActionType = ActionTypeEnumeration.Inquiry, EntityType = EntityTypeEnumeration.ClosedLoopGroup)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int EmpGrpsGetCount(ServicePredicateBuilder<DtoEmpGrp> predicate)
        {
            // Same guard as the extended list: a null predicate fails before any context or
            // component is created.
            if (predicate == null)
                throw HandleServiceException(OperationResultStatus.InvalidOperation);

            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (EmployeeComponent employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
            {
                 return employeeComponent.EmpGrpsGetCount(predicate.Cast<EmpGrp>());
            }
        }

        [DoLogging(EnableLogging = true, LogEverything =true,  ActionType = ActionTypeEnumeration.Inquiry, EntityType = EntityTypeEnumeration.ClosedLoopGroup)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoEmployeeGroup> EmpGrpsGetInInterval(List<int> employeeNumbers, DateTime startDate, DateTime endDate, bool checkSecurity = true)
        {
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (EmployeeComponent employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
            {
                // The component always receives true as its last argument, whatever checkSecurity
                // holds. Both dates are cut to midnight by .Date, so a start of 14:30 on some day
                // becomes 00:00 of that day.
                List<DalnoroFramework.EmployeeGroupsInIntervalResult> result = employeeComponent.EmpGrpsGetInInterval(employeeNumbers, startDate.Date, endDate.Date, true);
                return Mapper.Instance.Map<List<DalnoroFramework.EmployeeGroupsInIntervalResult>, List<DtoEmployeeGroup>>(result);
            }
        }


        [DoLogging(EnableLogging = true, LogEverything =true,  ActionType = ActionTypeEnumeration.Modify, EntityType = EntityTypeEnumeration.ClosedLoopGroup)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public void EmpGrpChangeInInterval(int employeNumber, List<DtoEmpGrpChangeData> changeData)
        {
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (EmployeeComponent employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
            {
                // The employee number passes through unchanged, and only the change-data list is
                // mapped to business EmpGrpChangeData items.
                employeeComponent.EmpGrpChangeInInterval(employeNumber, Mapper.Instance.Map<List<DtoEmpGrpChangeData>, List<DalnoroBusiness.EmpGrpChangeData>>(changeData));
            }
        }

        #endregion

        #region "EmpGrpChangeGroupStatistics"

        [DoLogging(EnableLogging = true, LogEverything =true,  ActionType = ActionTypeEnumeration.Inquiry, EntityType = EntityTypeEnumeration.ClosedLoopGroup)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoChangeGroupsStatistics> EmpGrpChangeGroupStatistics(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate)
        {
            // The null check and Validate both run before the data context is opened, so an
            // invalid predicate costs no database work.
            if (predicate == null)
                throw HandleServiceException(OperationResultStatus.InvalidOperation);

            // validation predicate
            predicate.Validate();

            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (EmployeeComponent employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
            {
                // The predicate is cast to ViewEmployee and resolved to employee numbers; the
                // statistics are then computed for exactly those numbers over the date-only
                // interval.
                List<int> employeeNumbers = employeeComponent.GetViewEmployeeNumbers(predicate.Cast<ViewEmployee>());
                List<DtoChangeGroupsStatistics> dtoResult = Mapper.Instance.Map<List<DalnoroFramework.ChangeGroupsStatisticsResult>, List<DtoChangeGroupsStatistics>>(employeeComponent.EmpGrpChangeGroupStatistics(employeeNumbers, startDate.Date, endDate.Date));
                // The Join uses employeeNumbers as the outer sequence, so the result follows its
                // order. For example, numbers [7, 3] with statistics for 3 and 7 yield [stats of
                // 7, stats of 3]. Rows whose EmployeeNumber is not in the list are dropped, and a
                // number that appears twice repeats its rows.
                return employeeNumbers.Join(dtoResult, x => x, y => y.EmployeeNumber, (employeeNumber, groupInfo) => groupInfo).ToList();
            }
        }

        [DoLogging(EnableLogging = true, LogEverything =true,  ActionType = ActionTypeEnumeration.Inquiry, EntityType = EntityTypeEnumeration.ClosedLoopGroup)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoEmployeeDaysInGroup> EmployeeDaysInGroupStatistics(ServicePredicateBuilder<DtoEmployee> predicate, List<short> grpNos, DateTime startDate, DateTime endDate)
        {
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (EmployeeComponent employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
            {
                // The component already returns DtoEmployeeDaysInGroup, so no mapping happens
                // here. There is also no null guard or Validate call, unlike
                // EmpGrpChangeGroupStatistics.
                return employeeComponent.EmployeeDaysInGroupStatistics(predicate.Cast<ViewEmployee>(), grpNos, startDate.Date, endDate.Date);
            }
        }

        #endregion

        [DoLogging(EnableLogging = true, LogEverything =true,  ActionType = ActionTypeEnumeration.AssignRole, EntityType = EntityTypeEnumeration.UserAccount)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int UserCreateBulk(ApplicationEnum applicationEnum, OnlyUdaEnumeration onlyUda, bool baseOnNationalCode, string password)
        {
            // Account operations follow the same per-call pattern with AccountComponent. The
            // brace-less using covers only the single return statement, which still runs before
            // both objects are disposed.
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (AccountComponent accountComponent = new AccountComponent(dataContext, GetSharedParameters()))
                return accountComponent.UserCreateBulk(applicationEnum, onlyUda, baseOnNationalCode, password);
        }

        [DoLogging(EnableLogging = true, LogEverything =true,  ActionType = ActionTypeEnumeration.Inquiry, EntityType = EntityTypeEnumeration.UserAccount)]
        [ApplicationAndUserInformationRequired]
        public int UserCountOfUserNotDefined()
        {
            // The int comes straight from the component, with no mapping or extra checks here.
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (AccountComponent accountComponent = new AccountComponent(dataContext, GetSharedParameters()))
                return accountComponent.UserCountOfUserNotDefined();
        }

        [DoLogging(EnableLogging = true, LogEverything =true,  ActionType = ActionTypeEnumeration.Modify, EntityType = EntityTypeEnumeration.UserAccount)]
        [ApplicationAndUserInformationRequired]
        public void UserChangeActivation(List<Guid> userIds, bool isActive)
        {
            // The whole list of user ids and the single isActive flag go to the component in one
            // call, inside one data context.
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (AccountComponent accountComponent = new AccountComponent(dataContext, GetSharedParameters()))
                accountComponent.UserChangeActivation(userIds, isActive);
        }
    }
}
