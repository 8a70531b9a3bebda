/*
 * Puts Product records under the shared base business object with Grp_No as the identifier column.
 * Adding and updating fill in the shared model properties first, and removing throws when the
 * entity is null.
 */
using Dalnoro.Data;
using ServiceShared.EntityFrameworkBase;
using System.Data.Entity;
using System.Data.SqlClient;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public class ProductBusinessObject : BaseBusinessObject<Product, int>
    {
        public ProductBusinessObject(DbContext context)
            : base(context)
        { }
        /// <summary>
        /// Unlike the Id-keyed business objects beside it, Product identifies its rows by Grp_No.
        /// </summary>
        protected override string IdentifierColumnName
        {
            get
            {
                return "Grp_No";
            }
        }

        protected override void BeforeAddOrInsert(Product entity)
        {
            AddSharedPropertiesForModels(this, entity);
        }

        protected override void BeforeUpdateOrSaveChanges(Product entity)
        {
            AddSharedPropertiesForModels(this, entity);
        }

        protected override void BeforeRemoveOrDelete
            (Product entity)
        {
            if (entity == null)
                throw EntityNotFoundByKeyException(OperationResultStatus.NullParameter);
        }
    }
}
