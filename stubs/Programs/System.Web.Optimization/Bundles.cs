// Stand-in for ASP.NET Web Optimization (bundling), which is not served here. Bundles are kept as
// named lists of the virtual paths included (wildcards as written); nothing is concatenated or
// minified, so pages link the files themselves.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace System.Web.Optimization
{
    public class Bundle
    {
        private readonly List<string> files = new List<string>();

        public Bundle(string virtualPath)
        {
            Path = virtualPath;
        }

        public string Path { get; private set; }

        public IEnumerable<string> Files => files;

        public virtual Bundle Include(params string[] virtualPaths)
        {
            files.AddRange(virtualPaths);
            return this;
        }
    }

    public class StyleBundle : Bundle
    {
        public StyleBundle(string virtualPath) : base(virtualPath) { }
    }

    public class ScriptBundle : Bundle
    {
        public ScriptBundle(string virtualPath) : base(virtualPath) { }
    }

    public class BundleCollection : IEnumerable<Bundle>
    {
        private readonly Dictionary<string, Bundle> bundles = new Dictionary<string, Bundle>(StringComparer.OrdinalIgnoreCase);

        /// <summary>A bundle added under a path already held replaces the earlier one.</summary>
        public void Add(Bundle bundle)
        {
            bundles[bundle.Path] = bundle;
        }

        public Bundle GetBundleFor(string virtualPath)
        {
            Bundle bundle;
            return bundles.TryGetValue(virtualPath, out bundle) ? bundle : null;
        }

        public IEnumerator<Bundle> GetEnumerator() => bundles.Values.ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public static class BundleTable
    {
        public static BundleCollection Bundles { get; } = new BundleCollection();

        public static bool EnableOptimizations { get; set; }
    }
}
