using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using MD.PersianDateTime;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using AutoMapper;
using ServiceShared;
using ServiceShared.WcfCustomization;

namespace Dalnoro.Service
{
    /// <summary>
    /// تعریف یک WCF برای تعدادی از موجودیت های اطلاعاتی مرتبط با منابع در نرم افزار حضور و غیاب
    /// </summary>
    public partial class ResourceInformationService : IResourceInformationService, IActivityLogger
    {
        #region MorMam

        #region Add

        #endregion

        #region Select

        /// <summary>
        /// بازگشت اطلاعات مربوط به مامورین و تردد های مربوط به آنها همپوشان با بازه ی داده شده برای لیست پرسنلی که در حد فرمول مربوطه باشند
        /// </summary>
        /// <param name="startDate">تاریخ شروع مجموعه حقوقی که در آن دنبال محاسبه جزئیات کارکرد حقوقی هستیم</param>
        /// <param name="endDate">تاریخ پایان مجموعه حقوقی که در آن دنبال محاسبه جزئیات کارکرد حقوقی هستیم</param>
        /// <returns></returns>
        [PersianTextRequired]
        [DoLogging(ActionType = ActionTypeEnumeration.Select, EnableLogging = true, EntityType = EntityTypeEnumeration.MorMam, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public List<DtoMor_Mam> MorMamGetListForDailyMorMamOverlappedWithInterval(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate)
        {
            // Each entry point checks the predicate before it opens a database context, so a null
            // predicate fails with a typed fault rather than with an error further down.
            if (predicate == null)
                throw ResultStatusFactory.CreateFaultException(OperationResultStatus.PredicateCanNotBeNull);

            // The context and the component are disposed together at the end of the call. The
            // mapping to DTOs happens inside the using block, while the context is still open.
            using (DalnoroEntities dalnoroEntities = EntityFrameworkManager.CreateNewDalnoroEntities())
            using (MorMamComponent morMamComponent = ComponentFactory.CreateMorMamComponent(dalnoroEntities, GetSharedParameters()))
            {
                // This overload filters by DefaultCardNumbers. The card-filter overload below
                // takes the card list from the caller instead.
                List<Mor_Mam> employeeResult = morMamComponent.GetMorMamListForDailyMorMamOverlappedWithInterval(predicate.Cast<EmployeeSummaryInformation>(), startDate.LatinToPersian(), endDate.LatinToPersian(), DefaultCardNumbers);
                // The entities are mapped to DTOs before the context is disposed, so no open
                // entity leaves the service boundary.
                return Mapper.Map<List<Mor_Mam>, List<DtoMor_Mam>>(employeeResult);
            }
        }

        /// <summary>
        /// بازگشت اطلاعات مربوط به مامورین و تردد های مربوط به آنها همپوشان با بازه ی داده شده برای لیست پرسنلی که در حد فرمول مربوطه و کاردکس های ورودی باشند
        /// </summary>
        /// <param name="predicate">پردیکشن لازم جهت اعمال پالایش به اطلاعات خروجی در پرس و جو اصلی</param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="cardNumbers"></param>
        /// <returns></returns>
        [PersianTextRequired]
        [DoLogging(ActionType = ActionTypeEnumeration.Select, EnableLogging = true, EntityType = EntityTypeEnumeration.MorMam, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public List<DtoMor_Mam> MorMamGetListForDailyMorMamOverlappedWithIntervalWithCardFilter(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate, List<CardNumberEnumeration> cardNumbers)
        {
            if (predicate == null)
                throw ResultStatusFactory.CreateFaultException(OperationResultStatus.PredicateCanNotBeNull);

            using (DalnoroEntities dalnoroEntities = EntityFrameworkManager.CreateNewDalnoroEntities())
            using (MorMamComponent morMamComponent = ComponentFactory.CreateMorMamComponent(dalnoroEntities, GetSharedParameters()))
            {
                // The caller's card list is passed on without a check here, so what happens with a
                // null or empty list depends on the component.
                List<Mor_Mam> result = morMamComponent.GetMorMamListForDailyMorMamOverlappedWithInterval(predicate.Cast<EmployeeSummaryInformation>(), startDate.LatinToPersian(), endDate.LatinToPersian(), cardNumbers);
                return Mapper.Map<List<Mor_Mam>, List<DtoMor_Mam>>(result);
            }
        }
        #endregion

        #region Modify

        #endregion

        #region Delete

        #endregion

        #region Additional

        /// <summary>
        /// بازگشت اطلاعات کارکرد خلاصه برای پرسنلی که در حد فرمول داده شده باشند
        /// </summary>
        /// <param name="predicate">پردیکیت لازم جهت تعیین پرسنل موردنظر</param>
        /// <param name="startDate">تاریخ شروع اطلاعات جستجو</param>
        /// <param name="endDate">تاریخ پایان اطلاعات جستجو</param>
        /// <returns></returns>
        [PersianTextRequired]
        [DoLogging(ActionType = ActionTypeEnumeration.Select, EnableLogging = true, EntityType = EntityTypeEnumeration.MorMam, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public List<DtoKardex> MorMamGetKardex(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime? startDate, DateTime? endDate)
        {
            if (predicate == null)
                throw ResultStatusFactory.CreateFaultException(OperationResultStatus.PredicateCanNotBeNull);

            // A missing start or end date stays null instead of getting a default, so GetKardex
            // receives an open bound for that side.
            PersianDateTime? persianStartDate = null;
            PersianDateTime? persianEndDate = null;

            if (startDate.HasValue)
            {
                persianStartDate = startDate.Value.LatinToPersian();
            }
            if (endDate.HasValue)
            {
                persianEndDate = endDate.Value.LatinToPersian();
            }

            using (DalnoroEntities dalnoroEntities = EntityFrameworkManager.CreateNewDalnoroEntities())
            using (MorMamComponent morMamComponent = ComponentFactory.CreateMorMamComponent(dalnoroEntities, GetSharedParameters()))
            {
                List<Kardex> kardex = morMamComponent.GetKardex(predicate.Cast<EmployeeSummaryInformation>(), persianStartDate, persianEndDate);
                return Mapper.Map<List<Kardex>, List<DtoKardex>>(kardex);
            }
        }

        /// <summary>
        /// بازگشت اطلاعات کارکرد خلاصه برای پرسنلی که در حد فرمول داده شده باشند
        /// </summary>
        /// <param name="predicate">پردیکیت لازم جهت تعیین پرسنل موردنظر</param>
        /// <param name="startDate">تاریخ شروع اطلاعات جستجو</param>
        /// <param name="endDate">تاریخ پایان اطلاعات جستجو</param>
        /// <returns></returns>
        [PersianTextRequired]
        [DoLogging(ActionType = ActionTypeEnumeration.Select, EnableLogging = true, EntityType = EntityTypeEnumeration.MorMam, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public List<DtoKardexSummaryInformation> MorMamGetKardexSummaryInformation(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate)
        {
            if (predicate == null)
                throw ResultStatusFactory.CreateFaultException(OperationResultStatus.PredicateCanNotBeNull);

            using (DalnoroEntities dalnoroEntities = EntityFrameworkManager.CreateNewDalnoroEntities())
            using (MorMamComponent morMamComponent = ComponentFactory.CreateMorMamComponent(dalnoroEntities, GetSharedParameters()))
            {
                // Unlike MorMamGetKardex, this method requires both dates. They are not nullable
                // and are always converted.
                List<KardexSummaryInformation> kardex = morMamComponent.GetKardexSummaryInformation(predicate.Cast<EmployeeSummaryInformation>(), startDate.LatinToPersian(), endDate.LatinToPersian());
                return Mapper.Map<List<KardexSummaryInformation>, List<DtoKardexSummaryInformation>>(kardex);
            }
        }

        /// <summary>
        /// متد چک کردن همپوشانی
        /// </summary>
        [DoLogging(ActionType = ActionTypeEnumeration.Select, EnableLogging = true, EntityType = EntityTypeEnumeration.MorMam, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public long? MorMamCheckOverlap(int employeeNumber, DateTime startDate, DateTime endDate, long refNumber)
        {
            using (DalnoroEntities dalnoroEntities = EntityFrameworkManager.CreateNewDalnoroEntities())
            using (MorMamComponent morMamComponent = ComponentFactory.CreateMorMamComponent(dalnoroEntities, GetSharedParameters()))
            {
                // Both dates become Persian dates and then integers before the overlap check.
                // refNumber is handed on to the component together with them. The nullable long
                // result is returned as it is.
                return morMamComponent.MorMamCheckOverlap(employeeNumber, startDate.LatinToPersian().ToInt(), endDate.LatinToPersian().ToInt(), refNumber);
            }
        }

        /// <summary>
        /// محاسبه درصد مدت مامور بین دو تاریخ با ساعت نوع مشخص برای پرسنل موردنظر
        /// </summary>
        /// <param name="employeeNumber"></param>
        /// <param name="morMamCardNumber"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        [ApplicationAndUserInformationRequired]
        [DoLogging(ActionType = ActionTypeEnumeration.Select, EnableLogging = true, EntityType = EntityTypeEnumeration.MorMam, LogEverything = true)]
        public int MorMamCalculateDailyTime(int employeeNumber, CardNumberEnumeration morMamCardNumber, DateTime startDate, DateTime endDate)
        {
            using (DalnoroEntities dalnoroEntities = EntityFrameworkManager.CreateNewDalnoroEntities())
            using (MorMamComponent morMamComponent = ComponentFactory.CreateMorMamComponent(dalnoroEntities, GetSharedParameters()))
            {
                // The card number picks which kind of mission time is counted. The dates are
                // converted to Persian dates, and the integer result comes back unchanged.
                return morMamComponent.CalculateDailyTime(employeeNumber, morMamCardNumber, startDate.LatinToPersian(), endDate.LatinToPersian());
            }
        }

        /// <summary>
        /// متد ایجاد اطلاعات خلاصه کارکرد ماهانه
        /// </summary>
        /// <param name="predicate"></param>
        /// <param name="persianYear"></param>
        /// <returns></returns>
        [PersianTextRequired]
        [DoLogging(ActionType = ActionTypeEnumeration.Select, EnableLogging = true, EntityType = EntityTypeEnumeration.MorMam, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public List<DtoPersonelMazadMorInformation> MorMamGetPersonelMazadMor(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, int persianYear)
        {
            if (predicate == null)
                throw ResultStatusFactory.CreateFaultException(OperationResultStatus.PredicateCanNotBeNull);

            using (DalnoroEntities dalnoroEntities = EntityFrameworkManager.CreateNewDalnoroEntities())
            using (ComposerComponent composerComponent = ComponentFactory.CreateComposerComponent(dalnoroEntities, GetSharedParameters()))
            {
                // This call uses the composer component, not the mor-mam component. The true flag
                // is passed as given, and the year is a Persian year, passed without conversion.
                List<PersonelMazadMorInformation> result = composerComponent.GetPersonelMazadMorInformation(predicate.Cast<EmployeeSummaryInformation>(), persianYear, true);
                return Mapper.Map<List<PersonelMazadMorInformation>, List<DtoPersonelMazadMorInformation>>(result);
            }
        }


        /// <summary>
        /// بازگردانی اطلاعات تسویه ی مربوطه تا تاریخ حاضر که در حد فرمول داده شده هستند
        /// </summary>        
        /// <param name="employeeNumbers">شماره های پرسنلی که مد نظر هستند</param>        
        /// <returns>اطلاعات برگشتی شامل بستانکاری و بدهکاری و مانده تا تاریخ حاضر برای مرخصی، اضافه کار و ماموریت برای پرسنلی که در شماره های پرسنلی داده شده هستند</returns>        
        [PersianTextRequired]
        [DoLogging(ActionType = ActionTypeEnumeration.Select, EnableLogging = true, EntityType = EntityTypeEnumeration.MorMam, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public List<DtoRemainKardexInformation> MorMamGetRemainKardexAtSpecificDate(List<int> employeeNumbers, DateTime date)
        {
            // The list of staff numbers becomes an In criterion on Emp_No, so this overload and
            // the predicate overload share one path, including the null check and the employee
            // lookup.
            ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate = new ServicePredicateBuilder<DtoEmployeeSummaryInformation>
            {
                new Criteria<DtoEmployeeSummaryInformation>().And(row => row.Emp_No, OperatorEnum.In, employeeNumbers)
            };

            // The built predicate is never null, so the PredicateCanNotBeNull fault in the callee
            // never comes from this path.
            return MorMamGetRemainKardexAtSpecificDateForPredicate(predicate, date);
        }

        /// <summary>
        /// بازگردانی اطلاعات تسویه ی مربوطه تا تاریخ حاضر برای پرسنلی که در شماره های پرسنلی داده شده هستند
        /// </summary>
        /// <param name="employeeNumbers">شماره های پرسنلی که مد نظر هستند</param>
        /// <returns>اطلاعات برگشتی شامل بستانکاری و بدهکاری و مانده تا تاریخ حاضر برای مرخصی، اضافه کار و ماموریت</returns>
        [DoLogging(ActionType = ActionTypeEnumeration.Select, EnableLogging = true, EntityType = EntityTypeEnumeration.MorMam, LogEverything = true)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoRemainKardexInformation> MorMamGetRemainKardex(List<int> employeeNumbers)
        {
            // With no date given, the balances are taken up to yesterday, counted back one day
            // from the server's local clock and not from the caller's.
            return MorMamGetRemainKardexAtSpecificDate(employeeNumbers, DateTime.Now.AddDays(-1));
        }

        /// <summary>
        /// بازگردانی اطلاعات تسویه ی مربوطه تا تاریخ حاضر که در حد فرمول داده شده هستند
        /// </summary>
        /// <param name="predicate">پردیکشن لازم جهت اعمال پالایش به اطلاعات خروجی در پرس و جو اصلی</param>
        /// <param name="date">تاریخ جستجوی اطلاعات تسویه اضافه کار ماده 33</param>        
        /// <returns>اطلاعات برگشتی شامل بستانکاری و بدهکاری و مانده تا تاریخ حاضر برای مرخصی، اضافه کار و ماموریت برای پرسنلی که در حد فرمول داده شده هستند</returns>        
        [PersianTextRequired]
        [DoLogging(ActionType = ActionTypeEnumeration.Select, EnableLogging = true, EntityType = EntityTypeEnumeration.MorMam, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public List<DtoRemainKardexInformation> MorMamGetRemainKardexAtSpecificDateForPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime date)
        {
            if (predicate == null)
                throw ResultStatusFactory.CreateFaultException(OperationResultStatus.PredicateCanNotBeNull);

            // The shared parameters are read once so that the employee component and the mor-mam
            // component run with the same settings over one shared context.
            var parameters = GetSharedParameters();

            using (DalnoroEntities dalnoroEntities = EntityFrameworkManager.CreateNewDalnoroEntities())
            using (EmployeeComponent employeeComponent = ComponentFactory.CreateEmployeeComponent(dalnoroEntities, parameters))
            using (MorMamComponent morMamComponent = ComponentFactory.CreateMorMamComponent(dalnoroEntities, parameters))
            {
                // The employees are loaded and mapped before the balances so that each balance row
                // can be given its employee below, inside the same context.
                List<DtoEmployeeSummaryInformation> dtoEmployees = Mapper.Map<List<EmployeeSummaryInformation>, List<DtoEmployeeSummaryInformation>>(employeeComponent.GetEmployee(predicate.Cast<EmployeeSummaryInformation>()));

                // The balances are worked out up to the given date after it is converted to a
                // Persian date. The predicate is cast again here, so both queries filter the same
                // staff.
                List<DtoRemainKardexInformation> result = Mapper.Map<List<RemainKardexExtendedInformation>, List<DtoRemainKardexInformation>>(morMamComponent.GetRemainKardex(predicate.Cast<EmployeeSummaryInformation>(), date.LatinToPersian()));

                foreach (var item in result)
                {
                    // Each remain-kardex row must match an employee that the same predicate
                    // selects; a row with no match fails the whole call with a fault instead of
                    // returning a row with a null Employee.
                    var employee = dtoEmployees.FirstOrDefault(row => row.Emp_No == item.Emp_No);
                    if (employee == null)
                        throw ResultStatusFactory.CreateFaultException(OperationResultStatus.EmployeeRelatedToTheSpecifiedRemainKardexRecordCanNotBeFind, ExceptionHandler.GetArgumentErrorMessageInformation(ExceptionMessageHandler.ArgumentMember.BaseKardexExplanations, item.Emp_No));
                    item.Employee = employee;
                }

                return result;
            }
        }
        #endregion

        #endregion
    }
}
