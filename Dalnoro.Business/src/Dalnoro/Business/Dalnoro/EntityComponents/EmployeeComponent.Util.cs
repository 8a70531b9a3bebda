/*
 * Imports employee shift values into yearly EmpShift records and reads shift records filtered by
 * the current user's access. SaveEmployeeShifts prepares and validates the rows, folds each row
 * into one record per employee and year by setting the decimal property named after its work-day
 * type, then saves every record with change logs in one new transaction. The readers build on
 * QueryShifts; QueryShiftsForTenant adds an access predicate and needs a current user, and
 * FindShiftByIdFiltered also checks the employee id against GetEmployeeCacheIds.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Linq.Expressions;
using System.Data.Entity;
using Dalnoro.Data;
using Dalnoro.Common;
using Dalnoro.SharedConcepts;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.Framework.BusinessBase.Dalnoro;
using Dalnoro.Business.Shared.Cache;
using System;
using MD.PersianDateTime;
using Dalnoro.Business.Dalnoro.Dto;
using System.Transactions;
using LinqKit;
using ChangeTypesForLog = Dalnoro.SharedConcepts.DalnoroDefinitions.ChangeTypesForLog;
using OperationResultStatus = Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class EmployeeComponent : BaseComponent
    {
        internal List<EmpShiftStandardFormat> SaveEmployeeShifts(List<EmpShiftStandardFormat> listImport)
        {
            // Preparation and validation run first, before any record is loaded or changed.
            PrepareShiftRows(listImport, true);

            ValidateShiftRows(listImport);

            List<EmpShift> empShiftsOfDb = DataComponents.EmpShiftComponent.GetAll();

            //ایجاد کلیدهای توابع بازتاب
            var methods = typeof(EmpShift).GetProperties()
                .Where(x => x.PropertyType == typeof(decimal))
                .ToArray();


            //  پردازش هر رکورد
            foreach (var row in listImport)
            {

                //  بدست آوردن فرم ثبت اطلاعات
                EmpShift dbEmpShift = empShiftsOfDb.FirstOrDefault(x => x.EmpId == row.EmpId && x.Year == row.Date.Year);

                //  چنانچه فرم ثبت اطلاعات وجود نداشت نیست
                if (dbEmpShift == null)
                {
                    // A record is created only for the first row of an employee and year, and it
                    // joins empShiftsOfDb so later rows for that pair update it; its dates come
                    // from that first row, e.g. NumOfDay 7 gives EndDate seven days after
                    // StartDate.
                    EmpShift newEmpShift = new EmpShift();
                    newEmpShift.StartDate = row.Date.ToDateTime();
                    newEmpShift.Year = row.Date.Year;
                    newEmpShift.EmpId = row.EmpId;
                    newEmpShift.EndDate = row.Date.ToDateTime().AddDays(row.NumOfDay);

                    dbEmpShift = newEmpShift;
                    empShiftsOfDb.Add(dbEmpShift);
                }

                //  تنظیم اطلاعات فرم ثبت اطلاعات
                var method = methods
                    .FirstOrDefault(x => x.Name == row.WorkDayType.ToString());
                // A row whose WorkDayType name matches no decimal property is skipped, though a
                // new record may already have been created for it above.
                if (method == null)
                    continue;
                method.SetValue(dbEmpShift, row.Value);
            }

            //  ذخیره شیفت های کاری جدید
            var businessObject = new LogChangeDataBusinessObject(Database, CurrentOperation);
            var empShiftBO = new EmpShiftBusinessObject(Database);
            // RequiresNew gives the adds, logs and save their own transaction; if Save throws,
            // Complete is not reached and disposing the scope rolls it back.
            using (TransactionScope trans = new TransactionScope(TransactionScopeOption.RequiresNew))
            {
                // Every record in the list, loaded or newly created, is passed to Add and logged
                // as an update.
                foreach (EmpShift item in empShiftsOfDb)
                {
                    empShiftBO.Add(item);
                    businessObject.AddNewLog(item, ChangeTypesForLog.Update);
                }

                int count = Database.Save();
                trans.Complete();
            }
            return listImport;
        }

        internal EmpShift FindShiftById(int shiftRowId, List<string> includes = null)
        {
            return QueryShifts(row => row.Id == shiftRowId, includes).FirstOrDefault();
        }

        internal EmpShift FindShiftByIdFiltered(int shiftRowId, bool lockObj, List<string> includes = null)
        {
            var item = QueryShiftsForTenant(row => row.Id == shiftRowId, lockObj, includes).FirstOrDefault();
            
            // Returns null both when no row matches and when the row's EmpId is absent from the
            // ids GetEmployeeCacheIds returns.
            if (item == null || !GetEmployeeCacheIds(lockObj).Any(b => b == item.EmpId))
                return null;
            return item;
        }

        internal List<EmpShift> QueryShifts(Expression<Func<EmpShift, bool>> predicate, List<string> includes = null)
        {
            // Expand inlines nested expression calls so Entity Framework can translate the
            // predicate.
            return new EmpShiftBusinessObject(Database).GetAll(predicate.Expand(), includes).ToList();
        }

        internal List<EmpShift> QueryShiftsForTenant(Expression<Func<EmpShift, bool>> predicate, bool lockObj, List<string> includes = null, bool useCache = true)
        {
            Expression<Func<EmpShift, bool>> tempExpr;

            Guid? userId = CurrentOperation.CurrentUserId;

            // The method throws before querying when no current user is set.
            if (!userId.HasValue)
            {
                throw new InputParameterValidationException(OperationResultStatus.UserCurrentUserIdIsNull);
            }

            // The q => true seed gives And a starting expression; the result is the caller's
            // predicate AND the access predicate.
            tempExpr = PredicateBuilder.And(
                PredicateBuilder.And<EmpShift>(q => true, predicate.Expand()),
                GetShiftAccessPredicate(lockObj, useCache).Expand());

            return QueryShifts(tempExpr.Expand(), includes);
        }

        internal List<int> GetEmployeeCacheIds(bool havingShift, bool useCache = true)
        {
            // Both branches keep employees whose HasShift equals havingShift and return their ids;
            // useCache only picks the source method.
            if (!useCache)
            {
                return
                    FindCachedEmployees(row => true)
                        .Where(a => a.HasShift == havingShift)
                        .Select(a => a.Id)
                        .ToList();
            }

            return
                GetEmployeeCaches(row => true)
                    .Where(a => a.HasShift == havingShift)
                    .Select(a => a.Id)
                    .ToList();
        }
    }
}
