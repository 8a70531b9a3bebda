/*
 * Exposes branch parameter-file data from the Self database. Each read goes through a fresh
 * ZaltaVelSelfParamFileBusinessObject built over the SelfEntities context held by the base
 * component. The single-file lookup turns a missing record into a NotFound response exception. The
 * monthly and yearly data-organizer reads pass branch and Persian-calendar arguments through
 * unchanged. The branch-config search loads every row the business object returns, copies each
 * into a BranchConfigCache, and only then filters that in-memory list with the caller's
 * expression. Disposal is guarded by a flag so that repeated calls reach the base component once.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Self.Dto;
using Dalnoro.Framework.BusinessBase.Self.PwBusinessObject;
using Dalnoro.SharedConcepts.SelfDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Business.Self.EntityComponent;
using ServiceShared;

namespace Dalnoro.Business.Self.ZaltaVelEntityComponent
{
    /// <summary>
    /// Derives from SelfBaseComponent, which supplies the SelfEntities context and the disposal
    /// chain. The read methods and the search can be called in any order, since none of them
    /// depends on state left behind by another.
    /// </summary>
    public class ZaltaVelSelfParamFileComponent : SelfBaseComponent
    {
        /// <summary>
        /// Set on the first Dispose call; later calls return early, so base disposal runs at most
        /// once per instance.
        /// </summary>
        private bool _isDisposed;

        /// <summary>
        /// Passes all three dependencies to the base and stores nothing itself; each method below
        /// reads the inherited SelfEntities property rather than the database argument directly.
        /// </summary>
        public ZaltaVelSelfParamFileComponent(SelfEntities database, DalnoroEntities dalnoroEntities, SharedParameters sharedParameter) : base(database, dalnoroEntities, sharedParameter)
        {
        }

        /// <summary>
        /// Returns the parameter file as a DtoSelfParamFile or throws; it never returns null to the
        /// caller.
        /// </summary>
        public DtoSelfParamFile GetSelfParamFile()
        {
            // A new business object is built per call over the shared SelfEntities context, so no
            // business-object instance carries over between calls, though the context itself is
            // shared.
            var selfParamFile = new ZaltaVelSelfParamFileBusinessObject(SelfEntities).GetSelfParamFile();
            // A null result is converted into the exception produced by
            // OperationResultStatus.NotFound, so callers handle absence through that exception
            // path rather than a null check.
            if (selfParamFile == null)
                throw OperationResultStatus.NotFound.ReturnResponseException();
            // Reached only with a non-null value, so callers may dereference the returned DTO
            // without checking it.
            return selfParamFile;
        }

        /// <summary>
        /// Forwards branchCode, yearPersian and monthPersian unchanged. No range check happens
        /// here, so a month of 13 reaches the business object as is. Whatever it returns, including
        /// null, is passed back without the NotFound conversion used above.
        /// </summary>
        public SelfDataOrganizerParamFileMonthly GetParamFileMonthlyForDataOrganizerWithDapper(int branchCode, int yearPersian, int monthPersian)
        {
            // The business object is created and dropped within the call, so this method adds no
            // caching between repeated requests for the same branch and month.
            return new ZaltaVelSelfParamFileBusinessObject(SelfEntities).GetParamFileMonthlyForDataOrganizerWithDapper(branchCode, yearPersian, monthPersian);
        }

        /// <summary>
        /// Yearly counterpart of the monthly read, keyed only by branch and year: the same
        /// pass-through, with no validation and no null conversion.
        /// </summary>
        public SelfDataOrganizerParamFileYearly GetParamFileYearlyForDataOrganizerWithDapper(int branchCode, int yearPersian)
        {
            // As with the monthly read, nothing is cached; each call goes back through a new
            // business object.
            return new ZaltaVelSelfParamFileBusinessObject(SelfEntities).GetParamFileYearlyForDataOrganizerWithDapper(branchCode, yearPersian);
        }

        /// <summary>
        /// Filtering happens after the full load. The expression is applied to BranchConfigCache
        /// copies in memory, not translated into the business object's query, so every
        /// branch-config row is read and copied even when the predicate matches only one. A null
        /// expression makes Queryable.Where throw ArgumentNullException, but only after that whole
        /// load has finished.
        /// </summary>
        public List<BranchConfigCache> SearchInBranchConfigCacheInformation(Expression<System.Func<BranchConfigCache, bool>> expression)
        {
            // The result is enumerated once by the loop below; if it is a deferred query, that
            // enumeration is when it actually executes.
            var query = new ZaltaVelSelfParamFileBusinessObject(SelfEntities).SearchInBranchConfig();

            // Collects one copy per source row in source order, and the filtered result keeps that
            // order.
            List<BranchConfigCache> lstBranchConfigCache = new List<BranchConfigCache>();

            // An empty source yields an empty list and therefore an empty result, whatever the
            // expression.
            foreach (var a in query)
            {
                // Maps each listed property field by field under identical names. A property of
                // BranchConfigCache not listed here keeps its default value, so new columns must
                // be added to this initializer to become visible to the filter.
                var obj = new BranchConfigCache()
                {
                    AllowSoftwareAgent1 = a.AllowSoftwareAgent1,
                    AllowSoftwareAgent2 = a.AllowSoftwareAgent2,
                    AllowSoftwareAgent3 = a.AllowSoftwareAgent3,
                    AllowSoftwareAgent3P242450 = a.AllowSoftwareAgent3P242450,
                    AllowSoftwareAgent3P3 = a.AllowSoftwareAgent3P3,
                    AllowSoftwareAgent3P620 = a.AllowSoftwareAgent3P620,
                    AllowSoftwareAgent3P9 = a.AllowSoftwareAgent3P9,
                    AllowSoftwareAgent4 = a.AllowSoftwareAgent4,
                    AllowSoftwareMaintenancePartVersion11208 = a.AllowSoftwareMaintenancePartVersion11208,
                    AllowSoftwareMaintenancePartVersion14748 = a.AllowSoftwareMaintenancePartVersion14748,
                    AllowSoftwareMaintenancePartVersion18444 = a.AllowSoftwareMaintenancePartVersion18444,
                    AllowSoftwareMaintenancePartVersion3 = a.AllowSoftwareMaintenancePartVersion3,
                    AllowSoftwareMaintenancePartVersion6 = a.AllowSoftwareMaintenancePartVersion6,
                    AreaWorking = a.AreaWorking,
                    BranchCode = a.BranchCode,
                    BranchHaveProducing = a.BranchHaveProducing,
                    CodeJustice = a.CodeJustice,
                    CodeYears_1 = a.CodeYears_1,
                    CodeYears = a.CodeYears,
                    CountDocumentMonthlyReported = a.CountDocumentMonthlyReported,
                    CountDocumentMPaymentMonthlyReported = a.CountDocumentMPaymentMonthlyReported,
                    CountDocumentMPaymentMonthlyReportedPart2 = a.CountDocumentMPaymentMonthlyReportedPart2,
                    CountDocumentMPaymentMonthlyReportedPart3 = a.CountDocumentMPaymentMonthlyReportedPart3,
                    CountDocumentMPaymentMonthlyReportedPart4 = a.CountDocumentMPaymentMonthlyReportedPart4,
                    CountDocumentMPaymentMonthlyReportedPart5 = a.CountDocumentMPaymentMonthlyReportedPart5,
                    CountDocumentMPaymentMonthlyReportedPart6 = a.CountDocumentMPaymentMonthlyReportedPart6,
                    CountDocumentMPaymentMonthlyReportedPart7 = a.CountDocumentMPaymentMonthlyReportedPart7,
                    CountDocumentMPaymentMonthlyReportedPart8 = a.CountDocumentMPaymentMonthlyReportedPart8,
                    CountDocumentMPaymentMonthlyReportedPart9 = a.CountDocumentMPaymentMonthlyReportedPart9,
                    CountDocumentMPaymentMonthlyReportedPart10 = a.CountDocumentMPaymentMonthlyReportedPart10,
                    CountDocumentMPaymentMonthlyReportedPart11 = a.CountDocumentMPaymentMonthlyReportedPart11,
                    CountDocumentMPaymentMonthlyReportedPart12 = a.CountDocumentMPaymentMonthlyReportedPart12,
                    CountDocumentMPaymentMonthlyReportedPart13 = a.CountDocumentMPaymentMonthlyReportedPart13,
                    CountDocumentMPaymentMonthlyReportedPart14 = a.CountDocumentMPaymentMonthlyReportedPart14,
                    CountDocumentMPaymentMonthlyReportedPart15 = a.CountDocumentMPaymentMonthlyReportedPart15,
                    CountDocumentMPaymentMonthlyReportedPart16 = a.CountDocumentMPaymentMonthlyReportedPart16,
                    CountDocumentMPaymentMonthlyReportedPart17 = a.CountDocumentMPaymentMonthlyReportedPart17,
                    CountDocumentMPaymentMonthlyReportedPart18 = a.CountDocumentMPaymentMonthlyReportedPart18,
                    CountDocumentMPaymentMonthlyReportedPart19 = a.CountDocumentMPaymentMonthlyReportedPart19,
                    CountDocumentMPaymentMonthlyReportedPart20 = a.CountDocumentMPaymentMonthlyReportedPart20,
                    CountDocumentMPaymentMonthlyReportedPart21 = a.CountDocumentMPaymentMonthlyReportedPart21,
                    CountDocumentMPaymentMonthlyReportedPart22 = a.CountDocumentMPaymentMonthlyReportedPart22,
                    CountDocumentMPaymentMonthlyReportedPart23 = a.CountDocumentMPaymentMonthlyReportedPart23,
                    CountDocumentMPaymentMonthlyReportedPart24 = a.CountDocumentMPaymentMonthlyReportedPart24,
                    CountDocumentMPaymentMonthlyReportedPart25 = a.CountDocumentMPaymentMonthlyReportedPart25,
                    CountDocumentMPaymentMonthlyReportedPart26 = a.CountDocumentMPaymentMonthlyReportedPart26,
                    CountDocumentMPaymentMonthlyReportedPart27 = a.CountDocumentMPaymentMonthlyReportedPart27,
                    CountDocumentMPaymentMonthlyReportedPart28 = a.CountDocumentMPaymentMonthlyReportedPart28,
                    CountDocumentMPaymentMonthlyReportedPart29 = a.CountDocumentMPaymentMonthlyReportedPart29,
                    CountDocumentMPaymentMonthlyReportedPart30 = a.CountDocumentMPaymentMonthlyReportedPart30,
                    CountDocumentRegistered = a.CountDocumentRegistered,
                    CountDocumentReported = a.CountDocumentReported,
                    CountDocumentRequestMonthlyReported = a.CountDocumentRequestMonthlyReported,
                    CountDocumentRequestRegistered = a.CountDocumentRequestRegistered,
                    CountDocumentRequestReported = a.CountDocumentRequestReported,
                    CreateDate = a.CreateDate,
                    DateActiveForService = a.DateActiveForService,
                    DateBeginForService = a.DateBeginForService,
                    DateEndForService = a.DateEndForService,
                    DateStartWorking = a.DateStartWorking,
                    DateUnset = a.DateUnset,
                    DateUpdate = a.DateUpdate,
                    ExistencePlankingHouse = a.ExistencePlankingHouse,
                    GroupBranchCode = a.GroupBranchCode,
                    HaveBullDozer = a.HaveBullDozer,
                    HaveLongSawMill = a.HaveLongSawMill,
                    HaveShortSawMill = a.HaveShortSawMill,
                    IgnoreInPerforman = a.IgnoreInPerforman,
                    IgnoreInSync = a.IgnoreInSync,
                    IgnorePayContractor = a.IgnorePayContractor,
                    IgnorePayEmployee = a.IgnorePayEmployee,
                    IgnorePayRanger = a.IgnorePayRanger,
                    IsAirportHouse = a.IsAirportHouse,
                    IsBackup = a.IsBackup,
                    IsDateBeginForServiceLocalExist = a.IsDateBeginForServiceLocalExist,
                    IsStableCommission = a.IsStableCommission,
                    IsSubset = a.IsSubset,
                    IsVillaExist = a.IsVillaExist,
                    IsVillaSingleExist = a.IsVillaSingleExist,
                    LongitudeLatitude = a.LongitudeLatitude,
                    NameBranch = a.NameBranch,
                    OwnerProposer = a.OwnerProposer,
                    PublicGuildSawMill1 = a.PublicGuildSawMill1,
                    PublicGuildSawMill2 = a.PublicGuildSawMill2,
                    PublicGuildSawMill3 = a.PublicGuildSawMill3,
                    ServiceTransferID = a.ServiceTransferID,
                    ServiceTransferOperationDate = a.ServiceTransferOperationDate,
                    SubsetBranchDirector = a.SubsetBranchDirector,
                    UpdateDate = a.UpdateDate,
                    YearWorking = a.YearWorking,
                    DegreeOrganizationSetting = a.DegreeOrganizationSetting,
                    ExpertImplementVersionHarvestForest = a.ExpertImplementVersionHarvestForest,
                    MountImplementVersionHarvestForest = a.MountImplementVersionHarvestForest,
                    StudyandentrypurchaseUID = a.StudyandentrypurchaseUID,
                    CalculatesForestDestruction = a.CalculatesForestDestruction,
                    StudyVersionHarvestForest = a.StudyVersionHarvestForest,
                    SupervisorImplementVersionHarvestForest = a.SupervisorImplementVersionHarvestForest,
                    IgnoreInAccounting = a.IgnoreInAccounting,
                    BranchHaveForestInventoryFiles = a.BranchHaveForestInventoryFiles,
                    BranchHaveMarkingHammers = a.BranchHaveMarkingHammers,
                    BranchHaveSealMarkingHammers = a.BranchHaveSealMarkingHammers,
                    CountryID = a.CountryID,
                    HaveCarbonFiberCrane = a.HaveCarbonFiberCrane,
                    HaveInventorySystem = a.HaveInventorySystem,
                    IsPCG = a.IsPCG,
                    BranchIntegratedTreeCuttingUID = a.BranchIntegratedTreeCuttingUID,
                    BranchHaveSealMarkingHammersInNetworkSystem = a.BranchHaveSealMarkingHammersInNetworkSystem,
                    DeactivateSendingNetworkSystemSealMarkingHammers = a.DeactivateSendingNetworkSystemSealMarkingHammers,
                    BranchHaveSealMarkingHammersInHistoryCategory1 = a.BranchHaveSealMarkingHammersInHistoryCategory1,
                    BranchHaveSealMarkingHammersInHistoryCategory2 = a.BranchHaveSealMarkingHammersInHistoryCategory2,
                    BranchForestLocation4MacroID = a.BranchForestLocation4MacroID,
                    Connect2DalnoroErp = a.Connect2DalnoroErp,
                    CountFilesForestInventory = a.CountFilesForestInventory,
                    CountFilesMountainInventory = a.CountFilesMountainInventory,
                    Couple = a.Couple,
                    LimitOfTimberSTR = a.LimitOfTimberSTR,
                    InventoryStatus = a.InventoryStatus,
                    IsIndependent = a.IsIndependent,
                    IsOfficeIndependent = a.IsOfficeIndependent,
                    IsSODI = a.IsSODI,
                    IsWooded = a.IsWooded,
                    MaxOfTimberAllowedToBuy = a.MaxOfTimberAllowedToBuy,
                    IsBookkeepingSTRBlocked = a.IsBookkeepingSTRBlocked,
                    Vision = a.Vision,
                    CountBranchStampCurrentProvider = a.CountBranchStampCurrentProvider,
                    AssetNumber = a.AssetNumber,
                    CarbonFiberCraneExpireDate = a.CarbonFiberCraneExpireDate,
                    MaximumRoundWoodValuePerCoupon = a.MaximumRoundWoodValuePerCoupon,
                    FirstConfirmedSODIDate = a.FirstConfirmedSODIDate,
                    SecondConfirmedSODIDate = a.SecondConfirmedSODIDate,
                    IsBase = a.IsBase,
                    IsAllowToActive = a.IsAllowToActive,
                    IsAllowToEdit = a.IsAllowToEdit,
                    OD_Code = a.OD_Code,
                    OD_Name = a.OD_Name,
                    P_BF_DC = a.P_BF_DC,
                    P_BF_IC = a.P_BF_IC,
                    P_BF_VG = a.P_BF_VG,
                    P_CM_DC = a.P_CM_DC,
                    P_CM_IC = a.P_CM_IC,
                    P_CM_VG = a.P_CM_VG,
                    P_DC = a.P_DC,
                    P_IC = a.P_IC,
                    P_VG = a.P_VG,
                    P_VOLUME_KINGDOM_REPRESENT = a.P_VOLUME_KINGDOM_REPRESENT,
                    P_WorkEnvironmentSafetyPercentage = a.P_WorkEnvironmentSafetyPercentage,
                    TracesRegistrationTreeCuttingMonthly = a.TracesRegistrationTreeCuttingMonthly,
                    TracesRegistrationTreeCuttingYearly = a.TracesRegistrationTreeCuttingYearly,
                    HaveForestProjectInventorySystem = a.HaveForestProjectInventorySystem,
                    Use_DataLog = a.Use_DataLog,
                    BranchArmyIDInSinab = a.BranchArmyIDInSinab,
                    BranchIDAtSinab = a.BranchIDAtSinab,
                    CountryIsLogTimber = a.CountryIsLogTimber,
                    UseLogTimber = a.UseLogTimber,
                    IsEsparFacility = a.IsEsparFacility,
                    IsMicrowaveFacility = a.IsMicrowaveFacility,
                    TimberNotIncludeSpecificGreenTimberID = a.TimberNotIncludeSpecificGreenTimberID,
                    ValueRialInCarat = a.ValueRialInCarat,
                    WaitingTimeSTRMinutes = a.WaitingTimeSTRMinutes,
                    HaveOCFeature = a.HaveOCFeature,
                    NetworkSystemAccessPassword = a.NetworkSystemAccessPassword,
                    PersonPassword = a.PersonPassword,
                    BranchFacilityCarpetIsActive = a.BranchFacilityCarpetIsActive,
                    SurveyLimit3 = a.SurveyLimit3,
                    SecondPass = a.SecondPass,
                    MaximumDocumentNumber2UpdateDate = a.MaximumDocumentNumber2UpdateDate,
                    BranchSmitheeCodeInMechanization = a.BranchSmitheeCodeInMechanization,
                    BranchReportDateMinDocumentInMechanization = a.BranchReportDateMinDocumentInMechanization,
                    BranchReportDateMinDocumentInMechanizationYearly = a.BranchReportDateMinDocumentInMechanizationYearly,
                    BranchReportDateMinDocumentInMechanizationMonthly = a.BranchReportDateMinDocumentInMechanizationMonthly,
                    IsMachineInventorySystemBlocked = a.IsMachineInventorySystemBlocked,
                    Special = a.Special,
                    FIFOOfTimber = a.FIFOOfTimber,
                    SystemVisitDateLawAndBylaw = a.SystemVisitDateLawAndBylaw,
                    NumberStampLawAndBylaw = a.NumberStampLawAndBylaw,
                    DicatorMinuteNetworkSystem = a.DicatorMinuteNetworkSystem,
                    IsInPayDom = a.IsInPayDom,
                    IsSoroshFacility = a.IsSoroshFacility,
                    IsCarpetFacility = a.IsCarpetFacility,
                    IsBaghaleFacility = a.IsBaghaleFacility,
                    IsThermoKothariFacility = a.IsThermoKothariFacility,
                    IsRadioFacility = a.IsRadioFacility,
                    IsLaserFacility = a.IsLaserFacility,
                    ConfigsAccessDateExpire = a.ConfigsAccessDateExpire,
                    IsBiomassUse = a.IsBiomassUse,
                    MetricForBuffer = a.MetricForBuffer
                };
                // Every source row is added without a duplicate check, so two rows with the same
                // BranchCode both appear and both can match the expression.
                lstBranchConfigCache.Add(obj);
            }

            // AsQueryable over a List gives an in-memory queryable, so the expression tree is
            // compiled and run as LINQ to Objects. It may therefore use any .NET member, not only
            // what a database provider could translate. For example, three loaded branches with
            // BranchCode 10, 20 and 30, filtered with x => x.BranchCode > 15, leave the rows for
            // 20 and 30.
            var allData = lstBranchConfigCache.AsQueryable().Where(expression);

            // ToList materializes the filtered sequence into a new list, separate from the working
            // list built above.
            return allData.ToList();
        }

        /// <summary>
        /// The flag check makes a second call a no-op.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_isDisposed)
                return;
            // The flag is set before calling the base, so if base disposal throws, a later call
            // still returns early instead of retrying it.
            _isDisposed = true;
            // Releases whatever the base component owns, forwarding the disposing argument
            // unchanged.
            base.Dispose(disposing);
        }
    }
}
