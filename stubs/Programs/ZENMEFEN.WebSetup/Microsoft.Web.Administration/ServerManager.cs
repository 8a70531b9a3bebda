// Stand-in for Microsoft.Web.Administration (IIS's management API), which these machines lack.
// Only the members the setup program calls. Sites and application pools live in memory for the
// life of the process, shared by every ServerManager; CommitChanges keeps them there.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Web.Administration
{
    public enum ProcessModelIdentityType
    {
        LocalSystem = 0,
        LocalService = 1,
        NetworkService = 2,
        SpecificUser = 3,
        ApplicationPoolIdentity = 4
    }

    public sealed class ServerManager : IDisposable
    {
        private static readonly SiteCollection AllSites = new SiteCollection();
        private static readonly ApplicationPoolCollection AllPools = new ApplicationPoolCollection();
        private static readonly Dictionary<string, Configuration> WebConfigurations = new Dictionary<string, Configuration>(StringComparer.OrdinalIgnoreCase);

        public SiteCollection Sites => AllSites;

        public ApplicationPoolCollection ApplicationPools => AllPools;

        /// <summary>
        /// Nothing is read from or written to any web.config file here; each site and path just
        /// gets an empty Configuration that lasts for the process.
        /// </summary>
        public Configuration GetWebConfiguration(string siteName, string virtualPath)
        {
            string key = siteName + virtualPath;
            if (!WebConfigurations.TryGetValue(key, out var configuration))
                WebConfigurations[key] = configuration = new Configuration();
            return configuration;
        }

        public void CommitChanges()
        {
        }

        public void Dispose()
        {
        }
    }

    public class ConfigurationElement
    {
        private readonly Dictionary<string, object> _attributes = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, ConfigurationElementCollection> _collections = new Dictionary<string, ConfigurationElementCollection>(StringComparer.OrdinalIgnoreCase);

        public object this[string attributeName]
        {
            get => _attributes.TryGetValue(attributeName, out var value) ? value : null;
            set => _attributes[attributeName] = value;
        }

        public ConfigurationElementCollection GetCollection() => GetCollection(string.Empty);

        public virtual ConfigurationElementCollection GetCollection(string collectionName)
        {
            if (!_collections.TryGetValue(collectionName, out var collection))
                _collections[collectionName] = collection = new ConfigurationElementCollection();
            return collection;
        }
    }

    public class ConfigurationElementCollection : ConfigurationElement, IEnumerable<ConfigurationElement>
    {
        protected readonly List<ConfigurationElement> Items = new List<ConfigurationElement>();

        public int Count => Items.Count;

        /// <summary>
        /// The tag name is ignored here and every element is a plain attribute bag, whereas the IIS
        /// API creates an element of the named type.
        /// </summary>
        public ConfigurationElement CreateElement(string elementTagName) => new ConfigurationElement();

        public ConfigurationElement Add(ConfigurationElement element)
        {
            Items.Add(element);
            return element;
        }

        public void Clear() => Items.Clear();

        public IEnumerator<ConfigurationElement> GetEnumerator() => Items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ConfigurationSection : ConfigurationElement
    {
    }

    public class Configuration
    {
        private readonly Dictionary<string, ConfigurationSection> _sections = new Dictionary<string, ConfigurationSection>(StringComparer.OrdinalIgnoreCase);

        public ConfigurationSection GetSection(string sectionPath)
        {
            if (!_sections.TryGetValue(sectionPath, out var section))
                _sections[sectionPath] = section = new ConfigurationSection();
            return section;
        }
    }

    public class Binding : ConfigurationElement
    {
        public string Protocol => (string)this["protocol"];

        public string BindingInformation => (string)this["bindingInformation"];
    }

    public class BindingCollection : ConfigurationElementCollection
    {
        public Binding Add(string bindingInformation, string bindingProtocol)
        {
            var binding = new Binding();
            binding["protocol"] = bindingProtocol;
            binding["bindingInformation"] = bindingInformation;
            Items.Add(binding);
            return binding;
        }
    }

    public class ApplicationDefaults : ConfigurationElement
    {
        public string ApplicationPoolName { get; set; }
    }

    public class Site : ConfigurationElement
    {
        public Site(string name, string physicalPath)
        {
            Name = name;
            PhysicalPath = physicalPath;
        }

        public string Name { get; }

        public string PhysicalPath { get; }

        public ApplicationDefaults ApplicationDefaults { get; } = new ApplicationDefaults();

        public BindingCollection Bindings { get; } = new BindingCollection();

        /// <summary>
        /// This starts false here, while a new IIS site's serverAutoStart defaults to true.
        /// </summary>
        public bool ServerAutoStart { get; set; }

        public override ConfigurationElementCollection GetCollection(string collectionName) =>
            string.Equals(collectionName, "bindings", StringComparison.OrdinalIgnoreCase) ? Bindings : base.GetCollection(collectionName);
    }

    public class SiteCollection : IEnumerable<Site>
    {
        private readonly List<Site> _sites = new List<Site>();

        public Site this[string name] => _sites.FirstOrDefault(site => string.Equals(site.Name, name, StringComparison.OrdinalIgnoreCase));

        public Site Add(string name, string physicalPath, int port)
        {
            var site = new Site(name, physicalPath);
            site.Bindings.Add($"*:{port}:", "http");
            _sites.Add(site);
            return site;
        }

        public void Remove(Site element)
        {
            if (element == null)
                throw new ArgumentNullException(nameof(element));
            _sites.Remove(element);
        }

        public IEnumerator<Site> GetEnumerator() => _sites.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ApplicationPoolProcessModel
    {
        /// <summary>
        /// This starts as LocalSystem here, while a new IIS pool defaults to
        /// ApplicationPoolIdentity.
        /// </summary>
        public ProcessModelIdentityType IdentityType { get; set; }
    }

    public class ApplicationPool
    {
        public ApplicationPool(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public string ManagedRuntimeVersion { get; set; }

        public bool Enable32BitAppOnWin64 { get; set; }

        public ApplicationPoolProcessModel ProcessModel { get; } = new ApplicationPoolProcessModel();
    }

    public class ApplicationPoolCollection : IEnumerable<ApplicationPool>
    {
        private readonly List<ApplicationPool> _pools = new List<ApplicationPool>();

        public ApplicationPool this[string name] => _pools.FirstOrDefault(pool => string.Equals(pool.Name, name, StringComparison.OrdinalIgnoreCase));

        public ApplicationPool Add(string name)
        {
            var pool = new ApplicationPool(name);
            _pools.Add(pool);
            return pool;
        }

        public void Remove(ApplicationPool element)
        {
            if (element == null)
                throw new ArgumentNullException(nameof(element));
            _pools.Remove(element);
        }

        public IEnumerator<ApplicationPool> GetEnumerator() => _pools.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
