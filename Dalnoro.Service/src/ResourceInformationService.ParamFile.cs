/*
 * These WCF service operations read and write branch parameter files, data files and branch logos.
 * Every method opens its own DalnoroEntities context, wraps it in a component built with
 * GetSharedParameters(), and disposes both before returning, so no database state survives between
 * calls. DTOs arrive from the client, are turned into entities with the AutoMapper provider, and
 * results go back through the same mapper or through hand-written projections. The attributes on
 * each method set what the logging layer records and which application or user information the
 * call must carry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Dalnoro.Business;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Shared.Dto;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using ServiceShared.WcfCustomization;
using Dalnoro.Service.AutoMapper;

namespace Dalnoro.Service {
    public partial class ResourceInformationService : IResourceInformationService, IActivityLogger {
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.LogGeneral, EntityType = EntityTypeEnumeration.BranchConfig)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoDataFile> DataFileGetList(ServicePredicateBuilder<DtoDataFile> predicate) {
            // A null predicate is rejected with a translated message before any context is opened,
            // so an empty filter never turns into an unfiltered query.
            if (predicate == null)
                throw new Exception(OperationResultStatus.ProperPredicateMuseBeentry.Translate());
            using (var k = new DalnoroEntities()) {
                // The component shares context k, and the nested using blocks dispose the
                // component before the context it depends on.
                using (var c = new DataFileComponent(k, GetSharedParameters())) {
                    // The DTO predicate is cast to one over DataFile so the component can filter
                    // entities, and the entity list is then mapped to a DTO list in one call.
                    return
                        AutoMapperProvider.MapperProvider.Map<List<DataFile>, List<DtoDataFile>>(c.DataFileGetList(predicate.Cast<DataFile>()));
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Add, EntityType = EntityTypeEnumeration.BranchConfig)]
        public int DataFilePutStatus(ServicePredicateBuilder<DtoEmployee> predicate, DateTime date, int startTime, int endTime, CardNumberEnumeration currentStatus, CardNumberEnumeration newStatus, int duration) {
            // The predicate is checked for null in the same way as in DataFileGetList, but here it
            // is cast to a predicate over ViewEmployee.
            if (predicate == null)
                throw new Exception(OperationResultStatus.ProperPredicateMuseBeentry.Translate());
            using (var k = new DalnoroEntities()) {
                using (var c = new DataFileComponent(k, GetSharedParameters())) {
                    // Only the date is converted, to a PersianDateTime. The times, both status
                    // values and the duration are passed on unchanged, and the component's int
                    // result is returned as it is.
                    return c.PutStatus(predicate.Cast<ViewEmployee>(), date.ToPersianDateTime(), startTime, endTime, currentStatus, newStatus, duration);
                }
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Add, EntityType = EntityTypeEnumeration.ParamFile)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public DtoParamFile ParamFileSave(DtoParamFile entity) {
            if (entity == null)
                throw new Exception(OperationResultStatus.NullPropertyFound.Translate());
            using (var k = new DalnoroEntities()) {
                using (var component = new ParamFileComponent(k, GetSharedParameters())) {
                    // One DTO feeds three mappings: monthly and yearly parameter records here, and
                    // a BranchConfig in the next call. All three go to one component save.
                    var ramezanInformation = AutoMapperProvider.MapperProvider.Map<DtoParamFile, ParamFileMonthly>(entity);
                    var yearsieInformation = AutoMapperProvider.MapperProvider.Map<DtoParamFile, ParamFileYearly>(entity);
                    component.ParamFileSave(ramezanInformation, yearsieInformation, AutoMapperProvider.MapperProvider.Map<DtoParamFile, BranchConfig>(entity));
                    // The incoming DTO object is returned rather than anything read back from the
                    // component.
                    return entity;
                }
            }
        }


        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Add, EntityType = EntityTypeEnumeration.ParamFile)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public void ParamFileSavePayrollInfo(DtoPayrollInfo entity) {
            if (entity == null)
                throw new Exception(OperationResultStatus.NullPropertyFound.Translate());
            using (var k = new DalnoroEntities()) {
                using (var component = new ParamFileComponent(k, GetSharedParameters())) {
                    component.SavePayrollInfo(AutoMapperProvider.MapperProvider.Map<DtoPayrollInfo, BranchConfig>(entity));
                }
            }
        }


        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Add, EntityType = EntityTypeEnumeration.ParamFile)]
        public void ParamFileEditRamezanDates(int branchCode, int yearPersian, DateTime startDateOfRamezan, DateTime endDateOfRamezan, DateTime? startDateOfRamezanPersian2 = null, DateTime? endDateOfRamezanPersian2 = null) {
            using (var k = new DalnoroEntities()) {
                using (var component = new ParamFileComponent(k, GetSharedParameters())) {
                    // The optional second start and end dates are converted only when a value is
                    // present. A missing value is passed as a null PersianDateTime?, so the
                    // component gets both required dates and up to two optional ones.
                    component.ParamFileEditRamezanDates(branchCode, yearPersian, startDateOfRamezan.ToPersianDateTime(), endDateOfRamezan.ToPersianDateTime(), startDateOfRamezanPersian2 != null ? (PersianDateTime?)startDateOfRamezanPersian2.Value.ToPersianDateTime() : null, endDateOfRamezanPersian2 != null ? (PersianDateTime?)endDateOfRamezanPersian2.Value.ToPersianDateTime() : null);
                }
            }
        }


        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.LogGeneral, EntityType = EntityTypeEnumeration.ParamFile)]
        public DtoParamFile ParamFileForYearAndMonthWithNearestReplace(List<int> branchCodes, int persianYear, int persianMonth) {
            using (var k = new DalnoroEntities()) {
                using (var component = new ParamFileComponent(k, GetSharedParameters())) {
                    PersianDateTime startDate, endDate;
                    // The requested month spans from day 1 to the last day given by
                    // UtilityDate.GetParamFileDataBaseMaxDate for that year and month, and both
                    // ends are passed to the range queries.
                    startDate = new PersianDateTime(persianYear, persianMonth, 1);
                    endDate = new PersianDateTime(persianYear, persianMonth, UtilityDate.GetParamFileDataBaseMaxDate(persianYear, persianMonth));

                    // Despite the names, parmyears holds the monthly records and parmmonth holds
                    // the yearly ones. Both are limited to the given branches and date range.
                    var parmyears = component.ParamFileMonthlyListGetParamFileRange(branchCodes, startDate, endDate);
                    var parmmonth = component.ParamFileYearlyListGetParamFileRange(branchCodes, startDate, endDate);

                    var configs = component.ParamFileConfigListGetBuffer(branchCodes);
                    // The monthly and yearly records and the branch config buffer are combined
                    // into DTOs. Only the first is returned, and the result is null when the
                    // combination yields nothing.
                    return (parmyears.GetDtoParamFile(parmmonth, configs)).FirstOrDefault();
                }
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.LogGeneral, EntityType = EntityTypeEnumeration.ParamFile)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoParmFileExitsingInformation> ParamFileGetExistingYearAndMonth() {
            using (var k = new DalnoroEntities()) {
                using (var component = new ParamFileComponent(k, GetSharedParameters())) {
                    var predicate = ServicePredicateBuilderExtensions.CreatePredicateBuilder<ParamFileMonthly>();
                    // The branch code comes from the shared parameters of the current call, so
                    // only the caller's branch is listed and no branch argument is accepted.
                    predicate.MakeEquals(p => p.BranchCode, GetSharedParameters().BranchCode);
                    // The anonymous projection narrows the query to three fields before ToList
                    // runs it, and the DTOs are then built in memory. Each monthly record yields
                    // one item, and repeats are not merged.
                    return
                        component.ParamFileMonthlyListGet(predicate)
                            .Select(p => new
                            {
                                p.Persian_Year_Form,
                                p.Persian_Month_Form,
                                p.BranchCode
                            }).ToList().Select(p => new DtoParmFileExitsingInformation
                            {
                                PersianMonthForm = p.Persian_Month_Form,
                                PersianYearForm = p.Persian_Year_Form,
                                BranchCode = p.BranchCode
                            }).ToList();
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = false, LogRequest = false, LogResponse = true, LogExecutionTime = true, ActionType = ActionTypeEnumeration.Add, EntityType = EntityTypeEnumeration.ParamFile)]
        public void ParamFileSaveLogo(DtoBranchConfigLogo entity) {
            if (entity == null)
                throw new Exception(OperationResultStatus.NullPropertyFound.Translate());
            using (var dalnoroContext = new DalnoroEntities()) {
                using (var component = new ParamFileComponent(dalnoroContext, GetSharedParameters())) {
                    // Only BranchCode and LogoSmall are copied into the new BranchLogo, so any
                    // other field on the incoming DTO is ignored by the save.
                    var branchLogo = new BranchLogo();
                    branchLogo.BranchCode = entity.BranchCode;
                    branchLogo.LogoSmall = entity.LogoSmall;
                    component.SaveLogo(branchLogo);
                }
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = false, LogRequest = true, LogResponse = false, LogExecutionTime = true, ActionType = ActionTypeEnumeration.LogGeneral, EntityType = EntityTypeEnumeration.ParamFile)]
        [ApplicationAndUserInformationRequired]
        public List<DtoBranchConfigLogo> ParamFileGetLogo(List<int> branchCodes) {
            var branchLogos = new List<DtoBranchConfigLogo>();
            using (var dalnoroContext = new DalnoroEntities()) {
                using (var component = new ParamFileComponent(dalnoroContext, GetSharedParameters())) {
                    // The component is asked for the logos of the given branches, with the same
                    // false argument used in ParamFileGetLogoWithoutSecurity.
                    var dtoLogos = (component.GetLogos(branchCodes, false));
                    // Each logo is copied field by field, including FileName, into a new DTO.
                    return dtoLogos.Select(p => new DtoBranchConfigLogo() { BranchCode = p.BranchCode, LogoSmall = p.LogoSmall, FileName = p.FileName }).ToList();
                }
            }
        }

        /// <summary>
        /// This method is otherwise the same as ParamFileGetLogo, but it is marked
        /// ApplicationRequired rather than ApplicationAndUserInformationRequired.
        /// </summary>
        [ApplicationRequired]
        [DoLogging(EnableLogging = true, LogEverything = false, LogRequest = true, LogResponse = false, LogExecutionTime = true, ActionType = ActionTypeEnumeration.LogGeneral, EntityType = EntityTypeEnumeration.ParamFile)]
        public List<DtoBranchConfigLogo> ParamFileGetLogoWithoutSecurity(List<int> branchCodes) {
            using (var dalnoroContext = new DalnoroEntities()) {
                using (var component = new ParamFileComponent(dalnoroContext, GetSharedParameters())) {
                    var dtoLogos = (component.GetLogos(branchCodes, false));
                    return dtoLogos.Select(p => new DtoBranchConfigLogo() { BranchCode = p.BranchCode, LogoSmall = p.LogoSmall, FileName = p.FileName }).ToList();
                }
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = false, LogRequest = true, LogResponse = false, LogExecutionTime = true, ActionType = ActionTypeEnumeration.LogGeneral, EntityType = EntityTypeEnumeration.ParamFile)]
        [ApplicationAndUserInformationRequired]
        public byte[] ParamFileGetHoldingLogo() {
            using (var dalnoroContext = new DalnoroEntities()) {
                using (var component = new ParamFileComponent(dalnoroContext, GetSharedParameters())) {
                    // The holding logo from the component is passed through
                    // ConvertImageToByteArray, and the resulting bytes are returned directly
                    // instead of being wrapped in a DTO.
                    return
                        ConvertImageToByteArray(component.GetHoldingLogo());
                }
            }
        }
    }
}
