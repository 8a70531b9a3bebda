/*
 * Exposes the self-service operations over WCF, with a new service instance for each call, so no
 * state is shared between requests. Most operations open a DalnoroEntities context and a
 * SelfEntities context, build a ZaltaVel component over both plus the shared parameters from the
 * current operation context, and dispose all three when the call returns. Predicate operations
 * cast the incoming DTO predicate to its business entity type before querying. Edit-style
 * operations map the DTO to the business type, call the component, and map the component's result
 * back to a DTO. Some parameter-file operations return fixed results or throw without touching any
 * context.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Dalnoro.Business.Self.ZaltaVelEntityComponent;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.SelfDto;
using ServiceShared.WcfCustomization;
using Dalnoro.Service.AutoMapper;

namespace Dalnoro.Service
{
    [ServiceBehavior(Namespace = "http://www.welralor.com/SelfService",
    InstanceContextMode = InstanceContextMode.PerCall,
        ConcurrencyMode = ConcurrencyMode.Multiple, Name = "ISelfService")]
    [HandleServiceException]
    public partial class ZaltaVelSelfService : ISelfService
    {
        public DtoSelfParamFile ParamFileGetSelfParams(int branchCode)
        {
            // The three using blocks dispose in reverse order: first the component, then the self
            // context, then the Dalnoro context.
            using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
            using (SelfEntities selfContext = new SelfEntities())
            using (ZaltaVelSelfParamFileComponent component =
                new ZaltaVelSelfParamFileComponent(selfContext, dalnoroEntities, GetSharedParameters()))
            {
                return AutoMapperProvider.MapperProvider.Map(component);
            }
        }

        public DtoShortMessageConfig ParamFileGetShortMessageConfig()
        {
            // Always throws, so clients must treat the short message configuration as unavailable
            // when connected this way.
            throw new DalnoroException("Send SMS not support in ZaltaVel connected");
        }

        public List<DtoBranchConfigLogo> ParamFileGetLogo(List<int> branchCodes)
        {
            // Returns an empty list whatever branch codes are passed, so clients receive no branch
            // logos from this service.
            return new List<DtoBranchConfigLogo>();
        }

        public byte[] ParamFileGetHoldingLogo()
        {
            // Returns null rather than an empty array, so a caller must check for null before
            // reading the bytes.
            return null;
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoSelfShift> SelfShiftGetList(ServicePredicateBuilder<DtoSelfShift> predicate)
        {
            // A null predicate is rejected with a status-carrying DalnoroException before any
            // context or component is created, so no connection is opened for it.
            if (predicate == null)
                throw new DalnoroException(OperationResultStatus.RecivedPredicateIsNull);
            using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
            using (SelfEntities selfContext = new SelfEntities())
            using (ZaltaVelSelfShiftComponent component = new ZaltaVelSelfShiftComponent(selfContext, dalnoroEntities, GetSharedParameters()))
            {
                // Mapping runs inside the using blocks, so the component's result is enumerated
                // before the component and both contexts are disposed.
                return AutoMapperProvider.MapperProvider.Map<List<SelfShift>, List<DtoSelfShift>>(component.GetList(predicate.Cast<SelfShift>()));
            }
        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int SelfShiftGetCount(ServicePredicateBuilder<DtoSelfShift> predicate)
        {
            if (predicate == null)
                throw new DalnoroException(OperationResultStatus.RecivedPredicateIsNull);
            using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
            using (SelfEntities selfContext = new SelfEntities())
            using (ZaltaVelSelfShiftComponent component = new ZaltaVelSelfShiftComponent(selfContext, dalnoroEntities, GetSharedParameters()))
            {
                // The count comes straight from the component, with no mapping step.
                return component.GetCount(predicate.Cast<SelfShift>());
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<short> SelfShiftGetListForSelfShiftNumber(ServicePredicateBuilder<DtoSelfShift> predicate)
        {
            if (predicate == null)
                throw new DalnoroException(OperationResultStatus.RecivedPredicateIsNull);
            using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
            using (SelfEntities selfContext = new SelfEntities())
            using (ZaltaVelSelfShiftComponent component = new ZaltaVelSelfShiftComponent(selfContext, dalnoroEntities, GetSharedParameters()))
            {
                // The component's short values are returned unchanged, with no mapping step.
                return component.GetListForSelfShiftNumber(predicate.Cast<SelfShift>());
            }
        }

        [ApplicationAndUserInformationRequired]
        public DtoSelfShift SelfShiftEdit(DtoSelfShift entity)
        {
            // The null check comes before the mapping, so a missing entity fails with this status
            // instead of reaching the component.
            if (entity == null)
                throw new DalnoroException(OperationResultStatus.RecivedEntityIsNull);
            using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
            using (SelfEntities selfContext = new SelfEntities())
            using (ZaltaVelSelfShiftComponent component = new ZaltaVelSelfShiftComponent(selfContext, dalnoroEntities, GetSharedParameters()))
            {
                // The DTO is mapped to SelfShift, edited by the component, and the entity the
                // component returns is mapped back, so the response reflects the component's
                // result rather than echoing the input.
                return AutoMapperProvider.MapperProvider.Map<SelfShift, DtoSelfShift>(component.Edit(AutoMapperProvider.MapperProvider.Map<DtoSelfShift, SelfShift>(entity)));
            }
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoSelfSection> SectionGetList(ServicePredicateBuilder<DtoSelfSection> predicate)
        {
            // Section queries use their own component but the same two contexts and shared
            // parameters as the shift operations.
            using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
            using (SelfEntities selfContext = new SelfEntities())
            using (ZaltaVelSelfSectionComponent component = new ZaltaVelSelfSectionComponent(selfContext, dalnoroEntities, GetSharedParameters()))
            {
                return AutoMapperProvider.MapperProvider.Map<List<SelfSection>, List<DtoSelfSection>>(component.GetList(predicate.Cast<SelfSection>()));
            }
        }

        [ApplicationAndUserInformationRequired]
        public int SectionGetCount(ServicePredicateBuilder<DtoSelfSection> predicate)
        {
            using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
            using (SelfEntities selfContext = new SelfEntities())
            using (ZaltaVelSelfSectionComponent component = new ZaltaVelSelfSectionComponent(selfContext, dalnoroEntities, GetSharedParameters()))
            {
                // As with shift counts, the section count is returned without mapping.
                return component.GetCount(predicate.Cast<SelfSection>());
            }
        }

        [ApplicationAndUserInformationRequired]
        public DtoSelfEmployee EmployeeAddMehmanCard(DtoSelfEmployee entity)
        {
            using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
            using (SelfEntities selfContext = new SelfEntities())
            using (ZaltaVelSelfEmployeeComponent component = new ZaltaVelSelfEmployeeComponent(selfContext, dalnoroEntities, GetSharedParameters()))
            {
                // Follows the same round trip as the edits: DTO to SelfEmployee, AddMehmanCard on
                // the component, then the result back to a DTO.
                return AutoMapperProvider.MapperProvider.Map<SelfEmployee, DtoSelfEmployee>(component.AddMehmanCard(AutoMapperProvider.MapperProvider.Map<DtoSelfEmployee, SelfEmployee>(entity)));
            }
        }

        [ApplicationAndUserInformationRequired]
        public DtoSelfEmployee EmployeeEdit(DtoSelfEmployee entity)
        {
            using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
            using (SelfEntities selfContext = new SelfEntities())
            using (ZaltaVelSelfEmployeeComponent component = new ZaltaVelSelfEmployeeComponent(selfContext, dalnoroEntities, GetSharedParameters()))
            {
                // The returned DTO is mapped from what the component's Edit returns, so fields the
                // component changes show up in the response.
                return AutoMapperProvider.MapperProvider.Map<SelfEmployee, DtoSelfEmployee>(component.Edit(AutoMapperProvider.MapperProvider.Map<DtoSelfEmployee, SelfEmployee>(entity)));
            }
        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoEmployeeImageAndThumbnail> EmployeeGetImageAndThumbnail(List<int> employeeNumbers)
        {
            using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
            using (SelfEntities selfContext = new SelfEntities())
            using (ZaltaVelSelfEmployeeComponent component = new ZaltaVelSelfEmployeeComponent(selfContext, dalnoroEntities, GetSharedParameters()))
            {
                // The component already returns DTOs here, so no AutoMapper step is applied.
                return component.GetWithPhotoList(employeeNumbers);
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoSelfEmployee> EmployeeGetList(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
            using (SelfEntities selfContext = new SelfEntities())
            using (ZaltaVelSelfEmployeeComponent component = new ZaltaVelSelfEmployeeComponent(selfContext, dalnoroEntities, GetSharedParameters()))
            {
                // The result list is mapped inside the using blocks, so it is read while both
                // contexts are still open.
                return AutoMapperProvider.MapperProvider.Map<List<SelfEmployee>, List<DtoSelfEmployee>>(component.GetList(predicate.Cast<SelfEmployee>()));
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoSelfEmployee> EmployeeGetListWithNotFilter(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            // The Dalnoro context comes from cDalnoroEntities.GetDalnoroEntities instead of a
            // plain constructor, but the using block still disposes it when the call ends.
            using (DalnoroEntities dalnoroEntities = cDalnoroEntities
                .GetDalnoroEntities())
            using (SelfEntities selfContext = new SelfEntities())
            using (ZaltaVelSelfEmployeeComponent component = new ZaltaVelSelfEmployeeComponent(selfContext, dalnoroEntities, GetSharedParameters()))
            {
                // The call goes to GetListWithNotFilter rather than GetList, while the predicate
                // is cast and the result mapped in the same way as in EmployeeGetList.
                return AutoMapperProvider.MapperProvider.Map<List<SelfEmployee>, List<DtoSelfEmployee>>(component.GetListWithNotFilter(predicate.Cast<SelfEmployee>()));
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoSelfEmployee> EmployeeGetMehmanCard(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            // With no braces, the three using statements cover only the single return statement;
            // the result is mapped before any disposal happens.
            using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
            using (SelfEntities selfContext = new SelfEntities())
            using (ZaltaVelSelfEmployeeComponent component = new ZaltaVelSelfEmployeeComponent(selfContext, dalnoroEntities, GetSharedParameters()))
                return AutoMapperProvider.MapperProvider.Map<List<SelfEmployee>, List<DtoSelfEmployee>>(component.GetMehmanCard(predicate.Cast<SelfEmployee>()));
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoSelfEmployeeSummaryInformation> EmployeeGetListForEmployeeSummaryInfo(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
            using (SelfEntities selfContext = new SelfEntities())
            using (ZaltaVelSelfEmployeeComponent component = new ZaltaVelSelfEmployeeComponent(selfContext, dalnoroEntities, GetSharedParameters()))
            {
                // The source type is fully qualified from Business.Self.Dto; the predicate is cast
                // to SelfEmployee even though summary objects are returned.
                return AutoMapperProvider.MapperProvider
                    .Map<List<Business.Self.Dto.SelfEmployeeSummaryInformation>, List<DtoSelfEmployeeSummaryInformation>>(
                        component.GetListForEmployeeSummaryInfo(predicate.Cast<SelfEmployee>()));
            }
        }
    }
}
