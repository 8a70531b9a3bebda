using System.Collections.Generic;
using Dalnoro.Data.Assets;

namespace Dalnoro.Service
{
    /// <summary>
    /// Applies a module group's configuration parameters to a connection configuration: the
    /// command timeouts (seconds) that the group sets; a parameter the group leaves out keeps the
    /// value it had.
    /// </summary>
    public static class ConfigurationFactory
    {
        public static void IntializeConfigurationParametrs(ConnectionConfiguration connectionConfiguration, IDictionary<string, string> parameters)
        {
            string value;
            if (parameters.TryGetValue("Timeout", out value)) connectionConfiguration.Timeout = int.Parse(value);
            if (parameters.TryGetValue("TimeoutForLongOperation", out value)) connectionConfiguration.TimeoutForLongOperation = int.Parse(value);
            if (parameters.TryGetValue("TimeoutForVeryLongOperation", out value)) connectionConfiguration.TimeoutForVeryLongOperation = int.Parse(value);
        }
    }
}
