/*
 * Gives UserCard rows, keyed by int Id, the base business-object behaviour with no overridden
 * hooks, so adds, updates and deletes run only whatever checks the base class itself applies.
 */
using System.Data.Entity;
using JetBrains.Annotations;
using Dalnoro.Data;
using ServiceShared.EntityFrameworkBase;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    /// <summary>
    ///     کارت کاربران
    /// </summary>
    public class UserCardsBusinessObject : BaseBusinessObject<UserCard, int>
    {
        public UserCardsBusinessObject(DalnoroEntities context) : base(context)
        {
        }

        protected override string IdentifierColumnName
        {
            get { return "Id"; }
        }
    }
}
