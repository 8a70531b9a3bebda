/*
 * Builds one shared instance when the type initialises: it creates a SQL-backed repository factory
 * and a dictionary-based branch cache manager, then loads both configuration caches right away.
 * Reload and LoadAll run the same sequence. First a single NewDalnoro config record is queried
 * through the repository factory and stored in DalnoroConfigCache. Then, only if a cache check
 * returns false, NewBranch config rows are queried and added one by one to
 * BranchConfigCacheManager.
 */
#pragma warning restore 1591

namespace Singletons {
    
    
    /// <summary>
    ///Context class. Holds the repository factory and the config caches.
    ///</summary>
    internal sealed class ConfigCacheSingleton {
        
        private readonly SelleZo.Data.Repositories.DalnoroRepository.IRepositoryFactory repositoryFactory;
        
        /// <summary>
        /// Assigned once in the static constructor, so an exception while loading surfaces as a
        /// TypeInitializationException on first use of the type.
        /// </summary>
        private static readonly ConfigCacheSingleton instance;
        
        private SelleZo.Data.Classes.NewDalnoroConfig dalnoroConfigCache;
        
        private readonly ServiceShared.CacheManagment.ICacheManager<SelleZo.Data.Classes.NewBranchConfig> branchConfigCacheManager;
        
        private ConfigCacheSingleton() {
            // The connection string is read once here, and the factory keeps using it for every
            // later Reload.
            this.repositoryFactory = new SelleZo.Data.Repositories.DalnoroRepository.RepositoryFactory(((SelleZo.Data.Repositories.Assets.IConnectionFactory)(new SelleZo.Data.Repositories.Assets.SqlConnectionFactory(ConnectionStringProxy.Invoke()))));
            this.branchConfigCacheManager = new ServiceShared.CacheManagment.DictionaryBaseCacheManager<SelleZo.Data.Classes.NewBranchConfig>();
            // Loading inside the constructor means Instance is never handed out before both caches
            // have been filled.
            this.Reload();
        }
        
        static ConfigCacheSingleton() {
            instance = new ConfigCacheSingleton();
        }
        
        /// <summary>
        ///Singleton Property
        ///</summary>
        public static ConfigCacheSingleton Instance {
            get {
                return instance;
            }
        }

        public SelleZo.Data.Classes.NewDalnoroConfig DalnoroConfigCache {
            get {
                return this.dalnoroConfigCache;
            }
            // Only this class can replace the cached record, and it does so during loading.
            private set {
                this.dalnoroConfigCache = value;
            }
        }
        
        public ServiceShared.CacheManagment.ICacheManager<SelleZo.Data.Classes.NewBranchConfig> BranchConfigCacheManager {
            get {
                return this.branchConfigCacheManager;
            }
        }
        
        /// <summary>
        ///Set Cache  for NewBranch Table
        ///</summary>
        private void LoadBranchConfigCache() {
            // When the check returns true, nothing is queried and the cache manager keeps whatever
            // it already holds.
            if ((CacheCheckProxy.Invoke() == false)) {
                SingletonHolder0022.Call(InstanceHolder0722.Invoke(this));
                System.Collections.Generic.List<SelleZo.Data.Classes.NewBranchConfig>.Enumerator enumerator = ListEnumeratorProxy.Call(BranchQueryProxy.Call(InstanceHolder0412.Call(this.repositoryFactory), BranchConfigFilterHolder.BranchConfigFilter));
                try  {
                    // List<T>.Enumerator is a struct and is passed by ref, so advancing and
                    // reading Current act on this same variable rather than on a copy.
                    while (Singleton79.Invoke(ref enumerator)) {
                        SelleZo.Data.Classes.NewBranchConfig branchConfig = Singleton10.Invoke(ref enumerator);
                        CacheAddProxy.Call(InstanceHolder0722.Invoke(this), branchConfig);
                    }
                }
                finally {
                    // Runs even if adding a row throws.
                    enumerator.Dispose();
                }
            }
        }
        
        /// <summary>
        ///Set Cache  for NewDalnoro Table
        ///</summary>
        private void LoadDalnoroConfigCache() {
            // First throws InvalidOperationException when the query yields no rows; when it yields
            // several, only the first is kept.
            SingletonHolder099.Invoke(this, System.Linq.Enumerable.First<SelleZo.Data.Classes.NewDalnoroConfig>(InstanceHolder068.Call(DalnoroRepositoryProxy.Call(this.repositoryFactory), DalnoroConfigFilterHolder.DalnoroConfigFilter)));
        }
        
        /// <summary>
        ///Initialize all cache 
        ///</summary>
        public void Reload() {
            this.LoadAll();
        }
        
        /// <summary>
        ///Initialize NewDalnoro and NewBranch Cache
        ///</summary>
        public void LoadAll() {
            // If the NewDalnoro load throws, the branch cache is not loaded.
            this.LoadDalnoroConfigCache();
            this.LoadBranchConfigCache();
        }
    }
}
