/*
 * Three update paths share one flow: each takes rows of per-employee changes and loads the
 * matching employees, with or without a lock. It copies that path's fields from the row onto each
 * loaded employee and runs a validation on it. Inside one TransactionScope it then calls
 * ClearEmployeeCache on the loaded set and saves branch and calculation dates stamped with the
 * current Persian date. The summaries path afterwards also writes each employee's Emp_Id into the
 * cache entry with the same Emp_No.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

using MD.PersianDateTime;

using Dalnoro.Common;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.ServiceShared.Dto.Dalnoro;

using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.FilterDefinition;
using ServiceShared.ServiceLayerShared;

#endregion

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
  public partial class NewDalnoroEmployeeComponent
  {
    #region Methods

   internal bool ProcessOversLimitations(List<NewEmployeeOversLimitation> row, bool notlock)
    {
      // Null or empty input returns false before any query or transaction is started.
      if (row.IsCollectionNullOrEmpty())
        return false;

      // Duplicate ids collapse into one filter entry, so rows for ids 5, 5 and 7 give the filter
      // [5, 7].
      var empids = row.Select(z => z.Emp_Id).Distinct().ToList();
      var req = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>();
      // temp and req refer to the same paging object, so the filter set through temp is on req
      // too.
      var temp = req;
      var filter = new NewEmployeeFilter();
      filter.SetEmpIds(empids);
      temp.SetFilter(filter);
     
       temp = ApplyEmpTypeFilterToPagingAlt(temp);

      // notlock true selects GetEmployeeListWithLock and false selects GetEmployeeList.
      var result = !notlock ? GetEmployeeList(temp, false) : GetEmployeeListWithLock(temp, false);
      foreach (var empsTypes in result)
      {
        // First takes the earliest row with this Emp_Id, so later duplicate rows for the same
        // employee are ignored, and it throws InvalidOperationException when no row matches.
        var filterd = row.First(z => z.Emp_Id == empsTypes.Emp_Id);
        empsTypes.SetEmp_AllowedLimit(filterd.AllowedLimit);
        empsTypes.SetEmp_AllowedLimitType(filterd.AllowedLimitType);
        empsTypes.SetEmp_ToLimitationHours(filterd.ToLimitationHours);
        empsTypes.SetEmp_FromStartDate(filterd.FromStartDate);
        empsTypes.SetEmp_FromEndDate(filterd.FromEndDate);
        empsTypes.SetEmp_ToEndDate(filterd.ToEndDate);
        empsTypes.SetEmp_ToStartDate(filterd.ToStartDate);
        var result2 = ValidateEmployeeNameFields(empsTypes);
      }
      // If an exception skips Complete, disposing the scope rolls back both the cache clear and
      // the date save together.
      var trs = new TransactionScope(TransactionHelper.GetTransactionOption());
      try
      {

        Track(DetachCopy(this)).ClearEmployeeCache(result);
        // Every employee in the batch gets the same timestamp, read once here.
        SaveBranchAndCalcDatesForEmployees(result.Select(z => z.Emp_Id).ToList(), PersianDateTime.Now);


        trs.Complete();
      }
      finally
      {
        if (trs != null)
          trs.Dispose();
      }
      return true;
    }

   internal bool ProcessEmployeeSummaries(List<NewDalnoroEmployeeSummary> row, bool notlock)
   {
     if (row.IsCollectionNullOrEmpty())
       return false;

     var empids = row.Select(z => z.Emp_Id).Distinct().ToList();
     var req = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>();
     var temp = req;
     var filter = new NewEmployeeFilter();
     filter.SetEmpIds(empids);
     temp.SetFilter(filter);

     temp = ApplyEmpTypeFilterToPagingAlt(temp);

     var result = !notlock ? GetEmployeeList(temp, false) : GetEmployeeListWithLock(temp, false);
     foreach (var empsTypes in result)
     {
       var filterd = row.First(z => z.Emp_Id == empsTypes.Emp_Id);
       // This path copies only Emp_No from the row.
       empsTypes.SetEmp_No(filterd.Emp_No);
       var result2 = ValidateEmployeeReference(empsTypes);
     }
     var trs = new TransactionScope(TransactionHelper.GetTransactionOption());
     try
     {

       Track(DetachCopy(this)).ClearEmployeeCache(result);
       SaveBranchAndCalcDatesForEmployees(result.Select(z => z.Emp_Id).ToList(), PersianDateTime.Now);


       trs.Complete();
     }
     finally
     {
       if (trs != null)
         trs.Dispose();
     }

     // This loop runs after the transaction scope has been disposed.
     try
     {
       foreach (var employee in result)
       {
         // Emp_No is cast to long for the comparison, and only the first matching cache entry is
         // updated.
         var cache = ListEmployeeCaches(row1 => (long)row1.Emp_No == employee.Emp_No).FirstOrDefault();
         if (cache != null)
           cache.Emp_Id = employee.Emp_Id;
       }
     }
     catch (Exception ex)
     {
       Transaction.Current.Rollback();
       // Any failure in the cache loop is reported with Failed status and carries the original
       // exception message.
       throw new InputParameterValidationException(OperationResultStatus.Failed,
         string.Format(Messages.OperationError, "Employee", ex.Message, "Employee number can not detemined"));
     }
     return true;
   }

   internal bool ProcessEmployeeNbats(List<NewEmployeePeldavia> row, bool notlock )
   {
     if (row.IsCollectionNullOrEmpty())
       return false;

     var empids = row.Select(z => z.Emp_Id).Distinct().ToList();
     var req = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>();
     var temp = req;
     var filter = new NewEmployeeFilter();
     filter.SetEmpIds(empids);
     temp.SetFilter(filter);

    

     temp = ApplyEmpTypeFilterToPagingAlt(temp);

     var result = !notlock ? GetEmployeeList(temp, false) : GetEmployeeListWithLock(temp, false);
     foreach (var empsTypes in result)
     {
       var filterd = row.First(z => z.Emp_Id == empsTypes.Emp_Id);
       // This path copies only EmpPeldavia from the row.
       empsTypes.SetEmpPeldavia(filterd.EmpPeldavia);
       var result2 = ValidateEmployeeStatusCode(empsTypes);
     }
     var trs = new TransactionScope(TransactionHelper.GetTransactionOption());
     try
     {
       Track(DetachCopy(this)).ClearEmployeeCache(result);
       SaveBranchAndCalcDatesForEmployees(result.Select(z => z.Emp_Id).ToList(), PersianDateTime.Now);


       trs.Complete();
     }
     finally
     {
       if (trs != null)
         trs.Dispose();
     }
     // The return is true for any non-empty input, even when the query found no employees, because
     // the validation results are not checked.
     return true;
   }

   #endregion
  }
}
