using System.Configuration;
using System.Configuration.Internal;
using System.Linq;
using System.Reflection;
using Xunit;

// The configuration system is process-wide and a test that loads System.Web replaces it, so the
// tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dalnoro.Tests
{
    /// <summary>
    /// The runner starts the tests without an application domain of their own, so
    /// ConfigurationManager reads the runner's config. Use() makes it read the sections of this
    /// assembly's own config (App.config) first.
    /// </summary>
    public static class TestAppConfig
    {
        private static readonly object Sync = new object();

        /// <summary>
        /// Runs as the test assembly loads, before any test: EF reads the connection strings once,
        /// at its first use, so the own config must be in place before any test touches EF.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void UseFromTheStart()
        {
            Use();
        }

        public static void Use()
        {
            lock (Sync)
            {
                var field = typeof(ConfigurationManager).GetFields(BindingFlags.NonPublic | BindingFlags.Static)
                    .First(f => f.FieldType == typeof(IInternalConfigSystem));
                // Reading a section first lets the manager set up its own system before it is wrapped.
                ConfigurationManager.GetSection("appSettings");
                var current = (IInternalConfigSystem)field.GetValue(null);
                if (current is OwnFirst) return;
                var map = new ExeConfigurationFileMap { ExeConfigFilename = typeof(TestAppConfig).Assembly.Location + ".config" };
                var own = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
                field.SetValue(null, new OwnFirst(own, current));
            }
        }

        private sealed class OwnFirst : IInternalConfigSystem
        {
            private readonly Configuration _own;
            private readonly IInternalConfigSystem _runner;

            public OwnFirst(Configuration own, IInternalConfigSystem runner)
            {
                _own = own;
                _runner = runner;
            }

            public object GetSection(string configKey)
            {
                var section = _own.GetSection(configKey);
                return section != null && section.ElementInformation.IsPresent ? section : _runner.GetSection(configKey);
            }

            public void RefreshConfig(string sectionName)
            {
                _runner.RefreshConfig(sectionName);
            }

            public bool SupportsUserConfig
            {
                get { return _runner.SupportsUserConfig; }
            }
        }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>The attribute the compiler looks for; net48 does not carry it.</summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
