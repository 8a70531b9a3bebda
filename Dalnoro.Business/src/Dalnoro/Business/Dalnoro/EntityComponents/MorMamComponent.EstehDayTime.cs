/*
 * Narrows a caller-supplied employee predicate to rows with Is_Last equal to 1 and no
 * End_Work_Date, collects the matching employee numbers, and passes them to
 * GetMorMamDayHoursAndTime; a second method forwards a per-employee date-range query to the
 * business object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Common.Predicate;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
public partial class MorMamComponent : BaseComponent
{
  
  #region " Adding Custom Methods "

    public  List<RemainKardexDisplyParamaters>GetCurrentUserAuthorizedEmployeeEstehDayTime(ServicePredicateBuilder<ViewEmployee> predicate)
    {
      // Instantiate required component
      var empComp = new EmployeeComponent(this.Database, this.CallerInfo);

      try {

        // Refinr predicate based on 'Employee Access Rights'
        predicate.And(e => e.Is_Last == 1);
        predicate.And(e => !e.End_Work_Date.HasValue);

        // Prepare conditions
        var emps = empComp.QueryViewEmployees2(predicate)
                          .Select(row=>row.Emp_No)
                          .ToList();

        return GetMorMamDayHoursAndTime((emps));
      }
      finally {
        // Disposal sits in finally so the employee component is released even if the query or
        // GetMorMamDayHoursAndTime throws.
        if (empComp != null) empComp.Dispose();
      }
    }
    /// <summary>
    /// Returns the business object's result unchanged, for the same employee, type and date range.
    /// </summary>
    public double UsedMorMam(int empNo, int typ, DateTime sDate, DateTime eDate)
    {
      return businessObject.GetFirstDayTImeUsedMorMam(empNo, typ, sDate, eDate);
    }

    #endregion
    
}
}
