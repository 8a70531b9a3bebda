using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Transactions;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Data.CustomValidation;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using ServiceShared;
using LinqKit;
using Singletons;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    /// <summary>
    /// This is what we say Entity Component, basically it corresponds to an entity in database or a table
    /// If we call a procedure in database, it would not be an entity component, we call it a service class
    /// </summary>
    public partial class EmpTypeComponent : BaseComponent
    {
        // This is defined here to save repeated code, like instantiation of our business object in each method
        private readonly EmpTypeBusinessObject EmpTypeBusinessObject;
        private bool disposed;

        public EmpTypeComponent(DalnoroEntities database, SharedParameters sharedParameter)
            : base(database, sharedParameter)
        {
            // EmpTypeBusinessObject businessObject contains primitive functionality for EmpType, like ADD UPDATE DELETE SEARCH.) and this component calls its methods
            EmpTypeBusinessObject = new EmpTypeBusinessObject(database);
        }
        /// <summary>
        /// A new list is built from the embedded values on every access. These numbers cannot be
        /// added or deleted.
        /// </summary>
        private static List<Int32> ConstEmpTypeNumbers
        {
            get
            {
                var result = new List<Int32>();
                result.Add(EmbeddedDataReader.ReadInt32(87736));
                result.Add(EmbeddedDataReader.ReadInt32(87740));
                result.Add(EmbeddedDataReader.ReadInt32(87744));
                return result;
            }
        }
        #region Basic Operations

        /// <summary>
        /// Searches EmpTypes by a given predicate.
        /// </summary>
        public List<EmpType> SearchEmpType(ServicePredicateBuilder<EmpType> predicate)
        {
            return QueryEmpTypes(predicate).ToList();
        }

        /// <summary>
        /// Searches EmpTypes by a given predicate.
        /// </summary>
        public List<EmpType> SearchEmpTypeWithNoSecurity(ServicePredicateBuilder<EmpType> predicate)
        {
            return QueryEmpTypes(predicate).ToList();
        }

        /// <summary>
        /// Counts EmpTypes matching a given predicate.
        /// </summary>
        public int SearchEmpTypeCount(ServicePredicateBuilder<EmpType> predicate)
        {
            // Paging is cleared so the count covers every match and not just one page. This
            // changes the predicate object the caller passed in.
            predicate.ClearPaging();
            return QueryEmpTypes(predicate).Count();
        }

        #endregion

        #region Helper Operations

        /// <summary>
        /// Gets an EmpType by a given identifier. 
        /// </summary>
        internal EmpType FindEmpType(Int32 empType_No, List<string> listOfLazyProperties = null)
        {
            Expression<Func<EmpType, bool>> expressionResult = row => row.EmpType_No == empType_No;
            return QueryEmpTypes(expressionResult).FirstOrDefault();
        }

        /// <summary>
        /// Gets an EmpType from a given expression. 
        /// </summary>
        internal IQueryable<EmpType> QueryEmpTypes(ServicePredicateBuilder<EmpType> predicate)
        {
            return EmpTypeBusinessObject.GetAllEmpTypeEntitiesLazy(predicate);
        }
        internal IQueryable<EmpType> QueryEmpTypes(Expression<Func<EmpType, bool>> predicate)
        {
            return EmpTypeBusinessObject.GetAllEmpTypeEntities(predicate, null);
        }
        internal List<EmpType> GetEmpTypesByIds(List<int> empTypeNumbers)
        {
            // A null or empty list returns an empty list without querying the database.
            if (!empTypeNumbers.IsCollectionNullOrEmpty())
            {
                return EmpTypeBusinessObject.SearchInDatabaseWithDapper(empTypeNumbers);
            }
            else
            {
                return new List<EmpType>();
            }
        }

        #endregion

        #region Validation Operations

        private static void ValidateOutputBeforeDatabase(EmpType entity)
        {
            if (entity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.InputIsNull);
            }

            var statuses = new List<OperationResultStatus>();
            if (string.IsNullOrWhiteSpace(entity.Title))
            {
                statuses.Add(OperationResultStatus.RequiredFieldIsEmpty);
            }
            // Numbers below this lower bound are reported as InvalidIdentifier.
            if (entity.EmpType_No < EmbeddedDataReader.ReadInt32(87788))
            {
                statuses.Add(OperationResultStatus.InvalidIdentifier);
            }

            var message = new StringBuilder();
            // All failures are collected, so a single exception reports every status and message
            // at once instead of stopping at the first.
            foreach (var validationResult in CustomValidatorChecker.CheckValidity(entity, null))
            {
                statuses.Add(validationResult.Status);
                message.Append(string.Format("{0}: {1}. ", validationResult.PropertyName, validationResult.ErrorMessage));
            }

            if (statuses.IsCollectionNullOrEmpty())
            {
                return;
            }

            message.Append(string.Format("EmpType {0} is not valid", entity.EmpType_No));
            throw new InputParameterValidationException(statuses.ToArray(), message.ToString());
        }

        private void ValidateInputBeforeDatabase(EmpType entity)
        {
            // Rejects both a number that already exists and any of the protected built-in numbers.
            if (FindEmpType(entity.EmpType_No) != null)
            {
                throw new InputParameterValidationException(OperationResultStatus.DuplicateRecord, string.Format("EmpType {0} already exists", entity.EmpType_No));
            }

            if (ConstEmpTypeNumbers.Contains(entity.EmpType_No))
            {
                throw new InputParameterValidationException(OperationResultStatus.EntityIsProtected, string.Format("EmpType {0} is protected", entity.EmpType_No));
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The guard makes repeated Dispose calls reach the base class only once.
            if (disposed)
            {
                return;
            }
            disposed = true;
            base.Dispose(disposing);
        }
    }
}
