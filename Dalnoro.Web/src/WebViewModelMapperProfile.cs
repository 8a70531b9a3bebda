using AutoMapper;
using AutoMapper.Execution;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.Web.Models;
using Dalnoro.Web.Models.WorkFlow;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web.Mvc;
using System.Xml.Serialization;

namespace Dalnoro.Web
{
    public partial class WebViewModelMapperProfile : Profile
    {
		public WebViewModelMapperProfile()
        {
            MapForms();


            CreateMap<DtoAttendanceMonitoring, AttendanceMonitoringModel>()
                .ForMember(dest => dest.EmpNoString, opt => opt.MapFrom(src => src.EmpNo.ToString()));

            CreateMap<DtoDataFile, AttendanceMonitoringModel>()
                .ForMember(dest => dest.EmpNo, opt => opt.MapFrom(src => src.Emp_No))
                .ForMember(dest => dest.PersianDateTime, opt => opt.MapFrom(src => AutoMapperResolvers.ConvertIntDateToString(src.Date)))
                .ForMember(dest => dest.TimeString, opt => opt.MapFrom(src => src.Time.ToTimeFormat()))
                .ForMember(dest => dest.NameFamily, opt => opt.MapFrom(src => src.FullName));

            CreateMap<DtoCalendarStandardFormat, CalendarHolidaysModel>()
                .ForMember(dest => dest.StatusTitle, opt => opt.MapFrom(src => AutoMapperResolvers.GetDayStatusTitle(src)))
                .ForMember(dest => dest.StatusShortTitle, opt => opt.MapFrom(src => AutoMapperResolvers.GetDayStatusShortTitle(src)));

            // In every SelectListItem map Value is the code as text. Selected follows the item's
            // active flag where it has one (cards); otherwise it is left for the page to set.
            CreateMap<CardNameValueModel, SelectListItem>()
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.CardNo.ToString()))
                .ForMember(dest => dest.Selected, opt => opt.MapFrom(src => src.IsActive))
                .ForMember(dest => dest.Text, opt => opt.MapFrom(src => src.Title));

            // The pairing's clock times are shown as time text in the current culture's digits.
            CreateMap<DtoTestAttendancePairing, TestAttendancePairingModel>()
                .ForMember(dest => dest.AttendanceTimesFormatted, opt => opt.MapFrom(src => AutoMapperResolvers.ConvertIntTimeListStringTimeList(src.AttendanceTime, false, 0, false, false, false, true)));


            CreateMap<DtoDeviceStatistics, DeviceStatisticsModel>()
                .ForMember(dest => dest.CountOfUsersString, opt => opt.MapFrom(src => src.CountOfUsers.ToMoneyFormat()))
                .ForMember(dest => dest.CountOfFAccesstring, opt => opt.MapFrom(src => src.CountOfFaces.ToMoneyFormat()))
                .ForMember(dest => dest.CountOfFingersString, opt => opt.MapFrom(src => src.CountOfFingers.ToMoneyFormat()))
                .ForMember(dest => dest.CountOfUnreadAttendanceString, opt => opt.MapFrom(src => src.CountOfUnreadAttendance.ToMoneyFormat()))
                ;


            CreateMap<DtoDevice, SelectListItem>()
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.DeviceNumber.ToString()))
                .ForMember(dest => dest.Selected, opt => opt.Ignore())
                .ForMember(dest => dest.Text, opt => opt.MapFrom(src => src.Title));

            CreateMap<DtoDeviceSpecialCard, DeviceSpecialCardModel>();


            // A missing next or previous employee gives 0.
            CreateMap<DtoEmployeeNextAndPrevious, EmployeeNextAndPreviousModel>()
                .ForMember(dest => dest.NextEmpNo, opt => opt.MapFrom(src => src.NextEmployeeNumber ?? 0))
                .ForMember(dest => dest.PreviousEmpNo, opt => opt.MapFrom(src => src.PreviousEmployeeNumber ?? 0));


            CreateMap<DtoEmployee, DtoEmployeeSummaryInformation>()
                .ForMember(dest => dest.EmpNoAndFullName, opt => opt.MapFrom(src => src.Emp_No.ToString() + ' ' + src.Name + ' ' + src.Family));


            CreateMap<DtoEmployee, EmployeeModel>();

            // A leave or mission's dates come as yyyyMMdd Persian numbers; the grids show them as dates.
            CreateMap<DtoMor_Mam, MorMamModel>()
                .ForMember(dest => dest.StartDateFormatted, opt => opt.MapFrom(src => DalnoroDateAndTimeMethods.ConvertIntPersianDateToString(src.S_Date)))
                .ForMember(dest => dest.EndDateFormatted, opt => opt.MapFrom(src => DalnoroDateAndTimeMethods.ConvertIntPersianDateToString(src.E_Date ?? 0)))
                .ForMember(dest => dest.IssueDateFormatted, opt => opt.MapFrom(src => DalnoroDateAndTimeMethods.ConvertIntPersianDateToString(src.Issue_Date)));

            CreateMap<DtoCard, CardModel>();

            // An overtime permit's dates are yyyyMMdd Persian numbers and its times packed durations; the
            // overs grid shows them as dates and hhh:mm (a time not set stays empty).
            CreateMap<DtoOver, OverModel>()
                .ForMember(dest => dest.OverDateFormatted, opt => opt.MapFrom(src => DalnoroDateAndTimeMethods.ConvertIntPersianDateToString(src.OverDate)))
                .ForMember(dest => dest.IssueDateFormatted, opt => opt.MapFrom(src => DalnoroDateAndTimeMethods.ConvertIntPersianDateToString(src.IssueDate)))
                .ForMember(dest => dest.OverTimeFormatted, opt => opt.MapFrom(src => src.OverTime.HasValue ? src.OverTime.Value.ConvertTimeDurationToString() : string.Empty))
                .ForMember(dest => dest.PrevTimeFormatted, opt => opt.MapFrom(src => src.PrevTime.HasValue ? src.PrevTime.Value.ConvertTimeDurationToString() : string.Empty))
                .ForMember(dest => dest.BainTimeFormatted, opt => opt.MapFrom(src => src.BainTime.HasValue ? src.BainTime.Value.ConvertTimeDurationToString() : string.Empty))
                .ForMember(dest => dest.AfterTimeFormatted, opt => opt.MapFrom(src => src.AfterTime.HasValue ? src.AfterTime.Value.ConvertTimeDurationToString() : string.Empty));

            // Back from the form: each Formatted member names its number (SourcePropertyName), and a
            // filled one gives it; an empty one leaves the number the form sent.
            CreateMap<OverModel, DtoOver>()
                .ForMember(dest => dest.OverDate, opt => opt.MapFrom(src => src.OverDateFormatted.ConvertPersianDateStringToInt() ?? src.OverDate))
                .ForMember(dest => dest.IssueDate, opt => opt.MapFrom(src => src.IssueDateFormatted.ConvertPersianDateStringToInt() ?? src.IssueDate))
                .ForMember(dest => dest.OverTime, opt => opt.MapFrom(src => src.OverTimeFormatted.ConvertTimeDurationStringToInt() ?? src.OverTime))
                .ForMember(dest => dest.PrevTime, opt => opt.MapFrom(src => src.PrevTimeFormatted.ConvertTimeDurationStringToInt() ?? src.PrevTime))
                .ForMember(dest => dest.BainTime, opt => opt.MapFrom(src => src.BainTimeFormatted.ConvertTimeDurationStringToInt() ?? src.BainTime))
                .ForMember(dest => dest.AfterTime, opt => opt.MapFrom(src => src.AfterTimeFormatted.ConvertTimeDurationStringToInt() ?? src.AfterTime));

            // An employee's overtime limits, packed durations shown as hhh:mm, and back from the form
            // as the per-row save converts them.
            CreateMap<DtoEmployeeOversLimitation, EmployeeOversLimitationModel>()
                .ForMember(dest => dest.PrevBnOverTimeFormatted, opt => opt.MapFrom(src => src.Prev_BNOver.ConvertTimeDurationToString()))
                .ForMember(dest => dest.AfterBnOverTimeFormatted, opt => opt.MapFrom(src => src.After_BNOver.ConvertTimeDurationToString()))
                .ForMember(dest => dest.BainBnOverTimeFormatted, opt => opt.MapFrom(src => src.Bain_BNOver.ConvertTimeDurationToString()))
                .ForMember(dest => dest.HolidayBnOverTimeFormatted, opt => opt.MapFrom(src => src.Holiday_BNOver.ConvertTimeDurationToString()))
                .ForMember(dest => dest.MinHolidOverTimeFormatted, opt => opt.MapFrom(src => src.MinHolidOver.ConvertTimeDurationToString()))
                .ForMember(dest => dest.MaxHolidOverTimeFormatted, opt => opt.MapFrom(src => src.MaxHolidOver.ConvertTimeDurationToString()))
                .ForMember(dest => dest.MaxDayOverTimeFormatted, opt => opt.MapFrom(src => src.MaxDayOver.HasValue ? src.MaxDayOver.Value.ConvertTimeDurationToString() : string.Empty));
            CreateMap<EmployeeOversLimitationModel, DtoEmployeeOversLimitation>()
                .ForMember(dest => dest.Prev_BNOver, opt => opt.MapFrom(src => src.PrevBnOverTimeFormatted.ConvertTimeDurationStringToInt() ?? src.Prev_BNOver))
                .ForMember(dest => dest.After_BNOver, opt => opt.MapFrom(src => src.AfterBnOverTimeFormatted.ConvertTimeDurationStringToInt() ?? src.After_BNOver))
                .ForMember(dest => dest.Bain_BNOver, opt => opt.MapFrom(src => src.BainBnOverTimeFormatted.ConvertTimeDurationStringToInt() ?? src.Bain_BNOver))
                .ForMember(dest => dest.Holiday_BNOver, opt => opt.MapFrom(src => src.HolidayBnOverTimeFormatted.ConvertTimeDurationStringToInt() ?? src.Holiday_BNOver))
                .ForMember(dest => dest.MinHolidOver, opt => opt.MapFrom(src => src.MinHolidOverTimeFormatted.ConvertTimeDurationStringToInt() ?? src.MinHolidOver ?? 0))
                .ForMember(dest => dest.MaxHolidOver, opt => opt.MapFrom(src => src.MaxHolidOverTimeFormatted.ConvertTimeDurationStringToInt() ?? src.MaxHolidOver ?? 0))
                .ForMember(dest => dest.MaxDayOver, opt => opt.MapFrom(src => src.MaxDayOverTimeFormatted.ConvertTimeDurationStringToInt() ?? src.MaxDayOver));

            // The saved leave balances come as packed durations and show as hhh:mm (negative with a sign).
            CreateMap<DtoEmployeeEstehSave, EmployeeEstehSaveModel>()
                .ForMember(dest => dest.EstehSaveMainTimeFormatted, opt => opt.MapFrom(src => src.Esteh_Save_Main.ConvertTimeDurationToString()))
                .ForMember(dest => dest.EstehSaveTimeFormatted, opt => opt.MapFrom(src => src.Esteh_Save.ConvertTimeDurationToString()));

            // The floating grids show an employee's hiring and end dates as dates and the floating
            // allowances, packed durations like the leave balances, as times.
            CreateMap<DtoEmployeeFloatingType, EmployeeFloatingTypeModel>()
                .ForMember(dest => dest.EmpDateFormatted, opt => opt.MapFrom(src => DalnoroDateAndTimeMethods.ConvertIntPersianDateToString(src.Emp_Date)))
                .ForMember(dest => dest.EndDateFormatted, opt => opt.MapFrom(src => src.End_Date.ConvertNullableIntPersianDateToString()));
            CreateMap<DtoEmployeeFloatingInformation, EmployeeFloatingInformationModel>()
                .ForMember(dest => dest.EmpDateFormatted, opt => opt.MapFrom(src => DalnoroDateAndTimeMethods.ConvertIntPersianDateToString(src.Emp_Date)))
                .ForMember(dest => dest.EndDateFormatted, opt => opt.MapFrom(src => src.End_Date.ConvertNullableIntPersianDateToString()))
                .ForMember(dest => dest.DelayFloatingTimeFormatted, opt => opt.MapFrom(src => src.DelayFloatingTime.ConvertTimeDurationToString()))
                .ForMember(dest => dest.HurryFloatingTimeFormatted, opt => opt.MapFrom(src => src.HurryFloatingTime.ConvertTimeDurationToString()))
                .ForMember(dest => dest.ExitFloatingTimeFormatted, opt => opt.MapFrom(src => src.ExitFloatingTime.ConvertTimeDurationToString()))
                .ForMember(dest => dest.MaxFloatingTimeFormatted, opt => opt.MapFrom(src => src.MaxFloatingTime.ConvertTimeDurationToString()));



            CreateMap<DtoEmployeeIsCutHistory, EmployeeLogIsCutViewModel>()
                .ForMember(dest => dest.PersianChangeDate, opt => opt.MapFrom(src => AutoMapperResolvers.ConvertDateTimeToString(src.ChangeDate).ToCurrentCultureNumber()));
              

            CreateMap<DtoEmpType, EmpTypeViewModel>()
               ;


            CreateMap<EmpTypeViewModel, DtoEmpType>();




            CreateMap<DtoEmpType, SelectListItem>()
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.EmpType_No.ToString()))
                .ForMember(dest => dest.Text, opt => opt.MapFrom(src => src.Title))
                .ForMember(dest => dest.Selected, opt => opt.Ignore());

            CreateMap<EmpTypeModel, SelectListItem>()
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.EmpType_No.ToString()))
                .ForMember(dest => dest.Text, opt => opt.MapFrom(src => src.Title))
                .ForMember(dest => dest.Selected, opt => opt.Ignore());


            CreateMap<DtoEmpGrp, EmpGrpsModel>();

            CreateMap<DtoGate, SelectListItem>()
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.GateId.ToString()))
                .ForMember(dest => dest.Selected, opt => opt.Ignore())
                .ForMember(dest => dest.Text, opt => opt.MapFrom(src => src.Description.ToString()));

            CreateMap<GateModel, DtoGate>();
            CreateMap<GroupModel, DtoGroup>();
            CreateMap<GroupCycleProgramModel, DtoGroupCycleProgram>();


            CreateMap<DtoGrade, SelectListItem>()
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.Grade_No.ToString()))
                .ForMember(dest => dest.Selected, opt => opt.Ignore())
                .ForMember(dest => dest.Text, opt => opt.MapFrom(src => src.Title));

            CreateMap<GradeModel, SelectListItem>()
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.Grade_No.ToString()))
                .ForMember(dest => dest.Selected, opt => opt.Ignore())
                .ForMember(dest => dest.Text, opt => opt.MapFrom(src => src.Title));


            CreateMap<ParamFileModel, DtoParamFile>();


            CreateMap<DtoProductSummaryInformation, SelectListItem>()
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.ProductNumber.ToString()))
                .ForMember(dest => dest.Selected, opt => opt.Ignore())
                .ForMember(dest => dest.Text, opt => opt.MapFrom(src => src.Title));



            CreateMap<ServiceModel, DtoService>();


            // A section without a parent gets an empty parent title.
            CreateMap<DtoSection, SectionModel>()
                .ForMember(dest => dest.ParentSectionTitle, opt => opt.MapFrom(src => src.ParentSection.Title));

            CreateMap<DtoSection, SectionViewModel>()
                .ForMember(dest => dest.ParentSectionTitle, opt => opt.MapFrom(src => src.ParentSection.Title));



            CreateMap<DtoSectionExtendedInformation, SectionModel>()
                .ForMember(dest => dest.ParentSectionTitle, opt => opt.MapFrom(src => src.ParentSection.Title));


            CreateMap<SectionModel, DtoSection>();




            // The group's values become drop-down items (Id as value, the value text as text).
            CreateMap<DtoSpecialGroup, SpecialGroupModel>()
                .ForMember(dest => dest.SpecialGroupValueSelectListItems, opt => opt.MapFrom(src => AutoMapperResolvers.GetSelectListItemsFromValues(src)));

            CreateMap<DtoSpecialGroupValue, SelectListItem>()
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.Id.ToString()))
                .ForMember(dest => dest.Selected, opt => opt.Ignore())
                .ForMember(dest => dest.Text, opt => opt.MapFrom(src => src.Value));
            CreateMap<DtoSample, SelectListItem>()
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.Code.ToString()))
                .ForMember(dest => dest.Selected, opt => opt.Ignore())
                .ForMember(dest => dest.Text, opt => opt.MapFrom(src => src.Title));

            CreateMap<SampleModel, SelectListItem>()
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.Code.ToString()))
                .ForMember(dest => dest.Selected, opt => opt.Ignore())
                .ForMember(dest => dest.Text, opt => opt.MapFrom(src => src.Title));


            CreateMap<DtoShift, ShiftModel>();


            // The part's length is worked out from its start and end; rest parts use the same rule.
            CreateMap<DtoShiftPart, ShiftPartModel>()
                .ForMember(dest => dest.ShiftPartTime, opt => opt.MapFrom(src => AutoMapperResolvers.GetTimeInterval(src.Start_Time, src.End_Time)));

            CreateMap<DtoShiftRestPart, ShiftRestPartModel>()
                .ForMember(dest => dest.ShiftRestPartTime, opt => opt.MapFrom(src => AutoMapperResolvers.GetTimeInterval(src.Start_Time, src.End_Time)));

            // The shift number is also shown in the current culture's digits.
            CreateMap<DtoShift, ShiftSummaryInformationModel>()
                .ForMember(dest => dest.PersianShiftNo, opt => opt.MapFrom(src => src.Shift_No.ToCurrentCultureNumber()));


            CreateMap<DtoShiftSummaryInformation, ShiftSummaryInformationModel>()
                .ForMember(dest => dest.PersianShiftNo, opt => opt.MapFrom(src => src.Shift_No.ToCurrentCultureNumber()));


            CreateMap<ShiftSummaryInformationModel, SelectListItem>()
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.Shift_No.ToString()))
                .ForMember(dest => dest.Text, opt => opt.MapFrom(src => src.Title));


            // The map declared below for the same type pair takes precedence.
            CreateMap<UserModel, DtoUser>();

            // The second CreateMap for the same UserModel to DtoUser pair is the one that ends up
            // registered, so Password is left untouched on the target.
            CreateMap<UserModel, DtoUser>()
                .ForMember(dest => dest.Password, opt => opt.Ignore());


            CreateMap<DtoUserAccessGroup, SelectListItem>()
                .ForMember(dest => dest.Selected, opt => opt.Ignore())
                .ForMember(dest => dest.Text, opt => opt.MapFrom(src => src.Title))
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.Id.ToString()));

            CreateMap<UserAccessGroupModel, SelectListItem>()
                .ForMember(dest => dest.Selected, opt => opt.Ignore())
                .ForMember(dest => dest.Text, opt => opt.MapFrom(src => src.Title))
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.Id.ToString()));



            CreateMap<DtoUserAccessGroup, UserAccessGroupModel>()
                .ForMember(dest => dest.AllowedTimesInJsonFormat, opt => opt.MapFrom(src => AutoMapperResolvers.AllowedTimesToJsonFormat(src)));

            // The week times are read back from the page's allowed-times JSON, which the map above
            // writes from them.
            CreateMap<UserAccessGroupModel, DtoUserAccessGroup>()
                .ForMember(dest => dest.UagWeekTimes, opt => opt.MapFrom(src => AutoMapperResolvers.AllowedTimesJsonFormatToObject(src)));




            // The posted dates are parsed with the invariant culture; an empty end date stays null.
            CreateMap<SaveGroupRequestModel, DtoMobileRequestForSave>()
                .ForMember(dest => dest.Emp_No, opt => opt.MapFrom(src => src.EmpNo))
                .ForMember(dest => dest.Card_No, opt => opt.MapFrom(src => (short)src.CardNo))
                .ForMember(dest => dest.Distination, opt => opt.MapFrom(src => src.Destination))
                .ForMember(dest => dest.StartDate, opt => opt.MapFrom(src => DateTime.Parse(src.StartDate, CultureInfo.InvariantCulture)))
                .ForMember(dest => dest.EndDate, opt => opt.MapFrom(src => string.IsNullOrEmpty(src.EndDate) ? (DateTime?)null : DateTime.Parse(src.EndDate, CultureInfo.InvariantCulture)));



            // The role list counts the chosen actions itself (CountPermissions); the access text and
            // the chosen ids are the edit form's, which the service's role does not carry. The dates
            // are written in the current culture, as StartPersianDateTime1/EndPersianDateTime1 read them.
            CreateMap<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeRole, WorkflowEmployeeRoleViewModel>()
                .ForMember(dest => dest.StartDate, opt => opt.MapFrom(src => src.StartDate.HasValue ? src.StartDate.Value.ToString() : null))
                .ForMember(dest => dest.EndDate, opt => opt.MapFrom(src => src.EndDate.HasValue ? src.EndDate.Value.ToString() : null))
                .ForMember(dest => dest.CountPermissions, opt => opt.Ignore())
                .ForMember(dest => dest.AccessPermissions, opt => opt.Ignore())
                .ForMember(dest => dest.SelectedActionIds, opt => opt.Ignore());

            // Runs after every map above is registered, so a null source member on any map in this
            // profile becomes an empty string. Only string members take it: AutoMapper compiles the
            // substitute into each member's plan, and string.Empty cannot stand for a number or a
            // list, so on those members the whole configuration would fail as it is sealed.
            ForAllMaps((typeMap, map) => map.ForAllMembers(o => { if ((o.DestinationMember as System.Reflection.PropertyInfo)?.PropertyType == typeof(string)) o.NullSubstitute(string.Empty); }));
        }
    }
}
