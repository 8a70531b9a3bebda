/*
 * Counts, deletes, updates and inserts included items by passing each request to one business
 * object built in the constructor. Update and insert first validate the item against the
 * component's Database unless the caller passes shouldValidate false.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using ServiceShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class IncludedItemComponent : BaseComponent
    {
        private readonly IncludedItemBusinessObject _includedItemBusinessObject;

        public IncludedItemComponent(DalnoroEntities database, SharedParameters sharedParameter)
            : base(database, sharedParameter)
        {
            // The connection opened here stays with the business object for this component's
            // lifetime, so every method call on the instance shares it.
            var conn = BusinessObject.GetOpenConnection();
            _includedItemBusinessObject = new IncludedItemBusinessObject(conn);
        }

        public int GetCount(IncludedItemFilter filter)
        {
            return _includedItemBusinessObject.GetCount(filter);
        }

        public bool Delete(int id)
        {
            return _includedItemBusinessObject.Delete(id);
        }

        /// <summary>
        /// With shouldValidate false the item is saved unchecked, so callers must have validated it
        /// first.
        /// </summary>
        public bool Update(DtoIncludedItem includedItem, bool shouldValidate = true)
        {
            if (shouldValidate)
                BusinessObject.Default.ValidateObject(includedItem, Database);
            // Reached only after validation passes or is skipped.
            return _includedItemBusinessObject.Update(includedItem);
        }

        public DtoIncludedItem Insert(DtoIncludedItem includedItem, bool shouldValidate = true)
        {
            // Validation runs before the insert, so an item that fails it is never written; with
            // shouldValidate false it is saved unchecked.
            if (shouldValidate)
                BusinessObject.Default.ValidateObject(includedItem, Database);
            return _includedItemBusinessObject.Insert(includedItem);
        }

    }
}
