/*
 * Provides lookups of HospitalProductivity rows over the shared Database context. Each query
 * method builds a new HospitalProductivityBusinessObject on that context and turns its results
 * into a list. FindHospitalProductivity passes an Id predicate to QueryHospitalProductivities and
 * keeps the first match. GetHospitalProductivitiesByIds uses the business object's Dapper id
 * search instead of an expression. Dispose marks the component disposed before handing off to the
 * base.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Data.CustomValidation;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using LinqKit;
using ServiceShared.ServiceLayerShared;

#endregion

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class HospitalProductivityComponent : BaseComponent
    {
        /// <summary>
        /// Set on the first Dispose call, so later calls skip the base.
        /// </summary>
        private bool _disposedValue;

        public HospitalProductivityComponent(DalnoroEntities database, global::ServiceShared.SharedParameters sharedParameter)
            : base(database, sharedParameter)
        {
        }

        public List<HospitalProductivity> SearchHospitalProductivity(
            ServicePredicateBuilder<HospitalProductivity> predicate)
        {
            var hospitalProductivityBusinessObject = new HospitalProductivityBusinessObject(Database);
            // A null predicate fails with SearchPredicateIsNul before any search runs.
            if (predicate == null)
                throw new InputParameterValidationException(OperationResultStatus.SearchPredicateIsNul);
            // ToList runs the query now, so callers get loaded rows and not a deferred query.
            return hospitalProductivityBusinessObject.Search(predicate).ToList();
        }

        internal HospitalProductivity FindHospitalProductivity(int hospitalProductivityId, List<string> includes = null)
        {
            // Gives null when no row has the id, and passes includes through unchanged.
            return
                QueryHospitalProductivities(row => row.Id == hospitalProductivityId, includes)
                    .FirstOrDefault();
        }

        internal List<HospitalProductivity> QueryHospitalProductivities(
            Expression<Func<HospitalProductivity, bool>> expressionForSearch, List<string> includes = null)
        {
            // Expand lets LinqKit inline nested predicate expressions so the provider can
            // translate the query.
            return new HospitalProductivityBusinessObject(Database).Search(expressionForSearch.Expand(), includes).ToList();
        }

        internal List<HospitalProductivity> GetHospitalProductivitiesByIds(List<int> hospitalProductivityIds)
        {
            // A null or empty id list returns an empty list without querying the database.
            if ((hospitalProductivityIds == null) || (!hospitalProductivityIds.Any()))
            {
                return new List<HospitalProductivity>();
            }
            // The whole id list goes to a single Dapper search.
            return new HospitalProductivityBusinessObject(Database).SearchInDatabaseByIdWithDapper(hospitalProductivityIds);
        }

        private static void AfterLoad(HospitalProductivity hospitalProductivity)
        {
        }

        /// <summary>
        /// The guard makes repeated Dispose calls reach the base only once.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_disposedValue)
            {
                return;
            }
            // The flag is set before base.Dispose runs, so a call that arrives during or after
            // base disposal returns at once.
            _disposedValue = true;
            base.Dispose(disposing);
        }
    }
}
