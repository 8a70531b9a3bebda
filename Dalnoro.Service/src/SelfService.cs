/*
 * Exposes self-service operations as a WCF service in which each call is a thin adapter between
 * DTOs and business components. Nearly every operation opens a DalnoroEntities context and a
 * SelfEntities context, passes both plus GetSharedParameters() to a single-use component, calls
 * one method on it, and converts the result to DTOs, either through AutoMapper's static
 * Mapper.Instance or by hand. The component is disposed in a finally block inside both using
 * blocks, so teardown runs component, then SelfEntities, then DalnoroEntities. With PerCall
 * instancing each request gets its own service object, so these methods share no instance state
 * between requests.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Dalnoro.Business.Self.EntityComponent;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.SelfDto;
using ServiceShared.WcfCustomization;
using AutoMapper;
using System.Linq;
namespace Dalnoro.Service
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, Namespace = "http://www.contracts.example/SelfService", ConcurrencyMode = ConcurrencyMode.Multiple, Name = "ISelfService")]
    [HandleServiceException]
    public partial class SelfService : ISelfService
    {
        /// <summary>
        /// Reads the short-message configuration through SharedParamFileComponent, which takes only
        /// the shared parameters and no database context, unlike every other operation in this
        /// class.
        /// </summary>
        public DtoShortMessageConfig ParamFileGetShortMessageConfig()
        {
            // Constructed outside the try, so if the constructor throws there is no component to
            // dispose and the exception goes straight out.
            var sharedParamFileComponent = new SharedParamFileComponent(GetSharedParameters());

            try
            {
                var sharedShortMessageConfig = sharedParamFileComponent.Get();
                var dtoShortMessageConfig = new DtoShortMessageConfig();
                // The shared config is handed to the fresh DTO's Map call, and the DTO, not the
                // component's own object, is what the caller receives.
                dtoShortMessageConfig.Map(sharedShortMessageConfig);
                return dtoShortMessageConfig;
            }
            finally
            {
                // Runs whether Get or Map succeeded or threw, so the component is released either
                // way; on success the value chosen in the try is still returned after Dispose.
                if (sharedParamFileComponent != null)
                    sharedParamFileComponent.Dispose();
            }
        }

        /// <summary>
        /// Returns logo settings as DTOs; branchCodes goes unchanged to the component, which
        /// decides how the codes are matched.
        /// </summary>
        public List<DtoBranchConfigLogo> ParamFileGetLogo(List<int> branchCodes)
        {
            // Two contexts are opened on every call: the main Dalnoro database and the self-service
            // database. The component reads through both, so both must stay open until its result
            // has been turned into a list.
            using (DalnoroEntities mrDalnoroDb = new DalnoroEntities())
            {
                using (var selfEntities = new SelfEntities())
                {
                    var selfParamFileComponent = new SelfParamFileComponent(selfEntities, mrDalnoroDb, GetSharedParameters());
                    try
                    {
                        var res = selfParamFileComponent.GetLogo(branchCodes);
                        // Hand-written projection rather than AutoMapper: CreatorExecutiveId and
                        // ModifierExecutiveId land in CreatorExecutive and ModifierExecutive, and
                        // the other six properties keep their names, so a new DTO property must be
                        // added here too. Each item the component returns becomes one DTO in the
                        // same order, so three returned rows give a three-element list and none
                        // gives an empty list.
                        return res.Select(c => new DtoBranchConfigLogo
                        {
                            Id = c.Id,
                            BranchCode = c.BranchCode,
                            LogoValue = c.LogoValue,
                            CreateDate = c.CreateDate,
                            ModifyDate = c.ModifyDate,
                            CreatorExecutive = c.CreatorExecutiveId,
                            ModifierExecutive = c.ModifierExecutiveId,
                            OptLockVersion = c.OptLockVersion,
                        }).ToList();
                    }
                    finally
                    {
                        // Disposed before the enclosing usings end, so the component never
                        // outlives the two contexts it was given.
                        if (selfParamFileComponent != null)
                            selfParamFileComponent.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the holding logo as the byte array the component gives, with no DTO mapping, yet
        /// both contexts are still opened for the single call.
        /// </summary>
        public byte[] ParamFileGetHoldingLogo()
        {
            using (DalnoroEntities mrDalnoroDb = new DalnoroEntities())
            {
                using (var selfEntities = new SelfEntities())
                {
                    var selfParamFileComponent = new SelfParamFileComponent(selfEntities, mrDalnoroDb, GetSharedParameters());
                    try
                    {
                        return selfParamFileComponent.GetHoldingLogo();
                    }
                    finally
                    {
                        if (selfParamFileComponent != null)
                            selfParamFileComponent.Dispose();
                    }
                }
            }
        }

        #region SelfShift

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoSelfShift> SelfShiftGetList(ServicePredicateBuilder<DtoSelfShift> predicate)
        {
            // A null predicate is rejected with DalnoroNullParameterException before any database
            // context is opened.
            if (predicate == null)
                throw new DalnoroNullParameterException(DataErrorMessages.ServicePredicateParameterIsNull);

            using (DalnoroEntities mrDalnoroDb = new DalnoroEntities())
            {
                using (var selfEntities = new SelfEntities())
                {
                    var selfShiftComponent = new SelfShiftComponent(selfEntities, mrDalnoroDb, GetSharedParameters());
                    try
                    {
                        // Cast retargets the DTO-typed predicate to the SelfShift entity type so
                        // the component can filter entities and return a List<SelfShift>.
                        var res = selfShiftComponent.GetList(predicate.Cast<SelfShift>());

                        // Converts the whole list in one call; AutoMapper throws here unless a
                        // SelfShift to DtoSelfShift map is configured in Mapper.Instance.
                        return Mapper.Instance.Map<List<SelfShift>, List<DtoSelfShift>>(res);
                    }
                    finally
                    {
                        if (selfShiftComponent != null)
                            selfShiftComponent.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Same guard and setup as SelfShiftGetList, but the component's count is returned as is.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int SelfShiftGetCount(ServicePredicateBuilder<DtoSelfShift> predicate)
        {
            if (predicate == null)
                throw new DalnoroNullParameterException(DataErrorMessages.ServicePredicateParameterIsNull);

            using (DalnoroEntities mrDalnoroDb = new DalnoroEntities())
            {
                using (var selfEntities = new SelfEntities())
                {
                    var selfShiftComponent = new SelfShiftComponent(selfEntities, mrDalnoroDb, GetSharedParameters());
                    try
                    {
                        return selfShiftComponent.GetCount(predicate.Cast<SelfShift>());
                    }
                    finally
                    {
                        if (selfShiftComponent != null)
                            selfShiftComponent.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// The component's list of short values is returned directly, with no mapping step.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<short> SelfShiftGetListForSelfShiftNumber(ServicePredicateBuilder<DtoSelfShift> predicate)
        {
            if (predicate == null)
                throw new DalnoroNullParameterException(DataErrorMessages.ServicePredicateParameterIsNull);

            using (DalnoroEntities mrDalnoroDb = new DalnoroEntities())
            {
                using (var selfEntities = new SelfEntities())
                {
                    var selfShiftComponent = new SelfShiftComponent(selfEntities, mrDalnoroDb, GetSharedParameters());
                    try
                    {
                        return selfShiftComponent.GetListForSelfShiftNumber(predicate.Cast<SelfShift>());
                    }
                    finally
                    {
                        if (selfShiftComponent != null)
                            selfShiftComponent.Dispose();
                    }
                }
            }
        }
     
        /// <summary>
        /// Saves one self shift: the DTO is mapped to a SelfShift, handed to Edit, and the entity
        /// Edit returns is mapped back, so the caller sees the component's result rather than its
        /// own input.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public DtoSelfShift SelfShiftEdit(DtoSelfShift entity)
        {
            // Checked before any context is opened or any mapping runs.
            if (entity == null)
                throw new DalnoroNullParameterException(DataErrorMessages.DtoObjectIsNull);

            using (DalnoroEntities mrDalnoroDb = new DalnoroEntities())
            {
                using (var selfEntities = new SelfEntities())
                {
                    var selfShiftComponent = new SelfShiftComponent(selfEntities, mrDalnoroDb, GetSharedParameters());
                    try
                    {
                        return Mapper.Instance.Map<SelfShift, DtoSelfShift>(selfShiftComponent.Edit(Mapper.Instance.Map<DtoSelfShift, SelfShift>(entity)));
                    }
                    finally
                    {
                        if (selfShiftComponent != null)
                            selfShiftComponent.Dispose();
                    }
                }
            }
        }

        #endregion

        #region Section

        /// <summary>
        /// Lists sections; unlike the SelfShift operations there is no explicit null check, and
        /// predicate goes straight to Cast inside the using blocks.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public List<DtoSelfSection> SectionGetList(ServicePredicateBuilder<DtoSelfSection> predicate)
        {
            using (DalnoroEntities mrDalnoroDb = new DalnoroEntities())
            {
                using (var selfEntities = new SelfEntities())
                {
                    var selfSectionComponent = new SelfSectionComponent(selfEntities, mrDalnoroDb, GetSharedParameters());
                    try
                    {
                        // Needs a SelfSection to DtoSelfSection map configured in Mapper.Instance.
                        return Mapper.Instance.Map<List<SelfSection>, List<DtoSelfSection>>(selfSectionComponent.GetList(predicate.Cast<SelfSection>()));
                    }
                    finally
                    {
                        if (selfSectionComponent != null)
                            selfSectionComponent.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Count of matching sections, returned without mapping and likewise without a null guard
        /// on predicate.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public int SectionGetCount(ServicePredicateBuilder<DtoSelfSection> predicate)
        {
            using (DalnoroEntities mrDalnoroDb = new DalnoroEntities())
            {
                using (var selfEntities = new SelfEntities())
                {
                    var selfSectionComponent = new SelfSectionComponent(selfEntities, mrDalnoroDb, GetSharedParameters());
                    try
                    {
                        return selfSectionComponent.GetCount(predicate.Cast<SelfSection>());
                    }
                    finally
                    {
                        if (selfSectionComponent != null)
                            selfSectionComponent.Dispose();
                    }
                }
            }
        }

        #endregion

        #region

        /// <summary>
        /// Maps the DTO to a SelfEmployee, passes it to AddMehmanCard and maps the returned entity
        /// back; entity is not null-checked here.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public DtoSelfEmployee EmployeeAddMehmanCard(DtoSelfEmployee entity)
        {
            using (DalnoroEntities mrDalnoroDb = new DalnoroEntities())
            {
                using (var selfEntities = new SelfEntities())
                {
                    var selfEmployeeComponent = new SelfEmployeeComponent(selfEntities, mrDalnoroDb, GetSharedParameters());
                    try
                    {
                        return Mapper.Instance.Map<SelfEmployee, DtoSelfEmployee>(selfEmployeeComponent.AddMehmanCard(Mapper.Instance.Map<DtoSelfEmployee, SelfEmployee>(entity)));
                    }
                    finally
                    {
                        if (selfEmployeeComponent != null)
                            selfEmployeeComponent.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Same map-in, call, map-out round trip as EmployeeAddMehmanCard, but through the
        /// component's Edit.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public DtoSelfEmployee EmployeeEdit(DtoSelfEmployee entity)
        {
            using (DalnoroEntities mrDalnoroDb = new DalnoroEntities())
            {
                using (var selfEntities = new SelfEntities())
                {
                    var selfEmployeeComponent = new SelfEmployeeComponent(selfEntities, mrDalnoroDb, GetSharedParameters());
                    try
                    {
                        return Mapper.Instance.Map<SelfEmployee, DtoSelfEmployee>(selfEmployeeComponent.Edit(Mapper.Instance.Map<DtoSelfEmployee, SelfEmployee>(entity)));
                    }
                    finally
                    {
                        if (selfEmployeeComponent != null)
                            selfEmployeeComponent.Dispose();
                    }
                }
            }
        }
        
        /// <summary>
        /// Fetches images and thumbnails for the given employee numbers, which go to the component
        /// unchanged.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoEmployeeImageAndThumbnail> EmployeeGetImageAndThumbnail(List<int> employeeNumbers)
        {
            using (DalnoroEntities mrDalnoroDb = new DalnoroEntities())
            {
                using (var selfEntities = new SelfEntities())
                {
                    var selfEmployeeComponent = new SelfEmployeeComponent(selfEntities, mrDalnoroDb, GetSharedParameters());
                    try
                    {
                        // The source type is named in full to select the business-layer
                        // EmployeeImageAndThumbnail class; a map from it to
                        // DtoEmployeeImageAndThumbnail must be configured.
                        return Mapper.Instance.Map<List<Dalnoro.Business.Shared.Dto.EmployeeImageAndThumbnail>, List<DtoEmployeeImageAndThumbnail>>(selfEmployeeComponent.GetImageAndThumbnail(employeeNumbers));
                    }
                    finally
                    {
                        if (selfEmployeeComponent != null)
                            selfEmployeeComponent.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// EmployeeGetListWithNotFilter and EmployeeGetMehmanCard below share this shape and differ
        /// only in which component method receives the cast predicate.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoSelfEmployee> EmployeeGetList(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (DalnoroEntities mrDalnoroDb = new DalnoroEntities())
            {
                using (var selfEntities = new SelfEntities())
                {
                    var selfEmployeeComponent = new SelfEmployeeComponent(selfEntities, mrDalnoroDb, GetSharedParameters());
                    try
                    {
                        return Mapper.Instance.Map<List<SelfEmployee>, List<DtoSelfEmployee>>(selfEmployeeComponent.GetList(predicate.Cast<SelfEmployee>()));
                    }
                    finally
                    {
                        if (selfEmployeeComponent != null)
                            selfEmployeeComponent.Dispose();
                    }
                }
            }
        }
       
        /// <summary>
        /// Identical to EmployeeGetList except that the cast predicate goes to
        /// GetListWithNotFilter; any difference in filtering is decided inside the component.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoSelfEmployee> EmployeeGetListWithNotFilter(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (DalnoroEntities mrDalnoroDb = new DalnoroEntities())
            {
                using (var selfEntities = new SelfEntities())
                {
                    var selfEmployeeComponent = new SelfEmployeeComponent(selfEntities, mrDalnoroDb, GetSharedParameters());
                    try
                    {
                        return Mapper.Instance.Map<List<SelfEmployee>, List<DtoSelfEmployee>>(selfEmployeeComponent.GetListWithNotFilter(predicate.Cast<SelfEmployee>()));
                    }
                    finally
                    {
                        if (selfEmployeeComponent != null)
                            selfEmployeeComponent.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Calls GetMehmanCard and maps its SelfEmployee results with the same SelfEmployee to
        /// DtoSelfEmployee map the other employee lists use.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoSelfEmployee> EmployeeGetMehmanCard(ServicePredicateBuilder<DtoSelfEmployee> predicate)
        {
            using (DalnoroEntities mrDalnoroDb = new DalnoroEntities())
            {
                using (var selfEntities = new SelfEntities())
                {
                    var selfEmployeeComponent = new SelfEmployeeComponent(selfEntities, mrDalnoroDb, GetSharedParameters());
                    try
                    {
                        return Mapper.Instance.Map<List<SelfEmployee>, List<DtoSelfEmployee>>(selfEmployeeComponent.GetMehmanCard(predicate.Cast<SelfEmployee>()));
                    }
                    finally
                    {
                        if (selfEmployeeComponent != null)
                            selfEmployeeComponent.Dispose();
                    }
                }
            }
        }
        #endregion
    }
}
