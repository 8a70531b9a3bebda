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
    public partial class ResourceInformationService : IResourceInformationService, IActivityLogger
    {
        // ********************************************************************
        #region تهیه لیست مجوز پرسنل مشاهده اطلاعات مکانی
        #region عملکردهای خواندن اطلاعات

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Add, EntityType = EntityTypeEnumeration.EmployeeLocation)]
        [ApplicationAndUserInformationRequired]
        public void InsertEmpLoc(List<DtoEmpLoc> employeeLocations)
        {
            // Each call makes its own context and component and disposes both at the end of the
            // using block, so no entity state is shared between requests; the component is
            // disposed before the context because the inner using closes first.
            using (var context = new DalnoroEntities())
            using (var locationComponent = new LocationComponent(context, GetSharedParameters()))
            {
                // The whole list is passed in one call, so how an empty list or duplicate entries
                // are handled is left to the component.
                locationComponent.InsertEmpLoc(employeeLocations);
            }
        }
        /// <summary>
        /// Reading location permissions is logged with every detail, just like inserting them, so
        /// each lookup leaves an audit entry.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.EmployeeLocation)]
        [ApplicationAndUserInformationRequired]
        public List<DtoEmpLoc> GetLocationAuthorizedEmployee(List<int> ids)
        {
            using (var context = new DalnoroEntities())
            using (var locationComponent = new LocationComponent(context, GetSharedParameters()))
            {
                // The result is built inside the using block, so the component must finish reading
                // before the context is disposed; a query left for later evaluation would fail
                // once the context is gone.
                return locationComponent.GetLocationAuthorizedEmployee(ids);
            }
        }
        #endregion
        #endregion
        #region مدیریت پذیرش&مدیریت حضور و غیاب&مدیریت نیروهای رسمی&مدیریت ماشین های میهمان
        #region عملکردهای خواندن اطلاعات

        /// <summary>
        /// تهیه لیست پذیرش ها
        /// </summary>
        /// <param name="filter">فیلتر داده های انتخاب پذیرش ها</param>
        /// <param name="pageInfo">اطلاعات صفحه</param>
        /// <param name="sorts">اطلاعات مرتب سازی</param>
        /// <returns>لیست پذیرش های مورد نظر</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.Reception)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoReception> ReceptionGetList(ReceptionFilter filter, CurrentPageInfo pageInfo, List<SortInfo<ReceptionSortEnumeration>> sorts)
        {
            using (var context = new DalnoroEntities())
            using (var receptionComponent = new ReceptionComponent(context, GetSharedParameters()))
            {
                // Filter, sorts and paging are packed into one object before reaching the
                // component; note the helper takes them in the order filter, sorts, pageInfo,
                // which differs from this method's parameter order, so keep the arguments aligned
                // when editing.
                return receptionComponent.ReceptionGetList(BuildFilteredSortedPagingData<ReceptionFilter, ReceptionSortEnumeration>(filter, sorts, pageInfo));
            }
        }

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
            using (var context = new DalnoroEntities())
            using (var receptionComponent = new ReceptionComponent(context, GetSharedParameters()))
            {
                // The count takes only the filter, with no sorting or paging, so it gives the
                // total a client needs to work out how many pages the list call can return for the
                // same filter.
                return receptionComponent.GetCount(filter);
            }
        }
        #endregion
        #region عملکردهای ثبت اطلاعات  

        /// <summary>
        /// افزودن پذیرش به بانک اطلاعاتی
        /// </summary>
        /// <param name="entity">پذیرش مورد نظر</param>
        /// <returns>پذیرش تغییر یافته</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Add, EntityType = EntityTypeEnumeration.Reception)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoReception ReceptionAdd(DtoReception entity)
        {
            using (var context = new DalnoroEntities())
            using (var receptionComponent = new ReceptionComponent(context, GetSharedParameters()))
            {
                // The component returns the stored reception, so the caller should take values
                // assigned on save from this return value rather than from the object it sent.
                return receptionComponent.ReceptionAdd(entity);
            }
        }

        /// <summary>
        /// ویرایش پذیرش و افزودن یا ویرایش آن در بانک اطلاعاتی
        /// </summary>
        /// <param name="entity">پذیرش مورد نظر</param>
        /// <returns>نتیجه وضعیت درستی عملکرد</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Edit, EntityType = EntityTypeEnumeration.Reception)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public bool ReceptionEdit(DtoReception entity)
        {
            using (var context = new DalnoroEntities())
            using (var receptionComponent = new ReceptionComponent(context, GetSharedParameters()))
            {
                return receptionComponent.ReceptionEdit(entity);
            }
        }

        /// <summary>
        /// حذف پذیرش از بانک اطلاعاتی
        /// </summary>
        /// <param name="id">شماره ردیف پذیرش</param>
        /// <returns>نتیجه وضعیت درستی عملکرد</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Delete, EntityType = EntityTypeEnumeration.Reception)]
        [ApplicationAndUserInformationRequired]
        public bool ReceptionDelete(int id)
        {
            using (var context = new DalnoroEntities())
            using (var receptionComponent = new ReceptionComponent(context, GetSharedParameters()))
            {
                // Delete has no PersianTextRequired attribute, unlike add and edit, since it takes
                // only a numeric id and no text.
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
            using (var context = new DalnoroEntities())
            using (var attendanceComponent = new AttendanceComponent(context, GetSharedParameters()))
            {
                // The same helper builds the combined filter, sort and paging object for
                // attendance, with the type parameters naming the attendance filter and sort
                // enumeration.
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
            using (var context = new DalnoroEntities())
            using (var attendanceComponent = new AttendanceComponent(context, GetSharedParameters()))
            {
                // The total for the attendance filter, used together with the paged list to size
                // the pages.
                return attendanceComponent.GetCount(filter);
            }
        }
        #endregion
        #region عملکردهای ثبت اطلاعات  

        /// <summary>
        /// افزودن حضور و غیاب به بانک اطلاعاتی
        /// </summary>
        /// <param name="entity">حضور و غیاب مورد نظر</param>
        /// <returns>حضور و غیاب تغییر یافته</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Add, EntityType = EntityTypeEnumeration.Attendance)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoAttendance AttendanceAdd(DtoAttendance entity)
        {
            using (var context = new DalnoroEntities())
            using (var attendanceComponent = new AttendanceComponent(context, GetSharedParameters()))
            {
                // The entrance flag is true only when the IsWindowsEntraceManaged setting equals
                // "true" ignoring case, so "TRUE" or "True" also enable it; any other value,
                // including a missing or empty one, yields false. The key is read on every call,
                // so a change to the setting takes effect on the next request.
                return attendanceComponent.AttendanceAdd(entity, string.Compare(ReadResourceInformation("IsWindowsEntraceManaged"), "true", true) == 0);
            }
        }

        /// <summary>
        /// ویرایش حضور و غیاب و افزودن یا ویرایش آن در بانک اطلاعاتی
        /// </summary>
        /// <param name="entity">حضور و غیاب مورد نظر</param>
        /// <returns>نتیجه وضعیت درستی عملکرد</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Edit, EntityType = EntityTypeEnumeration.Attendance)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public bool AttendanceEdit(DtoAttendance entity)
        {
            using (var context = new DalnoroEntities())
            using (var attendanceComponent = new AttendanceComponent(context, GetSharedParameters()))
            {
                // Edit uses the same case-insensitive test of IsWindowsEntraceManaged as add, so
                // both paths agree on whether entrance is managed; changing the key name or the
                // comparison in one place without the other makes add and edit behave differently.
                return attendanceComponent.AttendanceEdit(entity, string.Compare(ReadResourceInformation("IsWindowsEntraceManaged"), "true", true) == 0);
            }
        }

        /// <summary>
        /// حذف حضور و غیاب از بانک اطلاعاتی
        /// </summary>
        /// <param name="id">شماره ردیف حضور و غیاب</param>
        /// <returns>نتیجه وضعیت درستی عملکرد</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Delete, EntityType = EntityTypeEnumeration.Attendance)]
        [ApplicationAndUserInformationRequired]
        public bool AttendanceDelete(int id)
        {
            using (var context = new DalnoroEntities())
            using (var attendanceComponent = new AttendanceComponent(context, GetSharedParameters()))
            {
                // The result tells whether the delete succeeded; the id is the row number of the
                // attendance record.
                return attendanceComponent.Delete(id);
            }
        }
        #region عملکردهای خواندن اطلاعات

        /// <summary>
        /// تهیه لیست پرسنل
        /// </summary>
        /// <param name="filter">فیلتر داده های انتخاب پرسنل</param>
        /// <param name="pageInfo">اطلاعات صفحه</param>
        /// <param name="sorts">اطلاعات مرتب سازی</param>
        /// <returns>لیست پرسنل های مورد نظر</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.Person)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoPerson> PersonGetList(PersonFilter filter, CurrentPageInfo pageInfo, List<SortInfo<PersonSortEnumeration>> sorts)
        {
            using (var context = new DalnoroEntities())
            using (var personComponent = new PersonComponent(context, GetSharedParameters()))
            {
                // The person list is filtered, sorted and paged by the same helper as the other
                // lists.
                return personComponent.PersonGetList(BuildFilteredSortedPagingData<PersonFilter, PersonSortEnumeration>(filter, sorts, pageInfo));
            }
        }

        /// <summary>
        /// تهیه تعداد پرسنل ها
        /// </summary>
        /// <param name="filter">فیلتر داده های انتخاب پرسنل</param>
        /// <returns>تعداد پرسنل ها</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.Person)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int PersonGetCount(PersonFilter filter)
        {
            using (var context = new DalnoroEntities())
            using (var personComponent = new PersonComponent(context, GetSharedParameters()))
            {
                return personComponent.PersonGetCount(filter);
            }
        }
        #endregion
        #region عملکردهای ثبت اطلاعات  

        /// <summary>
        /// افزودن پرسنل به بانک اطلاعاتی
        /// </summary>
        /// <param name="entity">پرسنل مورد نظر</param>
        /// <returns>پرسنل تغییر یافته</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Add, EntityType = EntityTypeEnumeration.Person)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoPerson PersonAdd(DtoPerson entity)
        {
            using (var context = new DalnoroEntities())
            using (var personComponent = new PersonComponent(context, GetSharedParameters()))
            {
                return personComponent.PersonAdd(entity);
            }
        }

        /// <summary>
        /// ویرایش پرسنل و افزودن یا ویرایش آن در بانک اطلاعاتی
        /// </summary>
        /// <param name="entity">پرسنل مورد نظر</param>
        /// <returns>نتیجه وضعیت درستی عملکرد</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Edit, EntityType = EntityTypeEnumeration.Person)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public bool PersonEdit(DtoPerson entity)
        {
            using (var context = new DalnoroEntities())
            using (var personComponent = new PersonComponent(context, GetSharedParameters()))
            {
                return personComponent.PersonEdit(entity);
            }
        }

        /// <summary>
        /// حذف پرسنل از بانک اطلاعاتی
        /// </summary>
        /// <param name="id">شماره ردیف پرسنل</param>
        /// <returns>نتیجه وضعیت درستی عملکرد</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Delete, EntityType = EntityTypeEnumeration.Person)]
        [ApplicationAndUserInformationRequired]
        public bool PersonDelete(string id)
        {
            using (var context = new DalnoroEntities())
            using (var personComponent = new PersonComponent(context, GetSharedParameters()))
            {
                // Staff are removed by a string id, unlike receptions and attendance, which use an
                // int, so callers must pass the key in string form.
                return personComponent.PersonDelete(id);
            }
        }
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
            using (var context = new DalnoroEntities())
            using (var guestCarComponent = new GuestCarComponent(context, GetSharedParameters()))
            {
                // Guest cars are only listed here; this file offers no count, add, edit or delete
                // for them.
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
