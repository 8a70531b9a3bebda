namespace Dalnoro.Framework.BusinessBase.Shared.BusinessObject
{
using System.Data.Entity;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Data;
using ServiceShared.EntityFrameworkBase;
using ServiceShared.ServiceLayerShared;

public class MessageBusinessObject:BaseBusinessObject<Message,int>
{
	public MessageBusinessObject (DalnoroEntities context) : base(context)
	{
	}

    protected override string IdentifierColumnName
    {
        get
        {
            return "BranchCode";
        }
    }

    protected override void BeforeAddOrInsert(Message entity)
    {
		ThrowExceptionIfOperationFromOutSideNotAllowed(entity);
    }

    protected override void BeforeUpdateOrSaveChanges(Message entity)
    {
		ThrowExceptionIfOperationFromOutSideNotAllowed(entity);
    }

    protected override void BeforeRemoveOrDelete(Message entity)
    {
        if(entity==null)
        {
			throw new NullReferenceException(OperationResultStatus.InputParameterValidationError);	
        }
    }
}
}
