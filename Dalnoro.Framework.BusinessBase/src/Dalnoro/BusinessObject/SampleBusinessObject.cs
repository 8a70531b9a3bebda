/*
 * Sets up the base business object for Sample entities keyed by "Code". It calls MakeStringsNull
 * on the entity before each insert and update. Before a delete, a null entity is rejected with an
 * InValidInput error.
 */
using System.Data.Entity;

using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.EntityFrameworkBase;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public partial class SampleBusinessObject : BaseBusinessObject<Sample, int>
    {
        public SampleBusinessObject(DbContext context) : base(context)
        {
        }

        protected override string IdentifierColumnName
        {
            get { return "Code"; }
        }

        protected override void BeforeAddOrInsert(Sample entity)
        {
            entity.MakeStringsNull();
        }

        protected override void BeforeUpdateOrSaveChanges(Sample entity)
        {
            entity.MakeStringsNull();
        }

        protected override void BeforeRemoveOrDelete(Sample entity)
        {
            if (entity == null)
            {
                throw EntityArgumentInvalid(OperationResultStatus.InValidInput);
            }
        }
    }
}
