/*
 * Exposes reception counting and deletion by forwarding each call to one ReceptionBusinessObject
 * that the constructor builds after the base component receives the database context and shared
 * parameters.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using ServiceShared;

#endregion

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class ReceptionComponent : BaseComponent
    {
        #region Fields

        /// <summary>
        /// Built once per component, so every call on one instance goes through the same business
        /// object and connection.
        /// </summary>
        private readonly ReceptionBusinessObject _receptionBusinessObject;

        #endregion

        #region Constructor

        public ReceptionComponent(DalnoroEntities database, SharedParameters sharedParameter)
            : base(database, sharedParameter)
        {
            // This connection is held for the lifetime of the component and is not disposed here,
            // unlike the per-call connections in the Fill methods.
            var sqlConnection = BusinessObject.GetOpenConnection();
            _receptionBusinessObject = new ReceptionBusinessObject(sqlConnection);
        }

        #endregion

        #region Methods
        public int GetCount(ReceptionFilter filter)
        {
            // The filter is passed on unchanged, with no checks here.
            return _receptionBusinessObject.GetCount(filter);
        }

        public bool Delete(int id)
        {
            // Returns the business object's result as is, adding no check of its own.
            return _receptionBusinessObject.Delete(id);
        }

        #endregion
    }
}
