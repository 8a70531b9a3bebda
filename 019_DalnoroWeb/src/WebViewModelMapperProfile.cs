using AutoMapper;
using AutoMapper.Execution;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.Web.Models;
using Dalnoro.Web.Models.WorkFlow;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Xml.Serialization;

namespace Dalnoro.Web
{
    public partial class WebViewModelMapperProfile : Profile
    {
		public WebViewModelMapperProfile()
        {


            CreateMap<DtoAttendanceMonitoring, AttendanceMonitoringModel>()
                .ForMember(dest => dest.EmpNoText, opt => opt.MapFrom(src => src.EmpNo.ToString()));

            CreateMap<DtoDataFile, AttendanceMonitoringModel>()
                .ForMember(dest => dest.UserName, opt => opt.MapFrom(src => string.IsNullOrEmpty(src.IpAddressList) ? "" : src.IpAddressList.Split(';').ToList()[0]))
                .ForMember(dest => dest.IpAddress, opt => opt.MapFrom(src => string.IsNullOrEmpty(src.IpAddressList) ? "" : src.IpAddressList.Split(';').Skip(1).ToList().FirstOrDefault()))
                .ForMember(dest => dest.FileCreatedCalendarDate, opt => opt.MapFrom(src => src.CreationDateTime))
                .ForMember(dest => dest.ImportedOperation, opt => opt.MapFrom(src => src.ReferenceRnd));

            CreateMap<DtoCalendarStandardFormat, CalendarHolidaysModel>()
                .ForMember(dest => dest.HolidayDescription, opt => opt.MapFrom(src => string.IsNullOrEmpty(src.DayComment) ? "" : src.DayComment));

            // In every SelectListItem map, Selected follows the item's enabled or active flag, not
            // the user's selection, and Value is the code as text.
            CreateMap<CardNameValueModel, SelectListItem>()
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.Code.ToString()))
                .ForMember(dest => dest.Selected, opt => opt.MapFrom(src => src.Enabled))
                .ForMember(dest => dest.Text, opt => opt.MapFrom(src => src.Name.ToString()));

            // An empty or null list text gives an empty list rather than null. Otherwise the
            // entries are split on ';'.
            CreateMap<DtoTestAttendancePairing, TestAttendancePairingModel>()
                .ForMember(dest => dest.EmpAttPairingListText, opt => opt.MapFrom(src => (string.IsNullOrEmpty(src.TextAEmpAttPairingList) ? new List<string>() : src.TextAEmpAttPairingList.Split(';').ToList())));


            CreateMap<DtoDeviceStatistics, DeviceStatisticsModel>()
                .ForMember(dest => dest.DeviceDescription, opt => opt.MapFrom(src => string.IsNullOrEmpty(src.DeviceDescription) ? "" : src.DeviceDescription))
                .ForMember(dest => dest.DeviceLocation, opt => opt.MapFrom(src => string.IsNullOrEmpty(src.DeviceLocation) ? "" : src.DeviceLocation))
                .ForMember(dest => dest.IpAddress, opt => opt.MapFrom(src => string.IsNullOrEmpty(src.IpAddress) ? "" : src.IpAddress))
                .ForMember(dest => dest.LastEmployeeTurn, opt => opt.MapFrom(src => src.LastEmployeeTurn == null ? "" : src.LastEmployeeTurn.Value.ToString()))
                ;


            CreateMap<DtoDevice, SelectListItem>()
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.Code.ToString()))
                .ForMember(dest => dest.Selected, opt => opt.MapFrom(src => src.Enabled))
                .ForMember(dest => dest.Text, opt => opt.MapFrom(src => src.Description.ToString()));

            CreateMap<DtoDeviceSpecialCard, DeviceSpecialCardModel>()
                .ForMember(dest => dest.IsJustInput, opt => opt.MapFrom(src => src.IsJustInput))
                .ForMember(dest => dest.IsJustOutput, opt => opt.MapFrom(src => src.IsJustOutput));


            // Both members read the same EmpNo. Which neighbour it stands for depends on
            // IsNextExist or IsPreviousExist, and any flag value other than 1 gives an empty
            // string.
            CreateMap<DtoEmployeeNextAndPrevious, EmployeeNextAndPreviousModel>()
                .ForMember(dest => dest.NextEmpNo, opt => opt.MapFrom(src => src.IsNextExist == 1 ? src.EmpNo.ToString() : ""))
                .ForMember(dest => dest.PreviousEmpNo, opt => opt.MapFrom(src => src.IsPreviousExist == 1 ? src.EmpNo.ToString() : ""));


            CreateMap<DtoEmployee, DtoEmployeeSummaryInformation>()
                .ForMember(dest => dest.EmpNoText, opt => opt.MapFrom(src => src.EmpNo.ToString()))
                .ForMember(dest => dest.PersonalCodeText, opt => opt.MapFrom(src => string.IsNullOrEmpty(src.PersonalCode) || src.PersonalCode == "1111111110" ? "" : src.PersonalCode))
                .ForMember(dest => dest.NameAndFirstName, opt => opt.MapFrom(src => src.Name + ' ' +  src.FirstName))
                .ForMember(dest => dest.EmpNoPersonalCodeAndFirstName, opt => opt.MapFrom(src => src.EmpNo.ToString() + ' ' + src.Name + ' ' + src.FirstName));


            CreateMap<DtoEmployee, EmployeeModel>()
               .ForMember(dest => dest.UniqueCardNo, opt => opt.MapFrom(src => src.UniqueCardNo == 0 || src.UniqueCardNo == 1 ? false : true));



            CreateMap<DtoEmployeeIsCutHistory, EmployeeLogIsCutViewModel>()
                .ForMember(dest => dest.IsCutText, opt => opt.MapFrom(src => ClassDateTime.GetEmployeeStatus(src.IsCut == true)));
              

            CreateMap<DtoEmpType, EmpTypeViewModel>()
                .ForMember(dest => dest.VisitValueType, opt => opt.MapFrom(src => EnumVisitTime.GetVisitTimeEnum(src.VisitFlag)))
                .ForMember(dest => dest.SilentStartTime, opt => opt.MapFrom(src => (src.SilentStartTime == null ? "00:00:00" : src.SilentStartTime)))
                .ForMember(dest => dest.SilentStopTime, opt => opt.MapFrom(src => (src.SilentStopTime == null ? "00:00:00" : src.SilentStopTime)))
                .ForMember(dest => dest.StartDate, opt => opt.MapFrom(src => (src.StartDate == 0 ? 14000101 : src.StartDate)))
                .ForMember(dest => dest.ExpireDate, opt => opt.MapFrom(src => (src.ExpireDate == 0 ? 14000101 : src.ExpireDate)))
               ;


            // VisitValueType is converted back to the VisitFlag form by an overload of the same
            // helper used in the forward map, so the two maps have to stay in step.
            CreateMap<EmpTypeViewModel, DtoEmpType>()
                .ForMember(dest => dest.VisitFlag, opt => opt.MapFrom(src => EnumVisitTime.GetVisitTimeEnum(src.VisitValueType)))
                .ForMember(dest => dest.SilentStartTime, opt => opt.MapFrom(src => src.SilentStartTime == null ? "" : src.SilentStartTime.ToString()))
                .ForMember(dest => dest.SilentStopTime, opt => opt.MapFrom(src => src.SilentStopTime == null ? "" : src.SilentStopTime.ToString()));




            CreateMap<DtoEmpType, SelectListItem>()
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.EmpTypeCode.ToString()))
                .ForMember(dest => dest.Text, opt => opt.MapFrom(src => src.Name.ToString()))
                .ForMember(dest => dest.Selected, opt => opt.MapFrom(src => src.Active));

            CreateMap<EmpTypeModel, SelectListItem>()
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.EmpTypeCode.ToString()))
                .ForMember(dest => dest.Text, opt => opt.MapFrom(src => src.Name.ToString()))
                .ForMember(dest => dest.Selected, opt => opt.MapFrom(src => src.Active));


            CreateMap<DtoEmpGrp, EmpGrpsModel>()
                .ForMember(dest => dest.ActiveStatusText, opt => opt.MapFrom(src => ClassDateTime.GetExpireStatus(src.Active == false)))
                .ForMember(dest => dest.EmpTypeName, opt => opt.MapFrom(src => src.EmpTypeName));

            CreateMap<DtoGate, SelectListItem>()
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.Code.ToString()))
                .ForMember(dest => dest.Selected, opt => opt.MapFrom(src => src.Enabled))
                .ForMember(dest => dest.Text, opt => opt.MapFrom(src => src.Description.ToString()));

            CreateMap<GateModel, DtoGate>()
                .ForMember(dest => dest.Enabled, opt => opt.MapFrom(src => src.Enabled));
            CreateMap<GroupModel, DtoGroup>();
            CreateMap<GroupCycleProgramModel, DtoGroupCycleProgram>();


            CreateMap<DtoGrade, SelectListItem>()
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.Code.ToString()))
                .ForMember(dest => dest.Selected, opt => opt.MapFrom(src => src.Enabled))
                .ForMember(dest => dest.Text, opt => opt.MapFrom(src => src.Description.ToString()));

            CreateMap<GradeModel, SelectListItem>()
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.Code.ToString()))
                .ForMember(dest => dest.Selected, opt => opt.MapFrom(src => src.Enabled))
                .ForMember(dest => dest.Text, opt => opt.MapFrom(src => src.Description.ToString()));


            // Booleans go back to the DTO as 1 or 0.
            CreateMap<ParamFileModel, DtoParamFile>()
                .ForMember(dest => dest.ParamValue, opt => opt.MapFrom(src => src.ParamValue ? 1 : 0));


            CreateMap<DtoProductSummaryInformation, SelectListItem>()
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.Code.ToString()))
                .ForMember(dest => dest.Selected, opt => opt.MapFrom(src => src.Enabled))
                .ForMember(dest => dest.Text, opt => opt.MapFrom(src => src.Description.ToString()));



            CreateMap<ServiceModel, DtoService>()
                .ForMember(dest => dest.Enabled, opt => opt.MapFrom(src => src.Enabled));


            CreateMap<DtoSection, SectionModel>()
                .ForMember(dest => dest.ActiveStatusText, opt => opt.MapFrom(src => ClassDateTime.GetExpireStatus(src.Enabled == false)));

            CreateMap<DtoSection, SectionViewModel>()
                .ForMember(dest => dest.ActiveStatusText, opt => opt.MapFrom(src => ClassDateTime.GetExpireStatus(src.Enabled == false)));



            CreateMap<DtoSectionExtendedInformation, SectionModel>()
                .ForMember(dest => dest.ActiveStatusText, opt => opt.MapFrom(src => ClassDateTime.GetExpireStatus(src.Enabled == false)))
                .ForMember(dest => dest.CardNoOfSection, opt => opt.MapFrom(src => src.CardNoOfSection));


            // IsBarCard goes back to the DTO as 1 or 0.
            CreateMap<SectionModel, DtoSection>()
                .ForMember(dest => dest.IsBarCard, opt => opt.MapFrom(src => src.IsBarCard ? 1 : 0));




            // The static Mapper is called inside the map. It only works once the global
            // configuration that includes this profile has been initialized, and it relies on the
            // DtoSpecialGroupValue to SelectListItem map registered next.
            CreateMap<DtoSpecialGroup, SpecialGroupModel>()
                .ForMember(dest => dest.specialGroupPairValues, opt => opt.MapFrom(src => AutoMapper.Mapper.Map<List<SelectListItem>>(src.SpecialGroupPairValues)));

            CreateMap<DtoSpecialGroupValue, SelectListItem>()
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.Code.ToString()))
                .ForMember(dest => dest.Selected, opt => opt.MapFrom(src => src.Enabled))
                .ForMember(dest => dest.Text, opt => opt.MapFrom(src => src.Description.ToString()));
            CreateMap<DtoSample, SelectListItem>()
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.Id.ToString()))
                .ForMember(dest => dest.Selected, opt => opt.MapFrom(src => (src.Enabled)))
                .ForMember(dest => dest.Text, opt => opt.MapFrom(src => src.Description.ToString()));

            CreateMap<SampleModel, SelectListItem>()
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.Code.ToString()))
                .ForMember(dest => dest.Selected, opt => opt.MapFrom(src => src.Enabled))
                .ForMember(dest => dest.Text, opt => opt.MapFrom(src => src.Description.ToString()));


            // In this DTO Enabled is numeric. Any value other than zero counts as enabled.
            CreateMap<DtoShift, ShiftModel>()
                .ForMember(dest => dest.Enabled, opt => opt.MapFrom(src => src.Enabled != 0));


            // The stored time string is reshaped for the view's date-time field. The rest-part
            // start time below goes through the same conversion.
            CreateMap<DtoShiftPart, ShiftPartModel>()
                .ForMember(dest => dest.ShiftStartTime, opt => opt.MapFrom(src => ClassExtensions.TimeStringToDateTimeString(src.ShiftStartTime)));

            CreateMap<DtoShiftRestPart, ShiftRestPartModel>()
                .ForMember(dest => dest.ShiftRestPartStartTime, opt => opt.MapFrom(src => ClassExtensions.TimeStringToDateTimeString(src.ShiftRestPartStartTime)));

            // Enabled equal to 0 gives the expired status text, the same rule the ShiftModel map
            // uses for false.
            CreateMap<DtoShift, ShiftSummaryInformationModel>()
                .ForMember(dest => dest.ActiveStatusText, opt => opt.MapFrom(src => ClassDateTime.GetExpireStatus(src.Enabled == 0)));


            CreateMap<DtoShiftSummaryInformation, ShiftSummaryInformationModel>()
                .ForMember(dest => dest.ActiveStatusText, opt => opt.MapFrom(src => ClassDateTime.GetExpireStatus(src.Enabled == 0)));


            CreateMap<ShiftSummaryInformationModel, SelectListItem>()
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.Code.ToString()))
                .ForMember(dest => dest.Text, opt => opt.MapFrom(src => src.Description));


            // Turns the boolean into 1 or 0, but the map declared below for the same type pair
            // takes precedence.
            CreateMap<UserModel, DtoUser>()
                .ForMember(dest => dest.LockFlag, opt => opt.MapFrom(src => src.LockFlag ? 1 : 0));

            // The second CreateMap for the same UserModel to DtoUser pair is the one that ends up
            // registered, so the LockFlag conversion above is not part of the final map and
            // Password is left untouched on the target.
            CreateMap<UserModel, DtoUser>()
                .ForMember(dest => dest.Password, opt => opt.Ignore());


            CreateMap<DtoUserAccessGroup, SelectListItem>()
                .ForMember(dest => dest.Selected, opt => opt.MapFrom(src => src.Enabled))
                .ForMember(dest => dest.Text, opt => opt.MapFrom(src => src.Name))
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.Code.ToString()));

            CreateMap<UserAccessGroupModel, SelectListItem>()
                .ForMember(dest => dest.Selected, opt => opt.MapFrom(src => src.Enabled))
                .ForMember(dest => dest.Text, opt => opt.MapFrom(src => src.Name))
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.Code.ToString()));



            CreateMap<DtoUserAccessGroup, UserAccessGroupModel>()
                .ForMember(dest => dest.ActiveStatusText, opt => opt.MapFrom(src => ClassDateTime.GetExpireStatus(src.Enabled == 0)));

            // The week time is built from the default start and finish spans on the model and is
            // not copied from any matching member.
            CreateMap<UserAccessGroupModel, DtoUserAccessGroup>()
               .ForMember(dest => dest.UagWeekTime, opt => opt.MapFrom(src => ClassUserAccessGroup.SetWeekCodeAndNoEmptyTime(src.DefaultStart_TimeSpan, src.DefaultFinish_TimeSpan)));




            // The request time is taken from the web server's local clock at mapping time, so
            // whatever the client sends is not used.
            CreateMap<SaveGroupRequestModel, DtoMobileRequestForSave>()
                .ForMember(dest => dest.RequestDateTime, opt => opt.MapFrom(src => DateTime.Now));



            // Runs after every map above is registered, so a null source member on any map in this
            // profile becomes an empty string. Members that are not strings still get string.Empty
            // as their substitute, so a new map with a nullable non-string member can fail at
            // mapping time and not at registration.
            ForAllMaps((typeMap, map) => map.ForAllMembers(o => o.NullSubstitute(string.Empty)));
        }
    }
}
