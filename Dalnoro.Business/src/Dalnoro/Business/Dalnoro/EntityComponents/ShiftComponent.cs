/*
 * Reads shifts for the current user and adds new shifts. Every search passes its predicate through
 * QueryShiftsGuarded, and the section overload first narrows the predicate to the sections' shift
 * numbers. AddShift recalculates and validates the entity, then writes it and its log entry as one
 * SQL command inside a transaction. After that commits, it updates the summary shift flag.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Transactions;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using Dalnoro.Business.Shared;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using ServiceShared.ServiceLayerShared;
#endregion

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class ShiftComponent : BaseComponent
    {
        private bool isDisposed;

        public ShiftComponent(DalnoroEntities database, SharedParameters sharedParameter) : base(database, sharedParameter)
        {
        }

        public List<Shift> PublicSearchForCurrentUserShift(ServicePredicateBuilder<Shift> predicate)
        {
            IQueryable<Shift> criteria = QueryShiftsGuarded(predicate);

            return criteria.ToList();
        }

        public List<Shift> PublicSearchForCurrentUserShift(ServicePredicateBuilder<Shift> predicate, List<int> sectionNumbers)
        {
            // The using block disposes the section component, which shares this component's
            // database context, once both section lookups are done.
            using (SectionComponent sectionComponentObject = new SectionComponent(DataBase, SharedParameter))
            {
                List<SectionCache> allSectionCaches = sectionComponentObject.GetAllSectionsCache(sectionNumbers);

                // If any requested section has IsShiftGustMobileRegistration set, the predicate is
                // used unchanged and shifts are not limited to the sections' own shifts.
                if (allSectionCaches.Any(d => d.IsShiftGustMobileRegistration))
                {
                    return QueryShiftsGuarded(predicate).ToList();
                }

                List<short> sectionShifts =
                    sectionComponentObject.GetSectionShifts(sectionNumbers).Select(d => d.ShiftNumber).ToList();

                // Adds a condition that Shift_No is among the distinct shift numbers of the given
                // sections. For example, section shifts 1, 2 and 2 give the list {1, 2}.
                var shiftCriteria = predicate
                    .But()
                    .And(d => d.Shift_No, OperatorEnum.Contains, sectionShifts.Distinct());

                return QueryShiftsGuarded(shiftCriteria).ToList();
            }
        }

        public int PublicSearchForCurrentUserShiftCount(ServicePredicateBuilder<Shift> predicate)
        {
            predicate.CheckArgumentNull(nameof(predicate));
            
            return QueryShiftsGuarded(predicate).Count();
        }

        public List<short> PublicSearchForCurrentUserShiftNumber(ServicePredicateBuilder<Shift> predicate)
        {
            // A null predicate is not validated here and is passed to QueryShiftsGuarded as it is.
            predicate?.ValidateRecursive();

            return QueryShiftsGuarded(predicate).Select(row => row.Shift_No).ToList();
        }


        public Shift AddShift(Shift entity)
        {
            if (entity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.AddDalnoroEntityError);
            }

            RecalculateShift(entity);

            ApplyShiftChanges(entity);

            // Validation runs only after RecalculateShift and ApplyShiftChanges have processed the
            // entity.
            ValidateShift(entity);

            ValidateShiftIsUnique(entity);

            ValidateShiftParts(entity);

            ValidateShiftRestParts(entity);

            ValidateOverTimeEntries(entity);

            LogShiftBusinessObject logShiftBuiseObj = new LogShiftBusinessObject(DataBase, SharedParameter);

            ShiftBusinessObject shiftBuiseObj = DataBase.Get<ShiftBusinessObject>();

            using (TransactionScope ts = GetMakeTransaction())
            {

                StringBuilder logText = new StringBuilder();
                logText.Append(shiftBuiseObj.GetDetails(entity));

                // The log SQL is appended after the shift details, so both statements run as one
                // command.
                logText.Append(logShiftBuiseObj.Add(entity, ChangeTypesForLog.Insert));

                string operationDetail = logText.ToString();

                int effectCount = DataBase.Database.ExecuteSqlCommand(operationDetail);

                // Without Complete, disposing the scope would roll back the insert.
                ts.Complete();


            }

            // This runs after the transaction has committed, so a failure here does not undo the
            // insert. It clears pending changes and rethrows as an AddError result.
            try
            {
                SetSummaryShiftFlag(entity.Shift_No);
            }
            catch (Exception ex)
            {
                DataBase.ClearChanged();
                throw new OperationResultException(OperationResultStatus.AddError,
                         new OperationErrorDetail(Process.AddEntity, "Shift", ex.InnerException, entity.Shift_No));

            }

            return entity;
        }
    }
}
