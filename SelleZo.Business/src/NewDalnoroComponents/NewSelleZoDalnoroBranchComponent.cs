/*
 * Lists branches for a filter using the inherited repository factory, and lets base disposal run
 * only once per instance.
 */
namespace SelleZo.Business.NewDalnoroComponents
{
    public class NewSelleZoDalnoroBranchComponent : SelleZo.Business.NewDalnoroComponents.NewSelleZoDalnoroBaseComponent
    {
        private bool disposed;

        public NewSelleZoDalnoroBranchComponent(SelleZo.Data.Repositories.DalnoroRepository.IRepositoryFactory repositoryFactory) : 
                base(repositoryFactory)
        {
        }

        internal System.Collections.Generic.List<SelleZo.Data.Classes.NewBranch> GetBranches(SelleZo.Data.Classes.Filters.NewBranchFilter filter)
        {
            // InstanceHolder0302 receives the factory first, and its result goes with the filter
            // to InstanceHolder054.
            return Singletons.InstanceHolder054.Invoke(Singletons.InstanceHolder0302.Invoke(this.RepositoryFactory), filter);
        }

        protected override void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }
            this.disposed = true;
            base.Dispose(disposing);
        }
    }
}
