/*
 * Registers the AutoMapper maps that turn shared DTOs into web view models and back, covering
 * attendance records, login and profile forms, card dropdown items, system messages and calendar
 * holiday days. Members with matching names copy over by convention, and ForMember rules build the
 * date, time, number and day-status strings through helper resolvers.
 */
using System;
using System.Web;
using AutoMapper;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using DtoAttendanceMonitoring = Dalnoro.SharedConcepts.Dto.DtoAttendanceMonitoring;
using DtoHClass = Dalnoro.SharedConcepts.Dto.DtoHierarchy.DtoHClass;
using DtoHClassGroup = Dalnoro.SharedConcepts.Dto.DtoHierarchy.DtoHClassGroup;
using DtoLine = Dalnoro.SharedConcepts.Dto.DtoHierarchy.DtoLine;
using DtoRoundDay = Dalnoro.SharedConcepts.Dto.DtoHierarchy.DtoRoundDay;
using DtoSector = Dalnoro.SharedConcepts.Dto.DtoHierarchy.DtoSector;
using DtoSubClass = Dalnoro.SharedConcepts.Dto.DtoHierarchy.DtoSubClass;
using DtoSubSector = Dalnoro.SharedConcepts.Dto.DtoHierarchy.DtoSubSector;
using DtoSystemMessage = Dalnoro.SharedConcepts.Dto.DtoDailyRoll.DtoSystemMessage;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Models.ViewModels;
using DtoDataFile = Dalnoro.SharedConcepts.Dto.DtoDataFile;
using System.Linq.Expressions;


namespace Dalnoro.Web
{
    public partial class WebViewModelMapperProfile : Profile
    {
        public WebViewModelMapperProfile()
        {
            // ReverseMap also registers the model-to-DTO direction, so posted attendance models
            // can be turned back into DTOs.
            CreateMap<AttendanceMonitoringModel, DtoAttendanceMonitoring>().ReverseMap();

            // Only same-named properties are copied.
            CreateMap<ResponseMessage, ResponseMessageModel>();
            CreateMap<LoginFormModel, DtoUserLogin>();
            // Both the login form and the profile model fill the same DtoUserLogin by matching
            // property names.
            CreateMap<UserProfileModel, DtoUserLogin>();

            // SelectListItem.Value is a string, so CardNo is converted with ToString. Selected is
            // ignored, so the item keeps its default unselected state and the view decides
            // selection.
            CreateMap<CardNameValueModel, System.Web.Mvc.SelectListItem>().ForMember(c => c.Value,
          c => c.MapFrom(s => s.CardNo.ToString()))
            .ForMember(c => c.Text,
                c => c.MapFrom(s => s.Title))

            .ForMember(c => c.Selected,
                c => c.Ignore());

            //_DailyRoll
            CreateMap<DtoDataFile, AttendanceMonitoringModel>()
                .ForMember(m => m.Date, m => m.MapFrom(s => AutoMapperResolvers.ConvertIntDateToDateTime(s.Date)))
            .ForMember(m => m.DateStr, m => m.MapFrom(s => AutoMapperResolvers.ConvertIntDateToString(s.Date)))
            .ForMember(m => m.TimeStr, m => m.MapFrom(s => s.Time.ToTimeFormat()))
            .ForMember(m => m.Emp_No, m => m.MapFrom(s => s.Emp_No.ToCurrentCultureNumberString()));

            // DateStr and TimeStr are both derived from the single DateTime value, so the two
            // strings always describe the same moment.
            CreateMap<DtoAttendanceMonitoring, AttendanceMonitoringModel>()
                .ForMember(m => m.DateStr, m => m.MapFrom(s => AutoMapperResolvers.ConvertDateTimeToLongDateTimeString(s.DateTime)))
                .ForMember(m => m.TimeStr, m => m.MapFrom(s => AutoMapperResolvers.GetTimeString(s.DateTime)));

            // Null or empty source strings come out as "" rather than null wherever this
            // string-to-string map is applied.
            CreateMap<string, string>().ConvertUsing(s => string.IsNullOrEmpty(s) ? "" : s);

            // One system message DTO feeds two models, the full message view and the notification
            // view, each by matching names.
            CreateMap<DtoSystemMessage, SystemMessageModel>();
            CreateMap<DtoSystemMessage, SystemMessageNotificationModel>();

            //CalendarHolidays
            CreateMap<DtoCalendarStandardFormat, CalendarHolidaysModel>().ForMember(m => m.DayStatusTitle, m => m.MapFrom(s => AutoMapperResolvers.GetDayStatusTitle(s)))
            .ForMember(m => m.DayStatusShortTitle, m => m.MapFrom(s => AutoMapperResolvers.GetDayStatusShortTitle(s)));
        }
    }
}
