/*
 * Business object for CardType rows that allows only updates. Adding or removing a card type
 * throws OperationResultFailureException with ErrorFound before anything is stored, and an update
 * first passes through InsertCommonColumns.
 */
namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    using System.Data.Entity;
    using global::ServiceShared.EntityFrameworkBase;
    using global::Dalnoro.Data;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions;

    public class CardTypeBusinessObject : BaseBusinessObject<CardType, int>
    {
        public CardTypeBusinessObject(DalnoroEntities context)
            : base(context)
        {
        }

        protected override string IdentifierColumnName
        {
            get { return "BranchCode"; }
        }

        protected override void BeforeAddOrInsert(CardType entity)
        {
            // Throws on every call, whatever the entity holds, including null.
            throw new OperationResultFailureException(OperationResultStatus.ErrorFound);
        }

        protected override void BeforeUpdateOrSaveChanges(CardType entity)
        {
            InsertCommonColumns(entity);
        }

        protected override void BeforeRemoveOrDelete(CardType entity)
        {
            throw new OperationResultFailureException(OperationResultStatus.ErrorFound);
        }
    }
}
