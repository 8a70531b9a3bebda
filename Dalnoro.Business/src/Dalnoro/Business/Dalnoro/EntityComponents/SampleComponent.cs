/*
 * Searches, counts and looks up Sample records in a DalnoroEntities database, creating a new
 * SampleBusinessObject for each query. The public search and count methods share
 * SearchSampleInternal, which builds the query from a ServicePredicateBuilder. The internal
 * lookups expand a filter expression and return the results as a list, optionally loading the
 * named related objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using System.Transactions;
using ServiceShared;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.ServiceShared;
using LinqKit;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class SampleComponent : BaseComponent
    {
        /// <summary>
        /// Set on the first Dispose call, so base disposal runs once even if Dispose is called
        /// again.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="SampleComponent"/> class.
        /// </summary>
        /// <param name="database">Current database instance.</param>
        /// <param name="sharedParameter">Dalnoro shared parameters</param>
        public SampleComponent(DalnoroEntities database, SharedParameters sharedParameter)
            :base(database, sharedParameter)
        { }

        /// <summary>
        /// Runs the query into a list, so later changes to the database do not affect the returned
        /// results.
        /// </summary>
        public List<Sample> SearchSample(ServicePredicateBuilder<Sample> predicate)
        {
            return SearchSampleInternal(predicate).ToList();
        }

        public int SearchSampleCount(ServicePredicateBuilder<Sample> predicate)
        {
            // Checks the predicate before the shared path, which checks it again with its own
            // exception.
            ExceptionsHelper.ThrowIfNull("predicate", predicate);

            return (SearchSampleInternal(predicate)).Count();
        }

        //------------------------------------
        #region Internal Methods

        internal Sample FindSample(int sampleCode, List<string> objectsToInclude = null)
        {
            // Gives the default (null) when no sample has this code; if several match, the first
            // row returned is used.
            return QuerySamples(row => row.Code == sampleCode, objectsToInclude).FirstOrDefault();
        }

        internal List<Sample> QuerySamples(Expression<Func<Sample, bool>> funcFilter, List<string> objectsToInclude = null)
        {
            // LinqKit's Expand inlines invoked sub-expressions so the query provider can translate
            // the filter, and ToList runs the query at once.
            return (new SampleBusinessObject(Database).SelectObject(funcFilter.Expand(), objectsToInclude)).ToList();
        }

        #endregion

        //------------------------------------
        #region Private Methods

        private static void SomeValidationBeforeUpdateSample(Sample entity)
        {
        }

        private IQueryable<Sample> SearchSampleInternal(ServicePredicateBuilder<Sample> predicate)
        {
            var businessObject = new SampleBusinessObject(Database);

            // A missing predicate is reported with the DataUnknown status.
            if (predicate == null)
                throw new InputParameterValidationException(DalnoroDefinitions.OperationResultStatus.DataUnknown);

            return (businessObject.SearchSample(predicate));
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (_disposed) return;
            _disposed = true;
            base.Dispose(disposing);
        }
    }
}
