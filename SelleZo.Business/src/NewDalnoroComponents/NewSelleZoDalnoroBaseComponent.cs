/*
 * Keeps the repository factory for derived components and passes each new instance to a static
 * delegate during construction.
 */
namespace SelleZo.Business.NewDalnoroComponents
{
    public class NewSelleZoDalnoroBaseComponent : SelleZo.Business.Component.SelleZoBaseComponent
    {
        protected readonly SelleZo.Data.Repositories.DalnoroRepository.IRepositoryFactory RepositoryFactory;


        public NewSelleZoDalnoroBaseComponent(SelleZo.Data.Repositories.DalnoroRepository.IRepositoryFactory repositoryFactory)
        {
            this.RepositoryFactory = repositoryFactory;
            // This runs after the field is assigned, so the delegate already sees
            // RepositoryFactory set.
            Singletons.Singleton29.Invoke(this);
        }
    }
}
