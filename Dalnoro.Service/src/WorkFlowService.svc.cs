using AutoMapper;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using ServiceShared.WcfCustomization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace Dalnoro.Service
{
    public partial class WorkFlowService : IWorkFlowService
    {
        #region File checking

        /// <summary>
        /// تعداد پرونده های الکترونیکی کارمند
        /// </summary>
        /// <param name="employeeNumber">شماره کارمند</param>
        /// <returns>تعداد پرونده های کارمند</returns>
        [ApplicationAndUserInformationRequired]
        public int EmployeeFileGetCount(int employeeNumber)
        {
            using(var db = new DalnoroEntities())
            using (var component = new EmployeeComponent(db, this.CreateSharedParameters()))
            {
                return component.EmployeeFileGetCount(employeeNumber);
            }
        }



        /// <summary>
        /// اطلاعات کامل پرونده الکترونیکی کارمند
        /// </summary>
        /// <param name="fileName">نام پرونده</param>
        /// <returns>اطلاعات پرونده</returns>
        [ApplicationAndUserInformationRequired]
        public DtoEmployeeFileInfo EmployeeFileGetEmployeeFile(string fileName)
        {
            using (var db = new DalnoroEntities())
            using (var component = new EmployeeComponent(db, this.CreateSharedParameters()))
            {

                var rawEmployeeFile = component.EmployeeFileGetEmployeeFile(fileName);
                DtoEmployeeFileInfo employeeFile = null;
                // Null from the component means the file was not found, and null is returned to
                // the caller instead of an empty DTO.
                if (rawEmployeeFile != null)
                {
                  
                    employeeFile = new DtoEmployeeFileInfo();
                    ObjectCloner.CopyAllPropertiess(employeeFile, rawEmployeeFile.EmployeeFileInfo);
                    // Definition properties are copied after file properties, so where both
                    // sources have a property of the same name the definition value wins.
                    ObjectCloner.CopyAllPropertiess(employeeFile, rawEmployeeFile.EmployeeFileDefinitionInfo);
                }
                return employeeFile;
            }
        }


        /// <summary>
        /// ارسال فایل سازمانی طبق الگو به کارمند
        /// </summary>
        /// <param name="fileName">نام پرونده</param>
        /// <param name="messageSubject">موضوع ایمیل</param>
        /// <param name="messageBody">متن ایمیل</param>
        [ApplicationAndUserInformationRequired]
        public void EmployeeFileSendFileByEmail(string fileName, string messageSubject, string messageBody)
        {
            using (var db = new DalnoroEntities())
            using (var component = new EmployeeComponent(db, this.CreateSharedParameters()))
            {
                component.EmployeeFileSendFileByEmail(fileName, messageSubject, messageBody);
            }
        }


        /// <summary>
        /// حذف پرونده
        /// </summary>
        /// <param name="fileName">نام پرونده</param>
        [ApplicationAndUserInformationRequired]
        public void EmployeeDeleteFile(string fileName)
        {
            using (var db = new DalnoroEntities())
            using (var component = new EmployeeComponent(db, this.CreateSharedParameters()))
            {
                component.DeleteFile(fileName);
            }
        }
        #endregion

        #region Mor Mam operations

        /// <summary>
        /// بررسی همپوشانی با مرخصی ها و ماموریتهای ثبت شده
        /// </summary>
        /// <param name="employeeNumber">شماره کاربری کارمند</param>
        /// <param name="startDate">شروع</param>
        /// <param name="endDate">پایان</param>
        /// <param name="refNumber">شماره گروه مرخصی/ماموریت - در صورت تکراری بودن</param>
        /// <returns>در صورت وجود مغایرت عدد مثبت و در غیر این صورت نال خواهد بود</returns>
        public long? MorMamCheckOverlap(int employeeNumber, DateTime startDate, DateTime endDate, long refNumber)
        {
            using (var db = new DalnoroEntities())
            using (var component = new MorMamComponent(db, CreateSharedParameters()))
            {
                // Dates are converted to Persian short-date integers before the overlap check, so
                // any time-of-day part of startDate and endDate is dropped and only whole days are
                // compared.
                return component.CheckOverlap(employeeNumber, startDate.PersianDateTime().ToShortDateInt(), endDate.PersianDateTime().ToShortDateInt(), refNumber);
            }
        }



        /// <summary>
        /// محاسبه زمان مصرفی با احتساب روزهای تعطیل و شیفت و غیره
        /// </summary>
        /// <param name="employeeNumber">شماره کارمند</param>
        /// <param name="morMamCardNumber">کارت مورد نظر</param>
        /// <param name="startDate">تاریخ شروع</param>
        /// <param name="endDate">تاریخ پایان</param>
        /// <returns>زمان محاسبه شده بر حسب ثانیه</returns>
        [ApplicationAndUserInformationRequired]
        public int MorMamCalculateDailyTime(int employeeNumber, CardNumberEnumeration morMamCardNumber, DateTime startDate, DateTime endDate)
        {
            using (var db = new DalnoroEntities())
            using (var component = new MorMamComponent(db, CreateSharedParameters()))
            {
                // Unlike the overlap check, the full Persian date-time values are passed, so time
                // of day can affect the computed seconds.
                return component.CalculateDailyTime(employeeNumber, morMamCardNumber, startDate.PersianDateTime(), endDate.PersianDateTime());
            }
        }


        /// <summary>
        /// محاسبه مقدار مصرف مرخصی و ماموریت بر اساس کد مربوطه. در صورت عدم ارائه کارمند خاص، همه کارمندان جواب داده می شوند
        /// </summary>
        /// <param name="employeePredicate">کارمند مورد نظر برای محاسبه مصرف کارت. اگر خالی باشد همه کارمندان جواب داده می شوند</param>
        /// <param name="persianStartDate">تاریخ شروع</param>
        /// <param name="persianEndDate">تاریخ خاتمه</param>
        /// <param name="card">کارت مورد نظر برای محاسبه</param>
        /// <returns>آرایه ای از اطلاعات مصرف کارمندان</returns>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoEmployeeSummaryInformation> MorMamCalculateUsedTimeByCardNo(ServicePredicateBuilder<DtoEmployeeSummaryInformation> employeePredicate, int persianStartDate, int persianEndDate, CardNumberEnumeration card)
        {
            using (var db = new DalnoroEntities())
            using (var employeeComponent = new EmployeeComponent(db, this.CreateSharedParameters()))
            using (var component = new MorMamComponent(db, CreateSharedParameters()))
            {

                // The predicate is cast to the summary entity and the result mapped back to DTOs
                // before being handed to the calculation, which takes DTOs rather than entities.
                var mappedParameter = Mapper.Map<List<DtoEmployeeSummaryInformation>>(employeeComponent.GetEmployeeSummaryInformation(employeePredicate.Cast<Data.EmployeeSummaryInformation>()));

                return component.CalculateUsedTimeByCardNo(mappedParameter, persianStartDate, persianEndDate, card);
            }
        }

        /// <summary>
        /// دریافت مانده کاردکس مرخصی ماموریت بر اساس پارامتر و تاریخ داده شده 
        /// </summary>
        /// <param name="employeeNumbers">لیست کارمند مورد جستجو</param>
        /// <param name="date">تاریخ مورد جستجو</param>
        [ApplicationAndUserInformationRequired]
        public List<DtoRemainKardexInformation> MorMamGetRemainKardexAtSpecificDate(List<int> employeeNumbers, DateTime date)
        {
            var predicate = ServicePredicate.CreateBuilder<DtoEmployeeSummaryInformation>();

            // The In operator filters on the given numbers; an empty list yields a predicate that
            // matches no employee number.
            predicate.And(p => p.Emp_No, OperatorEnum.In, employeeNumbers);

           return this.MorMamGetRemainKardexAtSpecificDateForPredicate(predicate, date);
        }


        /// <summary>
        /// دریافت مانده کاردکس مرخصی ماموریت بر اساس پارامتر و تاریخ داده شده 
        /// </summary>
        /// <param name="predicate">پردیکیت</param>
        /// <param name="date">تاریخ مورد جستجو</param>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoRemainKardexInformation> MorMamGetRemainKardexAtSpecificDateForPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime date)
        {
            // The predicate is required; without it the report would not know which employees to
            // include.
            if (predicate == null)
                throw CreateException(OperationResultStatus.K_Report_Null_Predicate_Error);
          
            // One shared parameter set is created and passed to both components so they work under
            // the same request context and the same database context.
            var sharedParameters = CreateSharedParameters();
        
            using (var db = new DalnoroEntities())
            using (var employeeComponent = new EmployeeComponent(db, sharedParameters))
            using (var component = new MorMamComponent(db, sharedParameters))
            {

                var mappedEmployeeParameters = Mapper.Map<List<DtoEmployeeSummaryInformation>>(employeeComponent.GetEmployeeSummaryInformation(predicate.Cast<Data.ViewEmployee>()));
                // Both queries take the same predicate, cast to different entity types, so the
                // employee list and the kardex rows are filtered by the same conditions; a kardex
                // row with no matching employee aborts the whole call with a not-found fault.
                var mappedRemainKardexes = Mapper.Map<List<DtoRemainKardexInformation>>(component.GetRemainKardex(predicate.Cast<Data.EmployeeSummaryInformation>(),date.PersianDateTime()));
                foreach (var remainKardex in mappedRemainKardexes)
                {
                    // Lookup is a linear scan per kardex row, so the cost grows with employees
                    // times rows; duplicates by Emp_No resolve to the first employee found.
                    var employeeData = mappedEmployeeParameters.FirstOrDefault(p => p.Emp_No == remainKardex.Emp_No);
                    if (employeeData == null)
                        throw CreateFautlException(OperationResultStatus.K_ObjectNotFound, "Dto.EmployeeSummaryInformation::EmployeeNumber".GetResourceForService() + " ({0})".FormatString(remainKardex.Emp_No));

                    remainKardex.MapEmployeeSpecifications(employeeData);
                }
                return mappedRemainKardexes;
            }
        }


        /// <summary>
        /// ذخیره داده های مرخصی ماموریت
        /// </summary>
        /// <param name="entity">داده</param>
        /// <returns>داده ذخیره شده</returns>
        [ApplicationAndUserInformationRequired]
        public DtoMor_Mam MorMamSave(DtoMor_Mam entity)
        {
            // Null is rejected up front because validation and mapping below would otherwise
            // dereference it.
            if (entity == null)
                throw CreateException(OperationResultStatus.K_Report_NullParameterError);

            // Validation runs before any database context is opened, so invalid input fails
            // without touching the database.
            entity.ValidateDtoEntity();

            using (var db = new DalnoroEntities())
            using (var component = new MorMamComponent(db, CreateSharedParameters()))
            {
               // A non-null Row_Num marks an existing record and routes to Update; a null Row_Num
               // creates a new record. The returned DTO is the mapped result of the component
               // call, not the input entity.
               return entity.Row_Num != null ? 
                            component.Update(Mapper.Map<Data.Mor_Mam>(entity)).Map<DtoMor_Mam>() : 
                            component.Create(Mapper.Map<Data.Mor_Mam>(entity)).Map<DtoMor_Mam>();
            }
        }

        /// <summary>
        /// حذف تعدادی داده
        /// </summary>
        /// <param name="predicate">پردیکیت</param>
        [ApplicationAndUserInformationRequired]
        public void MorMamBulkDelete(ServicePredicateBuilder<DtoMor_Mam> predicate)
        {
            // A null predicate is rejected rather than treated as match-all, so a bulk delete
            // never runs without explicit conditions.
            if (predicate == null)
                throw CreateException(OperationResultStatus.K_Report_Null_Predicate_Error);
          
            using (var db = new DalnoroEntities())
            using (var component = new MorMamComponent(db, CreateSharedParameters()))
            {
                component.BulkDelete(predicate.Cast<Data.Mor_Mam>());
            }
        }

        /// <summary>
        /// دریافت مرخصی ماموریت ها به درخواست و سامانه ی کارگزینی
        /// </summary>
        /// <param name="predicate">پردیکیت</param>
        /// <param name="persianYear">سال</param>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoPersonelMazadMorInformation> MorMamGetPersonelMazadMor( ServicePredicateBuilder<DtoEmployeeSummaryInformation>  predicate, int persianYear)
        {
            // A null predicate is rejected with the same fault used by the other predicate-based
            // reports.
            if (predicate == null)
                throw CreateException(OperationResultStatus.K_Report_Null_Predicate_Error);
          
            using (var db = new DalnoroEntities())
            using (var component = new ComposerComponent(db, CreateSharedParameters()))
            {

                // The third argument is passed as true for this service path; the result is mapped
                // to DTOs before returning.
                return component.GetPersonelMazadMor(predicate.Cast<Data.EmployeeSummaryInformation>(), persianYear, true).Map<List<DtoPersonelMazadMorInformation>>();
            }
        }


        /// <summary>
        /// دریافت مانده کاردکس مرخصی ماموریت بر اساس پارامتر و تاریخ امروز 
        /// </summary>
        /// <param name="employeeNumbers">لیست کارمند مورد جستجو</param>
        [ApplicationAndUserInformationRequired]
        public List<DtoRemainKardexInformation> MorMamGetRemainKardex(List<int> employeeNumbers)
        {
            // Uses the server's local clock, so the balance reflects the service host's current
            // date, converted to the Persian calendar downstream.
            return MorMamGetRemainKardexAtSpecificDate(employeeNumbers, DateTime.Now);
        }
        #endregion


    }
}
