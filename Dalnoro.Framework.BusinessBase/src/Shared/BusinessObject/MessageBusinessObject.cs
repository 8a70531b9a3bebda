/*
 * Business object for Message entities with int keys over a DalnoroEntities context. Its
 * overridden hooks send added and updated entities through
 * ThrowExceptionIfOperationFromOutSideNotAllowed, and refuse a delete when the entity is null.
 */
namespace Dalnoro.Framework.BusinessBase.Shared.BusinessObject
{
using System.Data.Entity;
using global::Dalnoro.SharedConcepts.DalnoroDefinitions;
using global::Dalnoro.Data;
using global::ServiceShared.EntityFrameworkBase;
using global::ServiceShared.ServiceLayerShared;

public class MessageBusinessObject:BaseBusinessObject<Message,int>
{
	public MessageBusinessObject (DalnoroEntities context) : base(context)
	{
	}

    /// <summary>
    /// The column the base class uses as the identifier for this entity is BranchCode.
    /// </summary>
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
