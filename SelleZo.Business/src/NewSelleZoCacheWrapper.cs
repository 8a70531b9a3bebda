/*
 * Keeps one shared, in-memory copy of the Dalnoro configuration and of all branch configurations,
 * loaded from the repositories. The constructor builds the repository factory and an empty branch
 * cache, then loads both; ResetParamFileCache reloads them later.
 */
using SelleZo.Data.Classes;
using SelleZo.Data.Classes.Filters;
using SelleZo.Data.Repositories.Assets;
using SelleZo.Data.Repositories.DalnoroRepository;
using Dalnoro.ServiceShared;
using SelleZo.ServiceShared;
using ServiceShared.CacheManagment;
using System.Linq;

namespace SelleZo.Business
{
    internal class NewSelleZoCacheWrapper
    {
        private readonly IRepositoryFactory _repositoryFactory;
        public static NewSelleZoCacheWrapper Instance { get; } = new NewSelleZoCacheWrapper();
        private NewSelleZoCacheWrapper()
        {
            _repositoryFactory = new RepositoryFactory(new SqlConnectionFactory(ConnectionConfiguration.Instance));
            BranchConfigCacheManager = new DictionaryBaseCacheManager<NewBranchConfig>();

            // Must run after both assignments above, because the reset reads the repository
            // factory and fills the branch cache.
            ResetAllCacheInformation();
        }

        public NewDalnoroConfig DalnoroConfigCache { get; private set; }
        public ICacheManager<NewBranchConfig> BranchConfigCacheManager { get; }

        private void ResetBranchConfigCache()
        {
            // When the ZaltaVel connection is active the branch cache is neither flushed nor
            // refilled, so any branch entries already loaded stay as they were.
            if (DalnoroSettingAndConfigurationManager.IsZaltaVelConnected) return;

            // Clearing before refilling stops entries whose rows no longer exist from lingering in
            // the cache.
            BranchConfigCacheManager.Clear();

            foreach (var branchConfig in _repositoryFactory.BranchConfigRepository().Search((NewBranchConfigFilter)null))
            {
                BranchConfigCacheManager.Add(branchConfig);
            }
        }
        private void ReloadDalnoroConfigCache()
        {
            // First() throws if the search returns no rows, so an empty config table makes
            // Instance initialization fail.
            DalnoroConfigCache = _repositoryFactory.DalnoroConfigRepository().Search((NewDalnoroConfigFilter)null).First();
        }
        #region reset all cache informations
        public void ResetAllCacheInformation() => ResetParamFileCache();
        #endregion

        public void ResetParamFileCache()
        {
            ReloadDalnoroConfigCache();
            // The Dalnoro config is reloaded even when the branch reset is skipped.
            ResetBranchConfigCache();
        }
    }
}
