/*
 * Throws a business fault when an employee may not be deleted or would duplicate an existing one.
 * The deletion check runs in order: the entity's IsEmployeeHaneVarz test, then Emp_No and Pers_No
 * lookups in a shared employee component's cache, then a visit card search. The first hit throws
 * with the NotValid status. The shared component comes from ComponentHelper and is released in a
 * finally block, so a thrown fault does not skip its release. The uniqueness check scans
 * EmployeeCache for a row sharing either number.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Business.Shared;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using LinqKit;
using Dalnoro.ServiceShared.Dto.Dalnoro;


namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class EmployeeComponent : BaseComponent
    {
        private void ValidateEmployeeDeletion(Data.Employee entity)
        {
            if (entity.IsEmployeeHaneVarz())
            {
                throw FaultHelper.BusinessFault(OperationResultStatus.NotValid.GetStringValue(),
                   string.Format(SharedStringResources.RecordIsInUseCanNotDelete, entity.Emp_No));
            }

            var sharedEmployeeComponent = ComponentHelper.GetSharedEmployeeComponent();
            // Every check below may throw, so release happens in finally to cover both normal and
            // fault exits.
            try
            {
                if (sharedEmployeeComponent.CacheContainsEmployeeNo(entity.Emp_No))
                {
                    throw FaultHelper.BusinessFault(OperationResultStatus.NotValid.GetStringValue(),
                       string.Format(SharedStringResources.RecordIsInUseCanNotDelete, entity.Emp_No));
                }

                if (sharedEmployeeComponent.CacheContainsPersonnelNo(entity.Pers_No))
                {
                    throw FaultHelper.BusinessFault(OperationResultStatus.NotValid.GetStringValue(),
                        string.Format(SharedStringResources.RecordIsInUseCanNotDelete, entity.Pers_No));
                }

                var visitCardComponent = ComponentHelper.GetVisitCardComponent(this);
                // FindVisitCards takes a collection, so the single Emp_No is wrapped in a one-item
                // list.
                var empNos = new List<long>();
                empNos.Add(entity.Emp_No);
                // Any visit card found for this employee blocks deletion.
                if (CollectionHelper.IsCollectionNotNullOrEmpty(visitCardComponent.FindVisitCards(empNos)))
                {
                    throw FaultHelper.BusinessFault(OperationResultStatus.NotValid.GetStringValue(),
                        string.Format(SharedStringResources.RecordIsInUseCanNotDelete, entity.Emp_No));
                }
            }
            finally
            {
                if (sharedEmployeeComponent != null)
                {
                    ComponentHelper.ClearSharedEmployeeComponent(sharedEmployeeComponent);
                }
            }
        }
        private void ValidateEmployeeUniqueness(Data.Employee entity)
        {
            // A match on either key is enough. For example, an entity with Pers_No 7 conflicts
            // with a cached row having Pers_No 7 even when its Emp_No differs.
            var rows = EmployeeCache.Instance.Where(r => r.Pers_No == entity.Pers_No 
                || r.Emp_No == entity.Emp_No).FirstOrDefault();
            if (rows != null)
            {
                // The message reports the matched cached row's Pers_No, not the incoming entity's
                // number.
                throw FaultHelper.BusinessFault(OperationResultStatus.NotValid.GetStringValue(),
                         string.Format(SharedStringResources.RecordIsInUseCanNotDelete, rows.Pers_No));
            }
        }
    }
}
