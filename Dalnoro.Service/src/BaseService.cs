using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using ServiceShared;

namespace Dalnoro.Service
{
    /// <summary>
    /// Base for services that need repository factories and the caller's parameters.
    /// </summary>
    public class BaseService
    {
        public BaseService() { }

        /// <summary>
        /// gets instance of dalnoro repository factory
        /// </summary>
        /// <returns>instance of dalnoro repository factory</returns>
        protected static IDalnoroRepositoryFactory GetDalnoroRepositoryFactory()
        {
            var connectionConfiguration = Assets.AppCache.GetConnectionConfiguration();
            // Each configuration group is registered against the same connection configuration
            // before data access is requested, so the factory lookup below sees all four groups.
            ConfigurationFactory.IntializeConfigurationParametrs(connectionConfiguration, Assets.AppCache.GetAnalyzeConfigurationParametrs());
            ConfigurationFactory.IntializeConfigurationParametrs(connectionConfiguration, Assets.AppCache.GetCardReaderConfigurationParametrs());
            ConfigurationFactory.IntializeConfigurationParametrs(connectionConfiguration, Assets.AppCache.GetCartableConfigurationParametrs());
            ConfigurationFactory.IntializeConfigurationParametrs(connectionConfiguration, Assets.AppCache.GetDotNet4ConfigurationParametrs());
            // SingleOrDefault yields null when the module data access holds no repository factory
            // of this type, and throws when it holds more than one.
            return LibraryDataAccess.GetCurrentModuleDataAccess(connectionConfiguration)
                                    .OfType<IDalnoroRepositoryFactory>().SingleOrDefault();
        }

        /// <summary>
        /// gets instance of shared repository factory
        /// </summary>
        /// <returns>instance of shared repository factory</returns>
        protected static ISharedRepositoryFactory GetSharedRepositoryFactory()
        {
            var connectionConfiguration = Assets.AppCache.GetConnectionConfiguration();
            // Same registration sequence as the Dalnoro factory; both factories are prepared from
            // identical configuration each time either is requested.
            ConfigurationFactory.IntializeConfigurationParametrs(connectionConfiguration, Assets.AppCache.GetAnalyzeConfigurationParametrs());
            ConfigurationFactory.IntializeConfigurationParametrs(connectionConfiguration, Assets.AppCache.GetCardReaderConfigurationParametrs());
            ConfigurationFactory.IntializeConfigurationParametrs(connectionConfiguration, Assets.AppCache.GetCartableConfigurationParametrs());
            ConfigurationFactory.IntializeConfigurationParametrs(connectionConfiguration, Assets.AppCache.GetDotNet4ConfigurationParametrs());
            return LibraryDataAccess.GetCurrentModuleDataAccess(connectionConfiguration)
                                    .OfType<ISharedRepositoryFactory>().SingleOrDefault();
        }

        /// <summary>
        /// gtes current call parameters
        /// </summary>
        /// <returns>current call parameters</returns>
        protected SharedParameters GetCurrentCallParamaters()
        {
            // Read on every call rather than stored, so each request uses the parameters of its
            // own caller.
            return Assets.AppCache.GetCurrentCallParameters();
        }

        /// <summary>
        /// gets paging data
        /// </summary>
        /// <typeparam name="TFilter">filter type</typeparam>
        /// <param name="filter">filter</param>
        /// <param name="sorts">list of sorts</param>
        /// <param name="currentPage">current page data</param>
        /// <returns> newly created instance of paging data object</returns>
        protected PagingData<TFilter,TSortEnum> GetPagingData<TFilter,TSortEnum>(TFilter filter , List<SortInfo<TSortEnum>> sorts , CurrentPageInfo currentPage) where TFilter : class where TSortEnum : struct, IConvertible
        {
            // Only wraps the given values: a null filter, null sort list or null page is stored as
            // it stands.
            return new PagingData<TFilter, TSortEnum>
                       {PageInfo = currentPage, Filter = filter, SortItems = sorts};
        }
    }
}
