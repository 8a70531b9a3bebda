/*
 * Puts UagWeekTime records, keyed on Id, under the shared base business object. It fills in the
 * shared model properties before each add or update and throws a NullParameter status when asked
 * to remove a null entity. It adds no queries of its own.
 */
using System.Data.SqlClient;
using System.Data.Entity;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.EntityFrameworkBase;

using Dalnoro.Data;

using MD.PersianDateTime;


namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
	public class UagWeekTimeBusinessObject : BaseBusinessObject<UagWeekTime, int>
	{
		public UagWeekTimeBusinessObject(System.Data.Entity.DbContext context)
			: base(context)
		{ }

		protected override string IdentifierColumnName
		{
			get
			{
				return "Id";
			}
		}

		protected override void BeforeAddOrInsert(UagWeekTime entity)
		{
			AddSharedPropertiesForModels(this, entity);
		}

		protected override void BeforeUpdateOrSaveChanges(UagWeekTime entity)
		{
			AddSharedPropertiesForModels(this, entity);
		}

		protected override void BeforeRemoveOrDelete(UagWeekTime entity)
		{
			if (entity == null)
				throw EntityNotFoundByKeyException(OperationResultStatus.NullParameter);
		}
	}
}
