/*
 * Edits and searches shift records through the self entity context and keeps a static shift cache
 * in step with edits. Searches pass a predicate builder to the context's SearchShift and then
 * return rows, a count or just the Shift_No values. EditShift finds the stored row by Shift_No and
 * copies a fixed set of fields onto it from the input. It then checks mandatory fields and the
 * Shift_No range, adds the row to the cache's shift events and only then calls SaveChanges. Reads
 * through GetShiftCaches use the static cache and do not touch the database.
 */
using Dalnoro.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using Dalnoro.Common.Predicate;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Common;
using ServiceShared;

namespace Dalnoro.Business.Self.EntityComponent
{
    public partial class SelfShiftComponent : SelfBaseComponent
    {
        public SelfShiftComponent(Data.SelfEntities database, Data.DalnoroEntities dalnoroEntities, global::ServiceShared.SharedParameters sharedParameter) : base(database, dalnoroEntities, sharedParameter)
        {
        }

        /// <summary>
        /// The query runs here, and every row the predicate matches is loaded into the list.
        /// </summary>
        public List<SelfShift> PublicSearchShift(ServicePredicateBuilder<SelfShift> predicate)
        {
            return this.QueryShiftsByPredicate(predicate).ToList();
        }

        public int PublicSearchShiftCount(ServicePredicateBuilder<SelfShift> predicate)
        {
            Dalnoro.Common.Predicate.ServicePredicateBuilderToModelPredicateBuilderConverter<SelfShift>.Convert(predicate);
            return this.QueryShiftsByPredicate(predicate).Count();
        }

        /// <summary>
        /// When the predicate is null the conversion is skipped, but the null is still passed on to
        /// QueryShiftsByPredicate.
        /// </summary>
        public List<short> PublicSearchShiftNumber(ServicePredicateBuilder<SelfShift> predicate)
        {
            if (predicate != null) Dalnoro.Common.Predicate.ServicePredicateBuilderToModelPredicateBuilderConverter<SelfShift>.Convert(predicate);

            var query = QueryShiftsByPredicate(predicate);
            // Only Shift_No is projected, so the query reads that one column and the result holds
            // one short for each matching row.
            return query.Select(row => row.Shift_No).ToList();
        }

        /// <summary>
        /// Returns the stored, tracked row after the update, not the object passed in. A null
        /// input, an unknown Shift_No, a failed validation or a failed save each end in a
        /// DalnoroExceptionBuilder.
        /// </summary>
        public SelfShift EditShift(SelfShift entity)
        {
            var givenEntity = entity;
            if (givenEntity == null)
            {
                throw new DalnoroExceptionBuilder(OperationResultStatus.Faild);
            }

            Set_Entity_Status_In_EditMode(givenEntity);

            SelfShift currentEntity;
            {
                // The match is on Shift_No alone, and if several rows share the number,
                // FirstOrDefault takes whichever comes first.
                currentEntity = this.QueryShifts(row => row.Shift_No == givenEntity.Shift_No).FirstOrDefault();
                if (currentEntity == null)
                {
                    throw new DalnoroExceptionBuilder(OperationResultStatus.Faild, Resources.PleaseConsiderEditOperationButYouCanNotCreateIfItIsNotPertainedToCurrent
                     .ReplaceBracesWithReflectedValue(givenEntity));
                }
            }
            // Only the listed fields are copied onto the tracked row, so Shift_No and every other
            // column keep their stored values. SaveChanges below writes the copied fields.
            UpdateEntityWithOutAutoMethod(currentEntity, givenEntity);

            this.Validation_ShiftMandatoryField(currentEntity);

            RunValidationFormulaWithStrategy(currentEntity);

            StringBuilder sb = new StringBuilder();
            string shiftJson = KJsonConvert.SerializeObject(currentEntity);

            // The cache gets this row before the save is attempted.
            WriteToShiftEvent(currentEntity, sb.Append("Update").Append(shiftJson));

            try
            {
                this.dalnoroSelfEntities.SaveChanges();
            }
            catch (Exception ex)
            {
                // The original exception is written to diagnostics before it is replaced by a
                // message that callers can show.
                DalnoroDiagnostics.HandleWrite(new CommittingException(ex));
                // The message names the shift entity and lists the property values of the caller's
                // input object.
                throw new DalnoroExceptionBuilder(OperationResultStatus.Faild, Resources.EntityWasNotSavedInfo
                        .ReplaceFirstPlaceholderWith(Resources.EntityNameShift)
                        .ReplaceSecondPlaceholderWith(DalnoroReflectionHelper.GetAllValuesOfObject(entity, 100).ToStringWithSeparator()));
            }

            return currentEntity;
        }

        /// <summary>
        /// Returns a deferred query, so callers can add filters or paging before it runs. When
        /// alsoIncludePathList is null, no extra paths are passed.
        /// </summary>
        internal IQueryable<SelfShift> QueryShifts(Expression<Func<SelfShift, bool>> predicateMethod, List<string> alsoIncludePathList = null)
        {
            return this.dalnoroSelfEntities.SearchShift(predicateMethod, alsoIncludePathList);
        }

        internal IQueryable<SelfShift> QueryShiftsByPredicate(ServicePredicateBuilder<SelfShift> predicateResult)
        {
            return this.dalnoroSelfEntities.SearchShift(predicateResult);
        }


        internal List<ShiftCache> GetShiftCaches(Expression<Func<ShiftCache, bool>> predicateMethod)
        {
            // Filters the static shift cache, so results can differ from what the database holds.
            return DalnoroDatabaseCache.ShiftCache.Where(predicateMethod).ToList();
        }

        private static void WriteToShiftEvent(SelfShift entity, StringBuilder sb)
        {
            DalnoroDatabaseCache.AddToShiftEvent(entity);
        }

        private static void RunValidationFormulaWithStrategy(SelfShift entity)
        {
            if (entity == null)
            {
                throw new DalnoroExceptionBuilder(OperationResultStatus.Faild);
            }
            var result = new List<OperationResultStatus>();
            // Both limits are inclusive. A Shift_No equal to ShiftArrayMaxLimitIndex passes, and
            // one above it adds the out-of-range status.
            if (entity.Shift_No > SelfReportFormulaRange.ShiftArrayMaxLimitIndex || entity.Shift_No < SelfReportFormulaRange.ShiftArrayMinLimitIndex)
            {
                result.Add(OperationResultStatus.InsertDatabaseIssueFaildbShiftOrderNumberIsOutOfRange);
            };
            if (result.IsCollectionNotNullOrEmpty())
            {
                var sb = new StringBuilder(Resources.ResultHasErrorInfo.ReplaceBracesWithReflectedValue(entity));
                throw new DalnoroExceptionBuilder(result, sb.ToString());
            }
        }

        private static void UpdateEntityWithOutAutoMethod(SelfShift targetEntity, SelfShift inputEntity)
        {
            // These nine names are the whole editable set: Term1 to Term8 and SST.
            var includedPropertyName = new List<string> { "Term1",
                                                            "Term2",
                                                            "Term3",
                                                            "Term4",
                                                            "Term5",
                                                            "Term6",
                                                            "Term7",
                                                            "Term8",
                                                            "SST"
            };

            // This runs on the input before the copy, so the values copied onto the target are the
            // ones it leaves behind.
            inputEntity.WriteStandardDateTimeToOriginalFieldsWithIncluded<SelfShift>(includedPropertyName);
            inputEntity.OverWriteValuesWithIncludedList<SelfShift, SelfShift>(targetEntity, includedPropertyName);

        }

        private static void Set_Entity_Status_In_EditMode(SelfShift entity)
        {
        }
        #region Dispose
        private bool disposed = false; // to detect redundant calls

        protected override void Dispose(bool disposing)
        {
            // A second call returns here and does not reach the base Dispose again.
            if (this.disposed)
            {
                return;
            }

            this.disposed = true;

            // Call base class implementation.
            base.Dispose(disposing);
        }
        #endregion

    }
}
