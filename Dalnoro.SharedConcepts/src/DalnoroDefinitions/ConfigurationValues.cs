using System.Configuration;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Switches read from the program's appSettings, each under its own name.
    /// </summary>
    public static class ConfigurationValues
    {
        /// <summary>
        /// True when the change log is switched off ("DontLogChanges" set to true); unset means the changes are logged.
        /// </summary>
        public static bool DontLogChanges
        {
            get
            {
                bool value;
                return bool.TryParse(ConfigurationManager.AppSettings["DontLogChanges"], out value) && value;
            }
        }
    }
}
