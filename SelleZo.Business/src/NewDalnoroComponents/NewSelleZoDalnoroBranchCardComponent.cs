/*
 * Returns branch card records matching a filter, using the inherited repository factory. It also
 * stops repeated Dispose calls from reaching the base class a second time.
 */
namespace SelleZo.Business.NewDalnoroComponents
{
    public class NewSelleZoDalnoroBranchCardComponent : SelleZo.Business.NewDalnoroComponents.NewSelleZoDalnoroBaseComponent
    {
        private bool disposed;

        public NewSelleZoDalnoroBranchCardComponent(SelleZo.Data.Repositories.DalnoroRepository.IRepositoryFactory repositoryFactory) : 
                base(repositoryFactory)
        {
        }

        internal System.Collections.Generic.List<SelleZo.Data.Classes.NewBranchCard> GetBranchCards(SelleZo.Data.Classes.Filters.NewBranchCardFilter filter)
        {
            return Singletons.BranchCardQueries.Invoke(Singletons.BranchCardRepositories.Invoke(this.RepositoryFactory), filter);
        }

        protected override void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }
            // The flag is set before the base call, so a later Dispose returns early even if the
            // base call throws.
            this.disposed = true;
            base.Dispose(disposing);
        }
    }
}
