namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    /// <summary>
    /// The constructor of AccountComponent, on its own so the pieces of the class that build can
    /// come in without the ones that do not.
    /// </summary>
    public partial class AccountComponent : BaseComponent
    {
        #region Constructors

        public AccountComponent(global::Dalnoro.Data.DalnoroEntities database, global::ServiceShared.SharedParameters sharedParameter) :
            base(database, sharedParameter)
        {
        }

        #endregion Constructors
    }
}
