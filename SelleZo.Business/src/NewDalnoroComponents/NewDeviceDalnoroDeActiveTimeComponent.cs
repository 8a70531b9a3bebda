/*
 * Fetches device deactivation-time records for a filter and makes repeated disposal a no-op. The
 * query is built from the inherited repository factory.
 */
namespace SelleZo.Business.NewDalnoroComponents
{
    public class NewDeviceDalnoroDeActiveTimeComponent : SelleZo.Business.NewDalnoroComponents.NewSelleZoDalnoroBaseComponent
    {
        private bool disposed;

        public NewDeviceDalnoroDeActiveTimeComponent(SelleZo.Data.Repositories.DalnoroRepository.IRepositoryFactory repositoryFactory) : 
                base(repositoryFactory)
        {
        }

        internal System.Collections.Generic.List<SelleZo.Data.Classes.NewDeviceDeActiveTime> GetDeviceDeActiveTimes(SelleZo.Data.Classes.Filters.NewDeviceDeActiveTimeFilter filter)
        {
            // The inner call receives the factory, and its result goes with the filter to the
            // outer call. The outer call's list is returned unchanged.
            return Singletons.InstanceHolder0052.Invoke(Singletons.DeviceDeActiveTimeRepositories.Invoke(this.RepositoryFactory), filter);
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
