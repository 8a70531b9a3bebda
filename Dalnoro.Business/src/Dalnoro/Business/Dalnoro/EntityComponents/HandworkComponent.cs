/*
 * Saves, deletes and queries monthly workshop wage (Handwork) rows, one per employee, year and
 * month. The public SaveHandwork overloads, one stamping a template onto every employee matched by
 * a predicate and one taking a single row, both feed the list overload. That overload looks up
 * existing rows by key, fills defaults, validates, gathers change-log SQL, raises an
 * employee-changed event per row and runs the gathered SQL in one command. The BuildQuery
 * overloads require a headquarters key and add either an accessible-employee filter or a
 * last-system-status filter. Deletion writes a change log and deletes inside one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Transactions;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Data.CustomValidation;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.Framework.BusinessBase.Shared.BusinessObject;
using Dalnoro.Framework.BusinessBase.Shared.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using LinqKit;
using MD.PersianDateTime;
using ServiceShared;
using Dalnoro.Business.Shared.Logic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    /// <summary>
    /// کامپوننت پردازشی و منطق مربوط به جدول Handwork
    /// </summary>
    public partial class HandworkComponent : BaseComponent
    {

        #region Private Variable Members
        /// <summary>
        /// شی عملیات بر روی پایگاه داده برای جدول Handwork
        /// </summary>
        private readonly HandworkBusinessObject _HandworkBusinessObject;

        /// <summary>
        /// برای بررسی دسترسی تابع دسترس پذیر در متد دیسپوز
        /// </summary>
        private bool _disposing;

        #endregion Private Variable Members

        #region Constructors
        /// <summary>
        /// ایجاد شی کامپوننت منطق کاری جدول Handwork
        /// </summary>
        /// <param name="database"></param>
        /// <param name="sharedParameter"></param>
        public HandworkComponent(DalnoroEntities database, SharedParameters sharedParameter) : base(database, sharedParameter)
        {
            // The business object is built on the component's own Database context, so its queries
            // and deletes use the same context as the rest of the component.
            _HandworkBusinessObject = new HandworkBusinessObject(Database);
        }
        #endregion Constructors

        #region Public Methodes

        /// <summary>
        /// ذخیره سازی اطلاعات در جدول حق دستمزد کارگاهی
        /// </summary>
        /// <param name="predicate"></param>
        /// <param name="yearPersian"></param>
        /// <param name="monthPersian"></param>
        /// <param name="handworkForSave"></param>
        public void SaveHandwork(ServicePredicateBuilder<ViewEmployee> predicate, int yearPersian, int monthPersian,
            Handwork handworkForSave)
        {
            #region Initialize

            // A null template is rejected before any employee query runs.
            if (handworkForSave == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.Failed);
            }

            #endregion Initialize

            #region Prepare

            // Both helper components share this component's Database and SharedParameter, and the
            // using blocks dispose them when saving ends.
            using (var emp = new EmployeeComponent(Database, SharedParameter))
            using (AccountComponent accountComponent = new AccountComponent(Database, SharedParameter))
            {
                #region PreValidation

                // The predicate is checked first by the general UtilityComponent rule and then by
                // ValidationPredicateForSaveHandwork, so an invalid filter throws before any
                // employee is read.
                UtilityComponent.ValidatePredicate(predicate);
                ValidationPredicateForSaveHandwork(predicate);

                // Only the employee numbers of matching view rows are kept, read into memory here.
                var query = emp.QueryViewEmployees2(predicate);
                List<int> empNoList = query.Select(row => row.Emp_No).ToList();

                #endregion PreValidation

                #region CheckCondition

                // If no employee matches, nothing is saved and the method returns without error.
                if (CollectionHelper.IsCollectionNullOrEmpty(empNoList))
                {
                    return;
                }

                #endregion CheckCondition

                #region Execute

                // The conjunction year-month comes from the user cache, not from yearPersian and
                // monthPersian, so every row built below gets the same cached value.
                int yearMonth = accountComponent.GetUserCache().Conjunction_Year_Month_Persian;
                var entities = new List<Handwork>();
                foreach (int empNo in empNoList)
                {
                    // Each employee's row is produced from the template by OverWriteAllValues and
                    // then gets its own Emp_No, with the year and month from the arguments.
                    var handwork = DalnoroReflectionHelper.OverWriteAllValues(handworkForSave);
                    handwork.Emp_No = empNo;
                    handwork.Year = yearPersian;
                    handwork.Month = monthPersian;
                    handwork.Conjunction_Year_Month_Persian = yearMonth;
                    entities.Add(handwork);
                }

                // updateExistingRecord is true, so an employee who already has a row for that year
                // and month is sent through the update path rather than skipped.
                var item = SaveHandwork(entities, true);

                #endregion Execute

            }

            #endregion Prepare
        }

        /// <summary>
        /// ذخیره سازی اطلاعات در جدول حق دستمزد کارگاهی
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public Handwork SaveHandwork(Handwork entity)
        {
            #region Initialize

            // The single entity is wrapped in a list so it takes the same batch path, and the
            // first element of the returned list is handed back.
            var entities = new List<Handwork>();
            entities.Add(entity);
            #endregion Initialize

            var results = SaveHandwork(entities, true);

            return results.FirstOrDefault();
        }

        /// <summary>
        /// حذف اطلاعات از جدول حق دستمزد کارگاهی
        /// </summary>
        /// <param name="id"></param>
        public void DeleteHandwork(int id)
        {
            #region Initialize
            // Lookup goes through the expression overload of BuildQuery, so the row must also pass
            // the last-system-status filter for the current year; a row that fails that filter is
            // reported as not found.
            Expression<Func<Handwork, bool>> predicate = row => row.Id == id;

            var result = BuildQuery(predicate).FirstOrDefault();
            if (result == null)
            {
                throw new ApplicationLogicException(OperationResultStatus.NotFound, new { Id = id });
            }

            var entity = result;
            #endregion Initialize

            #region Prepare

            // Required scope with ReadCommitted isolation and a five-minute timeout; if anything
            // throws before Complete, disposing the scope rolls back both the log and the delete.
            using (var transaction = new TransactionScope(
                                                          TransactionScopeOption.Required,
                                                          new TransactionOptions { IsolationLevel = IsolationLevel.ReadCommitted, Timeout = new TimeSpan(0, 5, 0) }
                                    ))
            {
                #region Initialize

                ChangeLogComponent changeLogComponent = new ChangeLogComponent(Database, SharedParameter);

                #endregion Initialize

                #region Execute

                // The log is written before the delete, while the entity still holds its values.
                changeLogComponent.InsertNewLog(entity, ChangeTypesForLog.Delete);

                _HandworkBusinessObject.Delete(entity);

                #endregion Execute

                // Without Complete, the scope rolls back on dispose and neither the log nor the
                // delete persists.
                transaction.Complete();
            }

            #endregion Prepare
        }

        #endregion Public Methodes

        #region private Methodes

        /// <summary>
        /// ذخیره سازی اطلاعات در جدول حق دستمزد کارگاهی
        /// </summary>
        /// <param name="entities"></param>
        /// <param name="updateExistingRecord"></param>
        /// <returns></returns>
        public List<Handwork> SaveHandwork(List<Handwork> entities, bool updateExistingRecord)
        {
            #region Initialize
            // A null or empty list is returned as is, with no lookup and no events.
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return entities;
            }

            // Existing rows for all entities are fetched in one key search and then matched in
            // memory on Emp_No, Year and Month.
            var items = _HandworkBusinessObject.SearchByKey(entities);
            StringBuilder logData = new StringBuilder();
            #endregion Initialize

            #region Execute

            PersianDateTime now;
            foreach (Handwork entity in entities)
            {
                var record = items.FirstOrDefault(row => row.Emp_No == entity.Emp_No && row.Year == entity.Year && row.Month == entity.Month);
                bool isNewRecord = (record == null);
                // New rows get defaults first, then original date fields, then validation, and
                // last a duplicate check against the database. Existing rows take the update
                // branch only when updateExistingRecord is true. When updateExistingRecord is
                // false, an existing row gets no validation and no log entry.
                if (isNewRecord)
                {
                    // مدیریت مقادیر پیش فرض برای فیلدهای قابل به روز نمودن
                    CheckDateTimeBussinessLogic(entity);
                    // نگهداری تاریخ و زمان اصلی موجودیت
                    WriteOriginalDateTimes(entity);
                    // اعتبار سنجی بر روی موجودیت
                    CheckValidityAndCustomValidation(entity);
                    // Check List Logic Code
                    CheckAllLogicForInsert(entity);
                    // ذخیره گزارش فعالیت های کاربر
                    logData.Append(entity.RtoString() + SharedLogChangeDataBusinessObject.GetInsertCommand(entity, ChangeTypesForLog.Insert, SharedParameter));
                }
                else if (updateExistingRecord)
                {
                    // مدیریت مقادیر پیش فرض برای فیلدهای قابل به روز نمودن
                    CheckDateTimeBussinessLogic(entity);
                    // اعتبار سنجی بر روی موجودیت
                    CheckValidityAndCustomValidation(entity);
                    // نگهداری سته زمانی قبلی
                    DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException(record, null);

                    // ذخیره گزارش فعالیت های کاربر
                    logData.Append(RecordChangeLog(entity) + SharedLogChangeDataBusinessObject.GetInsertCommand(entity, ChangeTypesForLog.Update, SharedParameter));
                }

                // The auto-calc start is the first day of the entity's Persian month; for Year
                // 1402 and Month 7 it is day 1 of month 7, 1402, converted with ToDateTime. This
                // step and the event below run for every entity, including existing rows that were
                // skipped.
                now = new PersianDateTime(entity.Year, entity.Month, 1);
                // اعلان شروع عملیات محاسبه خودکار فقره های سپرده و وام برای افراد
                var newLiveMadule = NewLiveMadule.Instance;
                AutoCalcEventData autoCalcEventData = new AutoCalcEventData();
                autoCalcEventData.Emp_No = entity.Emp_No;
                autoCalcEventData.StartDateTime = now.ToDateTime();
                newLiveMadule.event_EmployeeChanged(autoCalcEventData);
            }
            // All insert and update log commands are concatenated and sent in one
            // ExecuteSqlCommand call; nothing is sent if no entity was new or updated.
            if (logData.Length > 0)
            {
                var affectedRows = Database.Database.ExecuteSqlCommand(logData.ToString());
            }

            #endregion Execute

            // The same list is returned; its entities carry the fields set during processing, such
            // as DT, Month_Days and Spent_Time.
            return entities;

        }

        /// <summary>
        /// انتخاب حق دستمزد کارگاهی براساس شماره طرح و تاریخ و زمان
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        internal IQueryable<Handwork> BuildQuery(ServicePredicateBuilder<Handwork> predicate)
        {
            #region Initialize


            // A null predicate is rejected before the headquarters check.
            if (predicate == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.ParameterIsNull);
            }

            // A user without a headquarters key is rejected before any query is built.
            Guid? headquarterKey = SharedParameter.HeadquarterKey;
            if (headquarterKey == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.UserHasNotPrimaryDepartment);
            }
            #endregion Initialize
            // The employee restriction is ANDed into the caller's predicate object itself, so its
            // Criteria stays changed after the call.
            predicate.Criteria = predicate.Criteria.And(GetEmployeeCriteria());


            var query = _HandworkBusinessObject.AccessAll(predicate);

            return query;
        }


        /// <summary>
        /// انتخاب حق دستمزد کارگاهی براساس شماره طرح و تاریخ و زمان
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        internal IQueryable<Handwork> BuildQuery(Expression<Func<Handwork, bool>> predicate)
        {
            #region Initialize


            // A null expression is rejected before the headquarters check.
            if (predicate == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.ParameterIsNull);
            }

            Guid? headquarterKey = SharedParameter.HeadquarterKey;
            if (headquarterKey == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.UserHasNotPrimaryDepartment);
            }

            #endregion Initialize

            // Get last system status
            ParameterExpression parameter = Expression.Parameter(typeof(Handwork), "q");
            var constResult = Expression.Constant(true, typeof(bool));
            var lambda = Expression.Lambda<Func<Handwork, bool>>(constResult, parameter);
            predicate = PredicateBuilder.And(PredicateBuilder.And(lambda, predicate), CreateLastSystemStatusPredicateForCurrentYear());

            var query = _HandworkBusinessObject.SelectByPredicate(predicate.Expand(), null);

            return query;

        }


        /// <summary>
        /// جستجو  سوابق
        /// </summary>
        /// <param name="empNoList"></param>
        /// <param name="fromPersianYear"></param>
        /// <param name="toPersianYear"></param>
        /// <returns></returns>
        internal List<Handwork> GetHandworksByEmployees(List<int> empNoList, int fromPersianYear, int toPersianYear)
        {
            // An empty or null list returns a new empty list without querying.
            if (CollectionHelper.IsCollectionNullOrEmpty(empNoList))
            {
                return new List<Handwork>();
            }

            return _HandworkBusinessObject.SearchHandworkByEmpNoFromToYearPersian(empNoList, fromPersianYear, toPersianYear);
        }
        /// <summary>
        /// شرط محدود سازی حق دستمزد کارگاهی به پرسنل قابل دسترس کاربر
        /// </summary>
        private Criteria<Handwork> GetEmployeeCriteria()
        {
            // The employee list from GetEmployeeCaches is compared by count with ToCacheList. If
            // the counts differ, Handwork rows are limited to those employee numbers; if they
            // match, an empty criteria adds no filter. For example, 40 against 50 limits rows to
            // those 40 numbers, while 50 against 50 applies no employee filter.
            EmployeeComponent employeeComponent = null;
            Criteria<Handwork> result;
            try
            {
                employeeComponent = new EmployeeComponent(Database, SharedParameter);
                var currentEmployeeComponent = employeeComponent;

                List<EmployeeCache> employees = currentEmployeeComponent.GetEmployeeCaches(row => true);
                List<int> empNoList = employees.Select(row => row.Emp_No).ToList();
                var employeesCount = empNoList.Count;

                var existEmployeesCount = currentEmployeeComponent.ToCacheList(row => true).Count;

                if (employeesCount != existEmployeesCount)
                {
                    var predicateHandworks = new Criteria<Handwork>();
                    result = predicateHandworks.And<int>(row => row.Emp_No, OperatorEnum.Equal, empNoList);
                }
                else
                {
                    result = new Criteria<Handwork>();
                }

            }
            finally
            {
                // The employee component is disposed in finally, so it is released even when one
                // of the cache calls throws.
                if (employeeComponent != null)
                {
                    employeeComponent.Dispose();
                }
            }

            return result;
        }

        /// <summary>
        /// اعتبار سنجی مقادیر موجودیت و قوانین تعریف شده برای آن
        /// </summary>
        /// <param name="entity"></param>
        private static void CheckValidityAndCustomValidation(Handwork entity)
        {
            if (entity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.ParameterIsNull);
            }

            // Year, card-code and custom-rule failures are gathered here and thrown together at
            // the end, but each day-range, day-sum and minute failure throws at once.
            List<OperationResultStatus> returnResult = new List<OperationResultStatus>();

            // بررسی سال ثبت
            int year = entity.Year;
            PersianDateTime now = PersianDateTime.Now;
            // An entity year later than the current Persian year is recorded under the DT status.
            if (year > now.Year)
            {
                returnResult.Add(OperationResultStatus.DT);
            }


            // بررسی محتوای فیلد 
            // فیلد ‌ باید 
            // بین 131310 و 131311 باشد
            // بین 131312 و 131314 باشد
            var value = (int)entity.CFCardCode;
            if (value < 131310 || value > 131314)
            {
                if (value != 131318)
                {
                    returnResult.Add(OperationResultStatus.CFCardCode);
                }
            }


            // تعداد روزها باید در بازه روزهای ماه باشد
            int monthDays = PersianDateTimeHelper.GetDaysInMonth(entity.Year, entity.Month);
            // Each day field must lie from 0 to the month's day count inclusive; the first field
            // out of range throws, so later fields are not reported.
            if (entity.Day_Daily < 0 || entity.Day_Daily > monthDays)
            {
                throw new InputParameterValidationException(OperationResultStatus.Day_Daily);
            }

            if (entity.Day_Morn < 0 || entity.Day_Morn > monthDays)
            {
                throw new InputParameterValidationException(OperationResultStatus.Day_Morn);
            }

            if (entity.Day_Night < 0 || entity.Day_Night > monthDays)
            {
                throw new InputParameterValidationException(OperationResultStatus.Day_Night);
            }

            if (entity.Day_Vip < 0 || entity.Day_Vip > monthDays)
            {
                throw new InputParameterValidationException(OperationResultStatus.Day_Vip);
            }

            if (entity.Day_Friday < 0 || entity.Day_Friday > monthDays)
            {
                throw new InputParameterValidationException(OperationResultStatus.Day_Friday);
            }

            if (entity.Day_Bread < 0 || entity.Day_Bread > monthDays)
            {
                throw new InputParameterValidationException(OperationResultStatus.Day_Bread);
            }

            if (entity.Day_Prayer < 0 || entity.Day_Prayer > monthDays)
            {
                throw new InputParameterValidationException(OperationResultStatus.Day_Prayer);
            }

            if (entity.Day_Sport < 0 || entity.Day_Sport > monthDays)
            {
                throw new InputParameterValidationException(OperationResultStatus.Day_Sport);
            }

            if (entity.Day_Drive < 0 || entity.Day_Drive > monthDays)
            {
                throw new InputParameterValidationException(OperationResultStatus.Day_Drive);
            }

            if (entity.Day_Toilet < 0 || entity.Day_Toilet > monthDays)
            {
                throw new InputParameterValidationException(OperationResultStatus.Day_Toilet);
            }

            if (entity.Day_Holiday < 0 || entity.Day_Holiday > monthDays)
            {
                throw new InputParameterValidationException(OperationResultStatus.Day_Holiday);
            }

            if (entity.Day_Seventh < 0 || entity.Day_Seventh > monthDays)
            {
                throw new InputParameterValidationException(OperationResultStatus.Day_Seventh);
            }

            if (entity.Day_Hourly < 0 || entity.Day_Hourly > monthDays)
            {
                throw new InputParameterValidationException(OperationResultStatus.Day_Hourly);
            }

            if (entity.Day_Overtime < 0 || entity.Day_Overtime > monthDays)
            {
                throw new InputParameterValidationException(OperationResultStatus.Day_Overtime);
            }

            // مجموع روزها نباید از تعداد روزهای ماه بیشتر باشد
            if (entity.Day_Daily + entity.Day_Morn + entity.Day_Night + entity.Day_Vip + entity.Day_Friday + entity.Day_Bread + entity.Day_Prayer + entity.Day_Sport + entity.Day_Drive + entity.Day_Toilet > monthDays)
            {
                throw new InputParameterValidationException(OperationResultStatus.NumberOfDaysOverflowsTheAllowedLimit);
            }
            // The three minute fields together must be under 360 and a whole multiple of 30: 0 and
            // 330 pass, 360 fails, and 45 fails because 45/30 leaves a remainder of 0.5.
            decimal minutes = entity.Minute_Holiday + entity.Minute_Seventh + entity.Minute_Hourly;
            if (!(minutes < 360 && (minutes / 30) % 1 == 0))
            {
                throw new InputParameterValidationException(OperationResultStatus.NumberOfMinutesOverflowsTheAllowedLimit);
            }

            // بررسی اطاعای موجودیت با توجه به قوانین تعریف شده برای آن
            List<CustomValidationResult> customValidationResults = CustomValidatorChecker.CheckValidity(entity, null);

            //	 نمایش پیغام خطا به ازای هر مورد
            StringBuilder sb = new StringBuilder();
            // Each custom-rule result adds its status and a "key: parameters" fragment to the
            // message.
            foreach (var item in customValidationResults)
            {
                returnResult.Add(item.Status);

                sb.Append(string.Format("{0}: {1}", item.ResourceKey, item.PatarmetrsObject));
            }

            // With no failures gathered, validation ends without throwing.
            if (CollectionHelper.IsCollectionNullOrEmpty(returnResult))
            {
                return;
            }

            // The employee number is appended so a failure inside a batch names the employee it
            // belongs to.
            sb.Append(string.Format("Emp_No: {0}", entity.Emp_No));

            throw new InputParameterValidationException(returnResult.ToArray(), sb.ToString());
        }

        /// <summary>
        /// بررسی تکراری نبودن رکورد پرسنل در ماه و سال
        /// </summary>
        private void CheckAllLogicForInsert(Handwork entity)
        {
            // The check runs through the expression overload of BuildQuery, so only rows that also
            // pass the last-system-status filter for the current year count as duplicates.
            if (BuildQuery(row => row.Emp_No == entity.Emp_No && row.Year == entity.Year && row.Month == entity.Month).Any())
            {
                throw new ApplicationLogicException(OperationResultStatus.DuplicateRecord, new { entity.Emp_No });
            }
        }

        /// <summary>
        /// مدیریت مقادیر پیش فرض و محاسبه زمان صرف شده
        /// </summary>
        /// <param name="entity"></param>
        private void CheckDateTimeBussinessLogic(Handwork entity)
        {
            // Headquarter_Key and Source_Type_Id are overwritten only when the shared parameters
            // carry a value; otherwise the entity keeps what it came with.
            Guid? headquarterKey = SharedParameter.HeadquarterKey;
            if (headquarterKey.HasValue)
            {
                entity.Headquarter_Key = SharedParameter.HeadquarterKey.Value;
            }

            ApplicationEnum? application = SharedParameter.ApplicationType;
            if (application.HasValue)
            {
                entity.Source_Type_Id = (int)SharedParameter.ApplicationType.Value;
            }

            // DT is reset to the local current time on both insert and update.
            entity.DT = DateTime.Now;
            entity.Month_Days = PersianDateTimeHelper.GetDaysInMonth(entity.Year, entity.Month);

            // Spent time is the month's minutes less the daily, night and morning minute-by-day
            // products and the seventh and holiday minutes. For a 30-day month: 30×1440 = 43200,
            // minus 480×20 = 9600, minus 60 and 30, gives 33510. A negative result is clamped to
            // 0.
            int spentTime = entity.Month_Days * 1440;
            spentTime -= entity.Minute_Daily * entity.Day_Daily;
            spentTime -= entity.Minute_Night * entity.Day_Night;
            spentTime -= entity.Minute_Morn * entity.Day_Morn;
            spentTime -= entity.Minute_Seventh;
            spentTime -= entity.Minute_Holiday;
            if (spentTime < 0)
            {
                spentTime = 0;
            }

            entity.Spent_Time = spentTime;
        }

        /// <summary>
        /// نگهداری تاریخ و زمان اصلی موجودیت
        /// </summary>
        /// <param name="entity"></param>
        private static void WriteOriginalDateTimes(Handwork entity)
        {
            // New rows get their original date fields from this call, while the update path calls
            // the same helper on the stored record instead.
            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException(entity, null);
        }
        #endregion private Methodes

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // The flag makes a repeated Dispose return early, so base.Dispose runs only once.
            if (_disposing) return;
            _disposing = true;

            base.Dispose(disposing);
        }

        #endregion Dispose
    }
}
