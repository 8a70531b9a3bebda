using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using Dalnoro.Data.Assets;
using ServiceShared;
using ServiceShared.WcfCustomization;

namespace Dalnoro.Service.Assets
{
    /// <summary>
    /// What the services read from their host: the database connection (the "DBCS" connection
    /// string of the config file), the configuration parameters of each module group (app settings
    /// named "Group:Name") and the parameters of the current WCF call.
    /// </summary>
    public static class AppCache
    {
        public static ConnectionConfiguration GetConnectionConfiguration()
        {
            return new ConnectionConfiguration { ConnectionString = ConfigurationManager.ConnectionStrings["DBCS"].ConnectionString };
        }

        public static IDictionary<string, string> GetAnalyzeConfigurationParametrs()
        {
            return GetConfigurationParametrs("Analyze");
        }

        public static IDictionary<string, string> GetCardReaderConfigurationParametrs()
        {
            return GetConfigurationParametrs("CardReader");
        }

        public static IDictionary<string, string> GetCartableConfigurationParametrs()
        {
            return GetConfigurationParametrs("Cartable");
        }

        public static IDictionary<string, string> GetDotNet4ConfigurationParametrs()
        {
            return GetConfigurationParametrs("DotNet4");
        }

        public static SharedParameters GetCurrentCallParameters()
        {
            return CustomeOperationContext.Current.GetCurrentCallSharedParameter();
        }

        private static IDictionary<string, string> GetConfigurationParametrs(string group)
        {
            var prefix = group + ":";
            return ConfigurationManager.AppSettings.AllKeys.Where(key => key.StartsWith(prefix))
                                       .ToDictionary(key => key.Substring(prefix.Length), key => ConfigurationManager.AppSettings[key]);
        }
    }
}
