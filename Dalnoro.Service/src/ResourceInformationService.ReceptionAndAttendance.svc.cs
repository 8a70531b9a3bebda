/*
 * Exposes service operations for employee location permissions, receptions, attendance records and
 * guest cars by handing each call to a business component. Each operation opens its own Entity
 * Framework context and builds the matching component on it with GetSharedParameters(), then
 * delegates one call. Nothing is kept between calls, so operations share no tracked entities or
 * open context. List operations bundle filter, sort and page arguments into one request through
 * BuildFilteredSortedPagingData, while count operations pass only the filter.
 */
using ServiceShared.WcfCustomization;
using System.Collections.Generic;
using System.ServiceModel;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System.Data.Entity;
using Dalnoro.Data;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Service
{
    public partial class ResourceInformationService : IResourceInformationService
    {
        // ********************************************************************
        #region تهیه لیست مجوز پرسنل مشاهده اطلاعات مکانی
        #region عملکردهای خواندن اطلاعات

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Add, EntityType = EntityTypeEnumeration.EmployeeLocation)]
        [ApplicationAndUserInformationRequired]
        public void InsertEmpLoc(List<DtoEmpLoc> employeeLocations)
        {
            // The nested using blocks dispose the component first and the context second, the
            // reverse of creation, so the component never outlives the context it was given.
            using (var context = new DalnoroEntities())
            using (var locationComponent = new LocationComponent(context, GetSharedParameters()))
            {
                // The whole list goes to the component in one call on one context, so any saving
                // the component does happens on that single context rather than once per item.
                locationComponent.InsertEmpLoc(employeeLocations);
            }
        }
        /// <summary>
        /// The read operation carries the same logging and application-and-user attributes as the
        /// insert, with only the action type changed to Read.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.EmployeeLocation)]
        [ApplicationAndUserInformationRequired]
        public List<DtoEmpLoc> GetLocationAuthorizedEmployee(List<int> ids)
        {
            // A new context per call means this read cannot see changes that another open call has
            // not yet saved.
            using (var context = new DalnoroEntities())
            using (var locationComponent = new LocationComponent(context, GetSharedParameters()))
            {
                // The declared return type is a concrete List, so the result is a built list by
                // the time the using blocks dispose the context on the way out.
                return locationComponent.GetLocationAuthorizedEmployee(ids);
            }
        }
        #endregion
        #endregion
        #region مدیریت پذیرش&مدیریت حضور و غیاب&مدیریت نیروهای رسمی&مدیریت ماشین های میهمان
        #region عملکردهای خواندن اطلاعات

        /// <summary>
        /// تهیه تعداد پذیرش ها
        /// </summary>
        /// <param name="filter">فیلتر داده های انتخاب پذیرش ها</param>
        /// <returns>تعداد پذیرش ها</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.Reception)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int ReceptionGetCount(ReceptionFilter filter)
        {
            // This operation builds a ReceptionComponent rather than a LocationComponent, but it
            // follows the same one-context-per-call pattern.
            using (var context = new DalnoroEntities())
            using (var receptionComponent = new ReceptionComponent(context, GetSharedParameters()))
            {
                // Only the filter reaches the component here, with no sort or page arguments, so a
                // count call needs nothing from the list request beyond the filter.
                return receptionComponent.GetCount(filter);
            }
        }
        #endregion
        #region عملکردهای ثبت اطلاعات  

        /// <summary>
        /// حذف پذیرش از بانک اطلاعاتی
        /// </summary>
        /// <param name="id">شماره ردیف پذیرش</param>
        /// <returns>نتیجه وضعیت درستی عملکرد</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Delete, EntityType = EntityTypeEnumeration.Reception)]
        [ApplicationAndUserInformationRequired]
        public bool ReceptionDelete(int id)
        {
            // Deletion gets its own context, so it is not combined with any other operation in a
            // shared unit of work.
            using (var context = new DalnoroEntities())
            using (var receptionComponent = new ReceptionComponent(context, GetSharedParameters()))
            {
                // The component's bool result is returned to the caller unchanged, with no retry
                // or exception handling in this layer.
                return receptionComponent.Delete(id);
            }
        }
        #region عملکردهای خواندن اطلاعات

        /// <summary>
        /// تهیه لیست حضور و غیاب
        /// </summary>
        /// <param name="filter">فیلتر داده های انتخاب حضور و غیاب</param>
        /// <param name="pageInfo">اطلاعات صفحه</param>
        /// <param name="sorts">اطلاعات مرتب سازی</param>
        /// <returns>لیست حضور و غیاب های مورد نظر</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.Attendance)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoAttendance> AttendanceGetList(AttendanceFilter filter, CurrentPageInfo pageInfo, List<SortInfo<AttendanceSortEnumeration>> sorts)
        {
            // Attendance follows the same pattern with AttendanceComponent on a fresh context.
            using (var context = new DalnoroEntities())
            using (var attendanceComponent = new AttendanceComponent(context, GetSharedParameters()))
            {
                // The builder takes its arguments in the order filter, sorts, pageInfo, unlike
                // this method's parameter order of filter, pageInfo, sorts. The generic arguments
                // tie the request to AttendanceFilter and AttendanceSortEnumeration.
                return attendanceComponent.Search(BuildFilteredSortedPagingData<AttendanceFilter, AttendanceSortEnumeration>(filter, sorts, pageInfo));
            }
        }

        /// <summary>
        /// تهیه تعداد حضور و غیاب ها
        /// </summary>
        /// <param name="filter">فیلتر داده های انتخاب حضور و غیاب</param>
        /// <returns>تعداد حضور و غیاب ها</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.Attendance)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int AttendanceGetCount(AttendanceFilter filter)
        {
            // A separate context from AttendanceGetList means a list call and a count call can
            // each see a different saved state if data changes between them.
            using (var context = new DalnoroEntities())
            using (var attendanceComponent = new AttendanceComponent(context, GetSharedParameters()))
            {
                // The count uses the same AttendanceFilter type as the list operation, but it
                // takes no paging or sort input.
                return attendanceComponent.GetCount(filter);
            }
        }
        #endregion
        #region عملکردهای ثبت اطلاعات  

        /// <summary>
        /// حذف حضور و غیاب از بانک اطلاعاتی
        /// </summary>
        /// <param name="id">شماره ردیف حضور و غیاب</param>
        /// <returns>نتیجه وضعیت درستی عملکرد</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Delete, EntityType = EntityTypeEnumeration.Attendance)]
        [ApplicationAndUserInformationRequired]
        public bool AttendanceDelete(int id)
        {
            // The context and component are created per call here, as in the reception delete.
            using (var context = new DalnoroEntities())
            using (var attendanceComponent = new AttendanceComponent(context, GetSharedParameters()))
            {
                // The bool from the component goes straight back to the caller.
                return attendanceComponent.Delete(id);
            }
        }
        #region عملکردهای خواندن اطلاعات

        #endregion
        #region عملکردهای ثبت اطلاعات  

        #region عملکردهای خواندن اطلاعات

        /// <summary>
        /// تهیه لیست ماشین های میهمان
        /// </summary>
        /// <param name="filter">فیلتر داده های انتخاب ماشین های میهمان</param>
        /// <param name="pageInfo">اطلاعات صفحه</param>
        /// <param name="sorts">اطلاعات مرتب سازی</param>
        /// <returns>لیست ماشین های میهمان های مورد نظر</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.GuestCar)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoGuestCar> GuestCarGetList(GuestCarFilter filter, CurrentPageInfo pageInfo, List<SortInfo<GuestCarSortEnumeration>> sorts)
        {
            // Guest cars use GuestCarComponent on their own context, following the same pattern as
            // the other list operations.
            using (var context = new DalnoroEntities())
            using (var guestCarComponent = new GuestCarComponent(context, GetSharedParameters()))
            {
                // The same builder is typed here with GuestCarFilter and GuestCarSortEnumeration,
                // again taking sorts before pageInfo.
                return guestCarComponent.Search(BuildFilteredSortedPagingData<GuestCarFilter, GuestCarSortEnumeration>(filter, sorts, pageInfo));
            }
        }
        #endregion
        #endregion
        #endregion
        #endregion
        #endregion
    }
}
