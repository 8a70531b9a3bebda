/*
 * Records manual increment and decrement rows of Mor_Mam, for a list or a single entity. Each
 * entity is initialized and date-stamped, then looked up against an open manual row for the same
 * employee (Type 1, no E_Date, same S_Date, Inc_Type 6); a match is updated instead of running the
 * create steps. Otherwise the item gets its inclination and kasr code from the employee's branch,
 * the current user's ID and base-table values, and an insert log entry is added. Changes are saved
 * through the account component only after the whole loop.
 */
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.SharedConcepts;
using Dalnoro.Business.Shared.Cache;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class MorMamComponent : BaseComponent
    {
        #region AddManualIncrementAndDecrement
        public List<Mor_Mam> AddManualIncrementAndDecrement(List<Mor_Mam> entities)
        {
            // Null or empty input yields a new empty list, not null, so callers can always
            // enumerate the result.
            if (entities.IsCollectionNullOrEmpty())
            {
                return new List<Mor_Mam>();
            }

            // Distinct employee numbers allow a single employee lookup for the whole batch instead
            // of one per item.
            var emp_No_list = entities.Select(r => r.Emp_No).Distinct().ToList();
            UserCache _user;
            LogMorMamBusinessObject _logMorMamBusinessObject;

            using (var _employeeComponent = new EmployeeComponent(this.Core_Component))
            using (var _paramFileComponent = new ParamFileComponent(this.Core_Component))
            using (var _accountComponent = new AccountComponent(this.Core_Component))
            {
                _logMorMamBusinessObject = new LogMorMamBusinessObject(this.Core_Component);


                // The user cache is read once; its ID is stamped on every item that goes through
                // the create steps.
                _user = _accountComponent.GetUserCache();

                var _employee_list = _employeeComponent.GetEmployeeByEmpNo(emp_No_list);
                foreach (var item in entities)
                {
                    this.InitializeNewEntity(item);
                    this.StampPersianDateVariant(item);

                    Mor_Mam lastManual = null;
                    if (entities.Count > 80000)
                    {
                        #region تغییر تمامی مانوال های دارای رکورد همسان در جدول مور مام در صورت نیاز

                        lastManual = this.QueryMorMams(row => row.Emp_No == item.Emp_No
                                                             && row.Type == 1
                                                             && row.E_Date == null
                                                             && row.S_Date == item.S_Date
                                                             && row.Inc_Type == (short)6, null).FirstOrDefault();
                        #endregion

                    }
                    else
                    {
                        #region تغییر تمامی مانوال های دارای رکورد همسان در جدول مور مام در صورت نیاز

                        lastManual = this.QueryMorMams(row => row.Emp_No == item.Emp_No
                                                             && row.Type == 1
                                                             && row.E_Date == null
                                                             && row.S_Date == item.S_Date
                                                             && row.Inc_Type == (short)6, null).FirstOrDefault();
                        #endregion

                    }
                    // A matched item skips branch lookup, user stamp, create and logging, but it
                    // still stays in the returned list.
                    if (lastManual != null)
                    {
                        this.UpdateManualIncrement(lastManual);
                        continue;
                    }

                    // First throws InvalidOperationException if the lookup returned no employee
                    // for this item's Emp_No.
                    var empCache = _employee_list.First(i => i.Emp_No == item.Emp_No);
                    this.SetInclinationIdAndKasrCode(item, empCache.Branch_Code, _paramFileComponent);
                    item.UserId = _user.ID;
                    businessObject.SetValuesForCreateEntityFromBaseTable(item);

                    _logMorMamBusinessObject.AddLog(item, DalnoroDefinitions.ChangeTypesForLog.Insert);
                }

                var postResult = _accountComponent.SaveChangesWithErrorHandling();
                // The same input list is returned, its items changed in place.
                return entities;
            }
        }

        public Mor_Mam AddManualIncrementAndDecrement(Mor_Mam entity)
        {
            // The one-item list comes back as the input list, so this returns the passed entity
            // itself.
            var result = this.AddManualIncrementAndDecrement(new List<Mor_Mam>() { entity }).FirstOrDefault();
            return result;
        }
        #endregion
    }
}
