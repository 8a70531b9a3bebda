/*
 * Registers AutoMapper type maps between the service's data-layer types and the DTO types that
 * cross the service boundary, all inside one Profile constructor. Most entries are pairs of plain
 * CreateMap calls, one per direction, that rely on AutoMapper's member-name convention. A few add
 * ForMember rules that flatten navigation properties, invert flags, convert numeric types or pin
 * values to zero. Midway the constructor calls the partial CreatePendingMaps hook. It ends with an
 * early return when the workflow setting is off, so every map after that check exists only in
 * workflow-enabled configurations.
 */
namespace Dalnoro.Service.AutoMapper
{
    using System;
    using Data;
    using SharedConcepts.Dto;
    using ServiceShared.HelperAndUtilities.SharedDto;
    using Business.Dalnoro.Dto;
    using Business.Shared.Dto;
    using Business.Self.Dto;
    using SharedConcepts.SelfDto;
    using SharedConcepts.WorkflowDto;
    using Framework.BusinessBase.Dalnoro.Dto;

    public partial class ServiceMappingProfile : global::AutoMapper.Profile
    {
        /// <summary>The maps whose types wait outside the build (ServiceMappingProfile.Pending.cs).</summary>
        partial void CreatePendingMaps();

        /// <summary>
        /// Every CreateMap here runs once per instance of this profile, normally while a
        /// MapperConfiguration is built, so the workflow flag below is read at that moment rather
        /// than on each mapping. A CreateMap call defines one direction only, which is why most
        /// types appear twice, once per direction. Destination members without a ForMember rule are
        /// filled from source members whose names match (or can be flattened). Destination members
        /// that match nothing keep their default values.
        /// </summary>
        public ServiceMappingProfile()
        {
            // Branch and its card tables map both ways by name only. A new column on an entity
            // reaches the DTO only if the DTO has a property with a matching name.
            CreateMap<DtoBranch, Branch>();
            CreateMap<Branch, DtoBranch>();
            CreateMap<DtoBranchCard, BranchCard>();
            CreateMap<BranchCard, DtoBranchCard>();
            // Each active-state card table has its own independent pair, and none of them inherit
            // rules from the BranchCard map above.
            CreateMap<DtoBranchCardSysActive, BranchCardSysActive>();
            CreateMap<BranchCardSysActive, DtoBranchCardSysActive>();
            CreateMap<DtoBranchCardRepActive, BranchCardRepActive>();
            CreateMap<BranchCardRepActive, DtoBranchCardRepActive>();
            
            CreateMap<DtoCalen, Calen>();
            CreateMap<Calen, DtoCalen>();
            
            CreateMap<DtoCard, Card>();
            CreateMap<Card, DtoCard>();
            
            CreateMap<DtoCardType, CardType>();
            CreateMap<CardType, DtoCardType>();
            
            CreateMap<DailyWork, DtoDailyWork>();
            CreateMap<DtoDailyWork, DailyWork>();
            
            // Here the data-side type is written first. Direction is set by the order of the
            // generic arguments, not by which line comes first, so both directions still exist.
            CreateMap<FileDataResult, DtoFileDataResult>();
            CreateMap<DtoFileDataResult, FileDataResult>();
            
            CreateMap<DtoDataFile, DataFile>();
            CreateMap<DataFile, DtoDataFile>();
            
            CreateMap<DtoLogDataFile, LogDataFile>();
            CreateMap<LogDataFile, DtoLogDataFile>();

            
            // Only ReadoutDataFile to DtoReadoutDataFile is registered. Mapping a
            // DtoReadoutDataFile back would throw AutoMapper's missing-map exception at run time,
            // so the reverse call must be added before any code maps that way.
            CreateMap<ReadoutDataFile, DtoReadoutDataFile>();

            // This is the opposite one-way case: the DTO goes into DataFileAndStatus only, so that
            // type cannot be turned back into the DTO through this profile.
            CreateMap<DtoDataFileAndStatus, DataFileAndStatus>();


            CreateMap<DtoEzReason, EzReason>();
            CreateMap<EzReason, DtoEzReason>();

            CreateMap<DtoDevice, Device>();
            CreateMap<Device, DtoDevice>();
            
            CreateMap<DtoDeviceDeactiveTime, DeviceDeactiveTime>();
            CreateMap<DeviceDeactiveTime, DtoDeviceDeactiveTime>();
            
            CreateMap<DtoDeviceSpecialCard, DeviceSpecialCard>();
            CreateMap<DeviceSpecialCard, DtoDeviceSpecialCard>();

            // The convention matches members, not type names, so a result type pairs with a DTO of
            // a different name as long as the property names line up.
            CreateMap<ChangeGroupsStatisticsResult, DtoChangeGroupsStatistics>();
            CreateMap<DtoChangeGroupsStatistics, ChangeGroupsStatisticsResult>();

            CreateMap<DtoEmpGrp, EmpGrp>();
            CreateMap<EmpGrp, DtoEmpGrp>();
            // A one-way projection that copies the group row by name, then fills five extra fields
            // from the related Employee and that employee's Section. AutoMapper evaluates MapFrom
            // expressions null-safely, so a null Employee or Section yields null or default values
            // for these members instead of throwing. Employee must be loaded for real values to
            // appear, and since no reverse map exists, this DTO cannot be mapped back to EmpGrp.
            CreateMap<EmpGrp, DtoEmpGrpExtendedInformation>()
                .ForMember(dest => dest.Name, opt => opt.MapFrom(src=> src.Employee.Name))
                .ForMember(dest => dest.Family, opt => opt.MapFrom(src => src.Employee.Family))
                .ForMember(dest => dest.Pers_No, opt => opt.MapFrom(src => src.Employee.Pers_No))
                .ForMember(dest => dest.SectionTitle, opt => opt.MapFrom(src => src.Employee.Section.Title))
                .ForMember(dest => dest.Sec_No, opt => opt.MapFrom(src => src.Employee.Sec_No));
            
            CreateMap<DtoEmpGrpChangeData, EmpGrpChangeData>();
            CreateMap<EmpGrpChangeData, DtoEmpGrpChangeData>();

            // DtoEmployeeGroup pairs with EmployeeGroupsInIntervalResult, not with EmpGrp, so the
            // two group shapes are kept apart by separate maps.
            CreateMap<DtoEmployeeGroup, EmployeeGroupsInIntervalResult>();
            CreateMap<EmployeeGroupsInIntervalResult, DtoEmployeeGroup>();

            CreateMap<DtoEmpShiftStandardFormat, EmpShiftStandardFormat>();
            CreateMap<EmpShiftStandardFormat, DtoEmpShiftStandardFormat>();
            
            // DtoEmployee is the target of three sources: Employee, ViewEmployee and, further
            // down, ViewLogEmployee. AutoMapper picks the map from the source and destination
            // types passed to Map, so each source needs its own pair. A change to DtoEmployee
            // affects all three, and members a given source lacks stay at their defaults for that
            // source.
            CreateMap<DtoEmployee, Employee>();
            CreateMap<Employee, DtoEmployee>();
            
            CreateMap<DtoEmployee, ViewEmployee>();
            CreateMap<ViewEmployee, DtoEmployee>();
            
            CreateMap<EmploymentHistory, DtoEmploymentHistory>();
            CreateMap<DtoEmploymentHistory, EmploymentHistory>();
            
            CreateMap<DtoEmployeeTemplate, EmployeeTemplate>();
            CreateMap<EmployeeTemplate, DtoEmployeeTemplate>();

            CreateMap<DtoEmployeeExtendedInfo, EmployeeExtendedInfo>();
            CreateMap<EmployeeExtendedInfo, DtoEmployeeExtendedInfo>();
            
            CreateMap<DtoEmployeeImageAndThumbnail, EmployeeImageAndThumbnail>();
            CreateMap<EmployeeImageAndThumbnail, DtoEmployeeImageAndThumbnail>();
            
            CreateMap<DtoEmployeeSignatureImg, EmployeeSignatureImg>();
            CreateMap<EmployeeSignatureImg, DtoEmployeeSignatureImg>();
            
            // EmployeeSummaryInformation feeds several DTOs: the plain summary, the special
            // summary below, and DtoEmployeeDevice further down, each mapped both ways by member
            // name.
            CreateMap<EmployeeSummaryInformation, DtoEmployeeSummaryInformation>();
            CreateMap<DtoEmployeeSummaryInformation, EmployeeSummaryInformation>();

            CreateMap<EmployeeSummaryInformation, DtoSpecialEmployeeSummeryInformation>();
            CreateMap<DtoSpecialEmployeeSummeryInformation, EmployeeSummaryInformation>();

            CreateMap<WorkflowEmployeeSummaryInformation, DtoWorkflowEmployeeSummaryInformation>();
            CreateMap<DtoWorkflowEmployeeSummaryInformation, WorkflowEmployeeSummaryInformation>();

            // Employee can also go straight to the workflow summary DTO, one way only, without
            // passing through a summary type first.
            CreateMap<Employee, DtoWorkflowEmployeeSummaryInformation>();

            // A one-way DTO-to-DTO map that reshapes an existing DtoEmployeeSummaryInformation
            // into the workflow DTO by member name, with no data-layer object involved.
            CreateMap<DtoEmployeeSummaryInformation, DtoWorkflowEmployeeSummaryInformation>();

            CreateMap<EmployeeNextAndPrevious, DtoEmployeeNextAndPrevious>();
            CreateMap<DtoEmployeeNextAndPrevious, EmployeeNextAndPrevious>();
            
            CreateMap<EmployeeOversLimitation, DtoEmployeeOversLimitation>();
            CreateMap<DtoEmployeeOversLimitation, EmployeeOversLimitation>();
            
            CreateMap<EmployeeFixKar, DtoEmployeeFixKar>();
            CreateMap<DtoEmployeeFixKar, EmployeeFixKar>();
            
            CreateMap<EmployeePeldavia, DtoEmployeePeldavia>();
            CreateMap<DtoEmployeePeldavia, EmployeePeldavia>();
            
            CreateMap<EmployeePeldaviaHistory, DtoEmployeePeldaviaHistory>();
            CreateMap<DtoEmployeePeldaviaHistory, EmployeePeldaviaHistory>();
            
            CreateMap<EmployeeFloatingInformation, DtoEmployeeFloatingInformation>();
            CreateMap<DtoEmployeeFloatingInformation, EmployeeFloatingInformation>();

            CreateMap<EmployeeFloatingType, DtoEmployeeFloatingType>();
            CreateMap<DtoEmployeeFloatingType, EmployeeFloatingType>();
            
            CreateMap<EmployeeMazadAndKasrEsth, DtoEmployeeMazadAndKasrEsth>();
            CreateMap<DtoEmployeeMazadAndKasrEsth, EmployeeMazadAndKasrEsth>();

            CreateMap<EmployeeProductivityAndKasrEsth, DtoEmployeeProductivityAndKasrEsth>();
            CreateMap<DtoEmployeeProductivityAndKasrEsth, EmployeeProductivityAndKasrEsth>();
            
            // The bulk-save type is the only source paired with DtoEmployeeEstehSave in this
            // profile, even though the DTO's name carries no bulk suffix.
            CreateMap<EmployeeEstehSaveForBulkSave, DtoEmployeeEstehSave>();
            CreateMap<DtoEmployeeEstehSave, EmployeeEstehSaveForBulkSave>();

            CreateMap<EmployeeIsUniqueProductivity, DtoEmployeeIsUniqueProductivity>();
            CreateMap<DtoEmployeeIsUniqueProductivity, EmployeeIsUniqueProductivity>();
            
            CreateMap<EmployeeJobran, DtoEmployeeJobran>();
            CreateMap<DtoEmployeeJobran, EmployeeJobran>();
            
            CreateMap<EmployeeSysActive, DtoEmployeeSysActive>();
            CreateMap<DtoEmployeeSysActive, EmployeeSysActive>();
            
            CreateMap<EmployeeEndDate, DtoEmployeeEndDate>();
            CreateMap<DtoEmployeeEndDate, EmployeeEndDate>();
            
            CreateMap<EmployeeIsCut, DtoEmployeeIsCut>();
            CreateMap<DtoEmployeeIsCut, EmployeeIsCut>();
            
            CreateMap<EmployeeReemployment, DtoEmployeeReemployment>();
            CreateMap<DtoEmployeeReemployment, EmployeeReemployment>();
            
            CreateMap<EmployeeMazadMorFullInformation, DtoEmployeeMazadMor>();
            CreateMap<DtoEmployeeMazadMor, EmployeeMazadMorFullInformation>();

            CreateMap<EmployeeStatisticsResult, DtoEmployeeStatistics>();
            CreateMap<DtoEmployeeStatistics, EmployeeStatisticsResult>();

            CreateMap<EmployeeDevice, DtoEmployeeDevice>();
            CreateMap<DtoEmployeeDevice, EmployeeDevice>();
            CreateMap<EmployeeSummaryInformation, DtoEmployeeDevice>();
            CreateMap<DtoEmployeeDevice, EmployeeSummaryInformation>();
            
            // ViewLogEmployee reaches two DTOs: DtoEmployee here and DtoViewLogEmployee below.
            // Each pair has its own map, so rules added to one do not reach the other.
            CreateMap<DtoEmployee, ViewLogEmployee>();
            CreateMap<ViewLogEmployee, DtoEmployee>();
            
            CreateMap<LogEmployeeInfoForEdit, DtoLogEmployeeInfoForEdit>();
            CreateMap<DtoLogEmployeeInfoForEdit, LogEmployeeInfoForEdit>();
          
            CreateMap<ViewLogEmployee, DtoViewLogEmployee>();
            CreateMap<DtoViewLogEmployee, ViewLogEmployee>();
            
            CreateMap<ViewLogEmployeeSummaryInformation, DtoLogEmployeeSummaryInformation>();
            CreateMap<DtoLogEmployeeSummaryInformation, ViewLogEmployeeSummaryInformation>();

            CreateMap<IsCutPersonelInfo, DtoIsCutPersonelInfo>();
            CreateMap<DtoIsCutPersonelInfo, IsCutPersonelInfo>();

            // The DTO and entity keep this value under different member names and types.
            // Convert.ToByte narrows the DTO value, so 3 becomes byte 3, while a numeric value
            // outside 0 to 255 throws OverflowException during mapping instead of being truncated.
            CreateMap<DtoEmpType, EmpType>()
                .ForMember(dest => dest.AutoIncPerDayInputType, opt => opt.MapFrom(src => Convert.ToByte(src.CardexAutoIncType)));
			// The reverse direction widens the byte back with Convert.ToInt32, so any stored value
			// comes back unchanged. Both rules must be edited together if either member is
			// renamed.
			CreateMap<EmpType, DtoEmpType>()
				.ForMember(dest => dest.CardexAutoIncType, opt => opt.MapFrom(src => Convert.ToInt32(src.AutoIncPerDayInputType)));
            // EmpType also pairs with a summary DTO by name alone. AutoMapper chooses between this
            // and the full DtoEmpType map by the destination type requested, and the ForMember
            // rules above do not apply here.
            CreateMap<EmpType, DtoEmpTypeSummaryInformation>();
            CreateMap<DtoEmpTypeSummaryInformation, EmpType>();

            CreateMap<DtoReportSubtitle, ReportSubtitle>();
            CreateMap<ReportSubtitle, DtoReportSubtitle>();
            
            CreateMap<EmpYearSummaryInformation, DtoEmpYearSummaryInformation>();
            CreateMap<DtoEmpYearSummaryInformation, EmpYearSummaryInformation>();
            
            CreateMap<DtoEmpYearSpec, EmpYearSpec>();
            CreateMap<EmpYearSpec, DtoEmpYearSpec>();
            
            CreateMap<DtoEmpShift, EmpShift>();
            CreateMap<EmpShift, DtoEmpShift>();
            
            CreateMap<DtoGate, Gate>();
            CreateMap<Gate, DtoGate>();

            // Grade, Group, Position, Section, Service and Shift each map to a full DTO and to a
            // summary DTO, and Group also pairs with DtoGroupCycleProgram. Every pair is
            // independent, so a rule added to one does not carry over to the others.
            CreateMap<DtoGrade, Grade>();
            CreateMap<Grade, DtoGrade>();
            CreateMap<Grade, DtoGradeSummaryInformation>();
            CreateMap<DtoGradeSummaryInformation, Grade>();

            CreateMap<DtoGroup, Group>();
            CreateMap<Group, DtoGroup>();
            CreateMap<Group, DtoGroupSummaryInformation>();
            CreateMap<DtoGroupSummaryInformation, Group>();
            CreateMap<Group, DtoGroupCycleProgram>();
            CreateMap<DtoGroupCycleProgram, Group>();

            CreateMap<WorkDataGroupWorkProgram, DtoWorkDataGroupWorkProgram>();
            CreateMap<DtoWorkDataGroupWorkProgram, WorkDataGroupWorkProgram>();

            // DtoGroupSummaryInformation has two possible sources, Group above and
            // GroupSummaryInformation here, and the source type given to Map decides which map
            // runs.
            CreateMap<GroupSummaryInformation, DtoGroupSummaryInformation>();
            CreateMap<DtoGroupSummaryInformation, GroupSummaryInformation>();
            
            CreateMap<WorkDataGroupDayWrokProgram, DtoWorkDataGroupDayWrokProgram>();
            CreateMap<DtoWorkDataGroupDayWrokProgram, WorkDataGroupDayWrokProgram>();
            
            CreateMap<WorkDataShiftInfoSummary, DtoWorkDataShiftInfoSummary>();
            CreateMap<DtoWorkDataShiftInfoSummary, WorkDataShiftInfoSummary>();
            
            CreateMap<SumOfShiftType, DtoSumOfShiftType>();
            CreateMap<DtoSumOfShiftType, SumOfShiftType>();
            
            CreateMap<DtoGrpShift, GrpShift>();
            CreateMap<GrpShift, DtoGrpShift>();
            
            CreateMap<DtoGrpShiftStandardFormat, GrpShiftStandardFormat>();
            CreateMap<GrpShiftStandardFormat, DtoGrpShiftStandardFormat>();
            
            CreateMap<DtoHandwork, Handwork>();
            CreateMap<Handwork, DtoHandwork>();
            
            // HandworkInformation shares DtoHandwork with Handwork. Which type is built from a DTO
            // depends on the destination type given to Map.
            CreateMap<HandworkInformation, DtoHandwork>();
            CreateMap<DtoHandwork, HandworkInformation>();
            
            CreateMap<DtoHospitalProductivity, HospitalProductivity>();
            CreateMap<HospitalProductivity, DtoHospitalProductivity>();

            // Hospital productivity has a full and a summary DTO, both pairing with the same
            // entity; the yearly variant further down is a separate pair.
            CreateMap<DtoHospitalProductivitySummaryInformation, HospitalProductivity>();
            CreateMap<HospitalProductivity, DtoHospitalProductivitySummaryInformation>();

            CreateMap<DtoKarkerd, Karkerd>();
            CreateMap<Karkerd, DtoKarkerd>();

            // A one-way map that copies matching members by name, then forces nine totals to zero
            // whatever the source holds. A DtoKarkardEmployeeMonth built here therefore has 0 in
            // those fields even when CalculationEmployeeMonthKarkerd has same-named values. Code
            // that needs real figures must set them after mapping. Removing a line here would let
            // the name convention copy a same-named source value instead.
            CreateMap<CalculationEmployeeMonthKarkerd, DtoKarkardEmployeeMonth>()
                .ForMember(des => des.Absent, opt => opt.MapFrom(src => 0))
                .ForMember(des => des.Bimari, opt => opt.MapFrom(src => 0))
                .ForMember(des => des.Estehghaghi ,opt => opt.MapFrom(src => 0))
                .ForMember(des => des.EzafeKarPardakhti, opt => opt.MapFrom(src => 0))
                .ForMember(des => des.KarkardAdi, opt => opt.MapFrom(src => 0))
                .ForMember(des => des.MandehMorakhasi, opt => opt.MapFrom(src => 0))
                .ForMember(des => des.NowbatKari, opt => opt.MapFrom(src => 0))
                .ForMember(des => des.PrecentNowbatKari, opt => opt.MapFrom(src => 0))
                .ForMember(des => des.SumBedoneHoghogh, opt => opt.MapFrom(src => 0))
                ;
            
            // DTO and entity store opposite flags: SpecType holds the negation of IsTimer, so a
            // DTO with IsTimer true maps to SpecType false.
            CreateMap<DtoMonthSpecTitle, MonthSpecTitle>()
                .ForMember(dest => dest.SpecType, opt => opt.MapFrom(src=> !src.IsTimer));
            // The reverse negates again, so the example above comes back as IsTimer true. Both
            // negations must stay for a save-and-reload round trip to keep the flag unchanged.
            CreateMap<MonthSpecTitle, DtoMonthSpecTitle>()
                .ForMember(dest => dest.IsTimer, opt => opt.MapFrom(src => !src.SpecType));

            CreateMap<KardexSummaryInformation, DtoKardexSummaryInformation>();
            CreateMap<DtoKardexSummaryInformation, KardexSummaryInformation>();
            
            CreateMap<PersonelMazadMorInformation, DtoPersonelMazadMorInformation>();
            CreateMap<DtoPersonelMazadMorInformation, PersonelMazadMorInformation>();
            
            CreateMap<RemainKardexDisplyParamaters, DtoRemainKardexDisplyParamaters>();
            CreateMap<DtoRemainKardexDisplyParamaters, RemainKardexDisplyParamaters>();

            CreateMap<DtoOver, Over>();
            CreateMap<Over, DtoOver>();

            CreateMap<SumOfOversWithFiledGroupingResult, DtoOverSummaryInfo>();
            CreateMap<DtoOverSummaryInfo, SumOfOversWithFiledGroupingResult>();
            
            CreateMap<OverSaveResult, DtoOverSaveResult>();
            CreateMap<DtoOverSaveResult, OverSaveResult>();
            
            // DtoParamFile has three sources: the monthly parameter file, the yearly parameter
            // file and BranchConfig. When mapping a DtoParamFile back, the caller must name which
            // of the three destination types it wants.
            CreateMap<ParamFileMonthly, DtoParamFile>();
            CreateMap<DtoParamFile, ParamFileMonthly>();

            CreateMap<ParamFileYearly, DtoParamFile>();
            CreateMap<DtoParamFile, ParamFileYearly>();
            
            CreateMap<BranchConfig, DtoParamFile>();
            CreateMap<DtoParamFile, BranchConfig>();
            
            // BranchConfig in turn feeds two DTOs, the parameter file and the payroll info. Each
            // copies only the BranchConfig members whose names it shares.
            CreateMap<DtoPayrollInfo, BranchConfig>();
            CreateMap<BranchConfig, DtoPayrollInfo>();
            
            CreateMap<DtoPayStructureRelatedData, PayStructureRelatedData>();
            CreateMap<PayStructureRelatedData, DtoPayStructureRelatedData>();

            CreateMap<DalnoroConfig, DtoDalnoroConfig>();
            CreateMap<DtoDalnoroConfig, DalnoroConfig>();
            
            CreateMap<DtoPartTime, PartTime>();
            CreateMap<PartTime, DtoPartTime>();
            
            CreateMap<PartTimeKarkard, DtoPartTimeKarkard>();
            CreateMap<DtoPartTimeKarkard, PartTimeKarkard>();
            
            CreateMap<DtoPayStructure, PayStructure>();
            CreateMap<PayStructure, DtoPayStructure>();
            
            CreateMap<DtoPosition, Position>();
            CreateMap<Position, DtoPosition>();
            
            CreateMap<Position, DtoPositionSummaryInformation>();
            CreateMap<DtoPositionSummaryInformation, Position>();

            CreateMap<DtoRecovery, Recovery>();
            CreateMap<Recovery, DtoRecovery>();
            
            CreateMap<SectionEmployeeCount, DtoSectionEmployeeCount>();
            CreateMap<DtoSectionEmployeeCount, SectionEmployeeCount>();

            CreateMap<DtoSection, Section>();
            CreateMap<Section, DtoSection>();
            
            CreateMap<Section, DtoSectionSummaryInformation>();
            CreateMap<DtoSectionSummaryInformation, Section>();
            
            // A one-way projection of a section with its manager's name fields pulled from
            // ManagerEmployee. As with the group projection above, a section without a manager
            // gets null or default values for these three members rather than an exception.
            CreateMap<Section, DtoSectionExtendedInformation>()
                .ForMember(dest => dest.Name, opt => opt.MapFrom(src => src.ManagerEmployee.Name))
                .ForMember(dest => dest.Family, opt => opt.MapFrom(src => src.ManagerEmployee.Family))
                .ForMember(dest => dest.Pers_No, opt => opt.MapFrom(src => src.ManagerEmployee.Pers_No));

            CreateMap<DtoService, Service>();
            CreateMap<Service, DtoService>();

            CreateMap<Service, DtoServiceSummaryInformation>();
            CreateMap<DtoServiceSummaryInformation, Service>();

            CreateMap<DtoShift, Shift>();
            CreateMap<Shift, DtoShift>();

            CreateMap<DtoShiftSummaryInformation, Shift>();
            CreateMap<Shift, DtoShiftSummaryInformation>();

            CreateMap<DtoShiftPart, ShiftPart>();
            CreateMap<ShiftPart, DtoShiftPart>();


            CreateMap<ShiftRestPart, DtoShiftRestPart>();
            CreateMap<DtoShiftRestPart, ShiftRestPart>();
            
            // Only EndAddedDay gets an explicit rule in this direction. If the DTO value is
            // numeric, Convert.ToBoolean turns 0 into false and any other number into true, so 2
            // gives true.
            CreateMap<DtoShiftOverTime, ShiftOverTime>()
                .ForMember(dest => dest.EndAddedDay, opt => opt.MapFrom(src => Convert.ToBoolean(src.EndAddedDay)));
            // This direction converts AddedDay instead, and the other members on each side follow
            // the name convention.
            CreateMap<ShiftOverTime, DtoShiftOverTime>()
                .ForMember(dest => dest.AddedDay, opt => opt.MapFrom(src => Convert.ToBoolean(src.AddedDay)));
            
            CreateMap<HpShift, DtoHpShift>();
            CreateMap<DtoHpShift, HpShift>();
            
            CreateMap<DtoSpecialGroup, SpecialGroup>();
            CreateMap<SpecialGroup, DtoSpecialGroup>();
            
            CreateMap<DtoSpecialGroupValue, SpecialGroupValue>();
            CreateMap<SpecialGroupValue, DtoSpecialGroupValue>();
            
            // The DTO's OnlyUda becomes the entity's UserAccessSetting through Convert.ToInt32. If
            // OnlyUda is a bool, true gives 1 and false gives 0.
            CreateMap<DtoUser, User>()
                .ForMember(dest => dest.UserAccessSetting, opt => opt.MapFrom(src => Convert.ToInt32(src.OnlyUda)));
            // The reverse runs UserAccessSetting through Convert.ToInt32 before it reaches
            // OnlyUda. Both rules must change together if either member's type changes.
            CreateMap<User, DtoUser>()
                .ForMember(dest => dest.OnlyUda, opt => opt.MapFrom(src => Convert.ToInt32(src.UserAccessSetting)));

            CreateMap<UserAccessInfo, DtoUserAccessInfo>();
            CreateMap<DtoUserAccessInfo, UserAccessInfo>();

            CreateMap<UserSummaryInformation, DtoUserSummaryInformation>();
            CreateMap<DtoUserSummaryInformation, UserSummaryInformation>();
            
            CreateMap<UserExtendedInformation, DtoUserExtendedInformation>(); 
            CreateMap<DtoUserExtendedInformation, UserExtendedInformation>();
            
            CreateMap<UserExpireDate, DtoUserExpireDate>();
            CreateMap<DtoUserExpireDate, UserExpireDate>();
            
            CreateMap<DtoUagWeekTime, UagWeekTime>();
            CreateMap<UagWeekTime, DtoUagWeekTime>();
            
            CreateMap<DtoUserAccessGroup, UserAccessGroup>();
            CreateMap<UserAccessGroup, DtoUserAccessGroup>();
            
            CreateMap<DtoUserActivity, UserActivity>();
            CreateMap<UserActivity, DtoUserActivity>();
            
            CreateMap<DtoUserEmployee, UserEmployee>();
            CreateMap<UserEmployee, DtoUserEmployee>();
            
            CreateMap<DtoUserFunction, UserFunction>();
            CreateMap<UserFunction, DtoUserFunction>();
            
            CreateMap<DtoUserProfile, UserProfile>();
            CreateMap<UserProfile, DtoUserProfile>();
            
            CreateMap<DtoUserSection, UserSection>();
            CreateMap<UserSection, DtoUserSection>();
            
            CreateMap<DtoUserCard, UserCard>();
            CreateMap<UserCard, DtoUserCard>();

            CreateMap<DtoActiveUserInformation, ActiveUserInformation>();
            CreateMap<ActiveUserInformation, DtoActiveUserInformation>();

            // DtoCalendarStandardFormat pairs with two data types, the calendar format here and
            // the group-shift format next, so the same DTO can be built from, or turned into,
            // either one.
            CreateMap<DtoCalendarStandardFormat, CalendarStandardFormat>();
            CreateMap<CalendarStandardFormat, DtoCalendarStandardFormat>();

            CreateMap<DtoCalendarStandardFormat, GrpShiftStandardFormat>();
            CreateMap<GrpShiftStandardFormat, DtoCalendarStandardFormat>();

            CreateMap<DtoYearlyHospitalProductivity, YearlyHospitalProductivity>();
            CreateMap<YearlyHospitalProductivity, DtoYearlyHospitalProductivity>();

            CreateMap<DtoMonthNormalDay, MonthNormalDay>();
            CreateMap<MonthNormalDay, DtoMonthNormalDay>();

            CreateMap<DtoSample, Sample>();
            CreateMap<Sample, DtoSample>();

            // Sample pairs with both DtoSample and DtoSampleStandardFormat, and Product follows
            // the same two-level pattern with its summary type.
            CreateMap<DtoSampleStandardFormat, Sample>();
            CreateMap<Sample, DtoSampleStandardFormat>();

            CreateMap<DtoProduct, Product>();
            CreateMap<Product, DtoProduct>();

            CreateMap<ProductSummaryInformation, DtoProductSummaryInformation>();
            CreateMap<DtoProductSummaryInformation, ProductSummaryInformation>();

            CreateMap<DtoDevice, Device>();
            CreateMap<Device, DtoDevice>();

            CreateMap<DtoUserGate, UserGate>();
            CreateMap<UserGate, DtoUserGate>();

            CreateMap<ShiftDependancy, DtoShiftDependancy>();
            CreateMap<DtoShiftDependancy, ShiftDependancy>();

            //WorkData
            
            CreateMap<WorkDataEmployeeInfo, DtoWorkDataEmployeeInfo>();
            CreateMap<DtoWorkDataEmployeeInfo, WorkDataEmployeeInfo>();
            
            CreateMap<WorkDataEmployeeOtherInfo, DtoWorkDataEmployeeOtherInfo>();
            CreateMap<DtoWorkDataEmployeeOtherInfo, WorkDataEmployeeOtherInfo>();

            // Only this direction exists for day-related info. DatePersian is passed through
            // ToShortDateInt before it lands in the DTO, and every other member matches by name.
            // With no reverse map registered, converting a DtoWorkDataDayRelatedInfo back would
            // throw a missing-map exception.
            CreateMap<WorkDataDayRelatedInfo, DtoWorkDataDayRelatedInfo>()
                .ForMember(dest => dest.DatePersian, 
                    opt => opt.MapFrom(src => src.DatePersian.ToShortDateInt()));
            
            // When a parent object being mapped holds a member of one of these work-data types,
            // AutoMapper looks up the matching pair here to map that member too.
            CreateMap<WorkDataShiftDayRelatedInfo, DtoWorkDataShiftDayRelatedInfo>();
            CreateMap<DtoWorkDataShiftDayRelatedInfo, WorkDataShiftDayRelatedInfo>();
            
            CreateMap<WorkDataShiftPartDayRelatedInfo, DtoWorkDataShiftPartDayRelatedInfo>();
            CreateMap<DtoWorkDataShiftPartDayRelatedInfo, WorkDataShiftPartDayRelatedInfo>();
            
            CreateMap<WorkDataShiftRestPartDayRelatedInfo, DtoWorkDataShiftRestPartDayRelatedInfo>();
            CreateMap<DtoWorkDataShiftRestPartDayRelatedInfo, WorkDataShiftRestPartDayRelatedInfo>();

            CreateMap<WorkDataGroupDayRelatedInfo, DtoWorkDataGroupDayRelatedInfo>();
            CreateMap<DtoWorkDataGroupDayRelatedInfo, WorkDataGroupDayRelatedInfo>();

            CreateMap<WorkDataOverInfo, DtoWorkDataOverInfo>();
            CreateMap<DtoWorkDataOverInfo, WorkDataOverInfo>();

            CreateMap<WorkDataDataFileInfo, DtoWorkDataDataFileInfo>();
            CreateMap<DtoWorkDataDataFileInfo, WorkDataDataFileInfo>();

            CreateMap<WorkDataEmployeeDayRelatedInfo, DtoWorkDataEmployeeDayRelatedInfo>();
            CreateMap<DtoWorkDataEmployeeDayRelatedInfo, WorkDataEmployeeDayRelatedInfo>();

            //WorkData End

            CreateMap<Karkerd, DtoKarkerd>();
            CreateMap<DtoKarkerd, Karkerd>();

            //DailyWork
            CreateMap<DailyWork, DtoDailyWork>();
            CreateMap<DtoDailyWork, DailyWork>();

            // The Mor_Mam group maps attendance results, their data-file info, personnel entries
            // and the manual increment record, each in both directions by name.
            CreateMap<MorMamWithAttendance, DtoMorMamWithAttendance>();
            CreateMap<DtoMorMamWithAttendance, MorMamWithAttendance>();

            CreateMap<MorMamWithAttendanceDataFileInfo, DtoMorMamWithAttendanceDataFileInfo>();
            CreateMap<DtoMorMamWithAttendanceDataFileInfo, MorMamWithAttendanceDataFileInfo>();

            CreateMap<PersonelInMorMam, DtoPersonelInMorMam>();
            CreateMap<DtoPersonelInMorMam, PersonelInMorMam>();

            CreateMap<WorkDataMorMamInfo, DtoWorkDataMorMamInfo>();
            CreateMap<DtoWorkDataMorMamInfo, WorkDataMorMamInfo>();

            CreateMap<DtoMor_Mam, Mor_Mam>();
            CreateMap<Mor_Mam, DtoMor_Mam>();

            CreateMap<DtoMorMamAddManualIncreament, MorMamAddManualIncreament>();
            CreateMap<MorMamAddManualIncreament, DtoMorMamAddManualIncreament>();

            // Calls the partial CreatePendingMaps hook before the workflow check, so any maps it
            // adds are registered whatever that setting is. Calling a partial void method that no
            // part of the class implements does nothing.
            CreatePendingMaps();

            // Kardex records and the clock operation results map both ways by name. They sit
            // before the workflow check, so they exist in every configuration.
            CreateMap<KardexRecord, DtoKardexRecord>();
            CreateMap<DtoKardexRecord, KardexRecord>();

            CreateMap<ClockOperationResult, DtoClockOperationResult>();
            CreateMap<DtoClockOperationResult, ClockOperationResult>();

            CreateMap<ClockAttentanceRecordsCount, DtoClockAttentanceRecordsCount>();
            CreateMap<DtoClockAttentanceRecordsCount, ClockAttentanceRecordsCount>();
            
            CreateMap<ClockEmployeeSummaryInfo, DtoClockEmployeeSummaryInfo>();
            CreateMap<DtoClockEmployeeSummaryInfo, ClockEmployeeSummaryInfo>();

            CreateMap<ClockSetDateAndTimeResult, DtoClockSetDateAndTimeResult>();
            CreateMap<DtoClockSetDateAndTimeResult, ClockSetDateAndTimeResult>();

            CreateMap<ClockEmployeeOperationResult, DtoClockEmployeeOperationResult>();
            CreateMap<DtoClockEmployeeOperationResult, ClockEmployeeOperationResult>();


            CreateMap<ClocknReadoutDataResult, DtoClocknReadoutDataResult>();
            CreateMap<DtoClocknReadoutDataResult, ClocknReadoutDataResult>();
            
            CreateMap<ClockUserInfo, DtoClockUserInfo>();
            CreateMap<DtoClockUserInfo, ClockUserInfo>();
            //DailyWork End

            //Payroll
            CreateMap<PayrollFile, DtoPayrollFile>();
            CreateMap<DtoPayrollFile, PayrollFile>();

            CreateMap<PayrollFieldCollection, DtoPayrollFieldCollection>();
            CreateMap<DtoPayrollFieldCollection, PayrollFieldCollection>();

            CreateMap<PayrollFieldInfo, DtoPayrollFieldInfo>();
            CreateMap<DtoPayrollFieldInfo, PayrollFieldInfo>();
            //Payroll End

            CreateMap<DtoRadeh, Radeh>();
            CreateMap<Radeh, DtoRadeh>();
            
            CreateMap<DtoOverTime, OverTime>();
            CreateMap<OverTime, DtoOverTime>();

            // Notifications and messages are the last unconditional maps. Any new map that must
            // exist with workflow off has to be added above the check that follows.
            CreateMap<DtoNotification, Notification>();
            CreateMap<Notification, DtoNotification>();

            CreateMap<NotificationSummaryInfo, DtoNotificationSummaryInfo>();
            CreateMap<DtoNotificationSummaryInfo, NotificationSummaryInfo>();

            CreateMap<EmpNot, DtoEmpNot>();
            CreateMap<DtoEmpNot, EmpNot>();

            CreateMap<Message, DtoMessage>();
            CreateMap<DtoMessage, Message>();

            // The setting is read once per profile construction. When it is off, the constructor
            // returns here and none of the Self maps below are registered, so mapping any Self
            // type then throws a missing-map exception. Turning the setting on later has no effect
            // until a new configuration is built.
            if (!AppSettingsReader.IsWorkflowActive)
                return;
            
            // Self-service shift and employee types map both ways by name and exist only when the
            // workflow setting is on.
            CreateMap<DtoSelfShift, SelfShift>();
            CreateMap<SelfShift, DtoSelfShift>();

            CreateMap<DtoSelfEmployee, SelfEmployee>();
            CreateMap<SelfEmployee, DtoSelfEmployee>();
            CreateMap<DtoSelfEmployeeSummaryInformation, SelfEmployeeSummaryInformation>();
            CreateMap<SelfEmployeeSummaryInformation, DtoSelfEmployeeSummaryInformation>();
            // The DTO name here lacks the Self prefix: DtoEmployeeMealsCount pairs with
            // SelfEmployeeMealsCount, so a search by that prefix will miss it.
            CreateMap<DtoEmployeeMealsCount, SelfEmployeeMealsCount>();
            CreateMap<SelfEmployeeMealsCount, DtoEmployeeMealsCount>();
            CreateMap<DtoSelfEmployeePresaleAccount, SelfEmployeePresaleAccount>();
            CreateMap<SelfEmployeePresaleAccount, DtoSelfEmployeePresaleAccount>();
            CreateMap<DtoSelfEmployeePresale, SelfEmployeePresale>();
            CreateMap<SelfEmployeePresale, DtoSelfEmployeePresale>();
            CreateMap<DtoSelfEmployeePayMethod, SelfEmployeePayMethod>();
            CreateMap<SelfEmployeePayMethod, DtoSelfEmployeePayMethod>();
            CreateMap<DtoSelfEmployeeIoControl, SelfEmployeeIoControl>();
            CreateMap<SelfEmployeeIoControl, DtoSelfEmployeeIoControl>();
            CreateMap<DtoSelfEmployeeDevice, SelfEmployeeDevice>();
            CreateMap<SelfEmployeeDevice, DtoSelfEmployeeDevice>();
            // The generic order is swapped for the template pair, but both directions are still
            // registered.
            CreateMap<SelfEmployeeTemplate, DtoSelfEmployeeTemplate>();
            CreateMap<DtoSelfEmployeeTemplate, SelfEmployeeTemplate>();
            CreateMap<DtoSelfEmployeeMealsValid,SelfEmployeeMealsValid>();
            CreateMap<SelfEmployeeMealsValid, DtoSelfEmployeeMealsValid>();
            CreateMap<DtoSelfEmployeeMinHozoor, SelfEmployeeMinHozoor>();
            CreateMap<SelfEmployeeMinHozoor, DtoSelfEmployeeMinHozoor>();

            // The self-service user, section and access-info pairs are the constructor's final
            // statements, so anything added after them is also conditional on the workflow
            // setting.
            CreateMap<SelfUser, DtoSelfUser>();
            CreateMap<DtoSelfUser,SelfUser>();
            CreateMap<SelfSection, DtoSelfSection>();
            CreateMap<DtoSelfSection,SelfSection>();
            CreateMap<SelfUserAccessInfo, DtoSelfUserAccessInfo>();
            CreateMap<DtoSelfUserAccessInfo,SelfUserAccessInfo>();
        }
    }
}
