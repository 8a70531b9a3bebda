/*
 * Static helpers that install and remove an IIS website and its application pool of the same name
 * through Microsoft.Web.Administration, plus read-only checks used during setup. InstallProcess
 * deletes any existing pool and site, creates or updates the pool, creates the site bound to the
 * requested HTTP port, and adds a .woff MIME map; UnInstallProcess runs only the deletions. Each
 * method opens its own ServerManager, so one method's changes reach the others only once
 * CommitChanges has run. RemoveApplicationPool and AddMimeType log and swallow their errors, while
 * the other methods let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using Microsoft.Web.Administration;

namespace ZENMEFEN.WebSetup.Utilities.IISManager
{
    public class WebSiteInstaller
    {
        /// <summary>
        /// Order matters: the pool is created before AddWebSite points the site's default pool at
        /// it, and the old site is removed first so the site name is not a duplicate.
        /// </summary>
        public static void InstallProcess(ushort portNumber, string applicationAndPoolName, string physicalPath)
        {
            RemoveApplicationPool(applicationAndPoolName);
            RemoveApplication(applicationAndPoolName);
            AddPoolName(applicationAndPoolName);
            AddWebSite(physicalPath, applicationAndPoolName, portNumber);
            AddMimeType(applicationAndPoolName);
        }

        public static void UnInstallProcess(string applicationAndPoolName)
        {
            RemoveApplicationPool(applicationAndPoolName);
            RemoveApplication(applicationAndPoolName);
        }

        /// <summary>
        /// Creates the physical folder if needed, then adds a site whose applications default to
        /// the pool of the same name and which starts with the server.
        /// </summary>
        public static void AddWebSite(string pathIis, string applicationAndPoolName, ushort portNumber)
        {
            var physicalPath = pathIis;
            using (var serverManager = new ServerManager())
            {
                if (!Directory.Exists(physicalPath))
                    Directory.CreateDirectory(physicalPath);

                // Port 80 is only the initial binding; the next lines clear it and bind all
                // addresses on portNumber with no host header, so port 8080 gives "*:8080:".
                var site = serverManager.Sites.Add(applicationAndPoolName, physicalPath, 80);

                site.ApplicationDefaults.ApplicationPoolName = applicationAndPoolName;
                site.Bindings.Clear();
                site.Bindings.Add($"*:{portNumber}:", "http");

                site.ServerAutoStart = true;

                serverManager.CommitChanges();
            }
        }

        /// <summary>
        /// When GetApplicationPool finds nothing, creates the pool for .NET v4.0 under
        /// ApplicationPoolIdentity; otherwise sets the same values, and turns 32-bit mode off, on
        /// the pool it found.
        /// </summary>
        public static void AddPoolName(string elementName)
        {
            using (var serverManager = new ServerManager())
            {
                var pool = GetApplicationPool(elementName);
                if (pool == null)
                {
                    var newPool = serverManager.ApplicationPools.Add(elementName);
                    newPool.ManagedRuntimeVersion = "v4.0";
                    newPool.ProcessModel.IdentityType = ProcessModelIdentityType.ApplicationPoolIdentity;
                    serverManager.CommitChanges();
                }
                else
                {
                    pool.Enable32BitAppOnWin64 = false;
                    pool.ManagedRuntimeVersion = "v4.0";
                    pool.ProcessModel.IdentityType = ProcessModelIdentityType.ApplicationPoolIdentity;
                }

                serverManager.CommitChanges();
            }
        }

        /// <summary>
        /// Pool names are lowercased before comparing but the argument is not, so only an
        /// all-lowercase argument can match: "app" finds pool "App" while "App" finds nothing.
        /// SingleOrDefault returns null when nothing matches and throws when several do.
        /// </summary>
        public static ApplicationPool GetApplicationPool(string applicationPoolName)
        {
            ApplicationPool result;
            using (var manager = new ServerManager())
                result = (from applicationPool in manager.ApplicationPools
                    where applicationPool.Name.ToLower().Equals(applicationPoolName)
                    select applicationPool).SingleOrDefault();
            return result;
        }

        /// <summary>
        /// Looks the site up by exact name and returns without committing when it is absent, so a
        /// repeated call does nothing.
        /// </summary>
        public static void RemoveApplication(string elementName)
        {
            using (var serverManager = new ServerManager())
            {
                var site = serverManager.Sites[elementName];
                if (site == null)
                    return;
                serverManager.Sites.Remove(site);
                serverManager.CommitChanges();
            }
        }

        /// <summary>
        /// Failures, including an empty name, are caught, logged through MyLogger and printed to
        /// the console instead of being rethrown, so InstallProcess carries on when no old pool
        /// exists.
        /// </summary>
        public static void RemoveApplicationPool(string applicationPoolName)
        {
            try
            {
                if (string.IsNullOrEmpty(applicationPoolName))
                    throw new ArgumentNullException("applicationPoolName", "DeleteApplicationPool: applicationPoolName is null or empty.");
                using (var serverManager = new ServerManager())
                {
                    var pool=serverManager.ApplicationPools[applicationPoolName];
                    if (pool == null)
                        Console.WriteLine("Failed to Find application pool.");

                    serverManager.ApplicationPools.Remove(pool);
                    serverManager.CommitChanges();
                    Console.WriteLine("finished");
                }
            }
            catch (Exception x)
            {
                MyLogger.LogError(x,"Error on remove from application pool");
                Console.WriteLine("DeleteApplicationPool Error :: {0} ", x.Message);
            }
        }
        /// <summary>
        /// Registers .woff as application/octet-stream in the staticContent section at the site
        /// root; any error is logged and printed rather than rethrown, so a failed mapping does not
        /// stop the install.
        /// </summary>
        public static void AddMimeType(string applicationAndPoolName)
        {
            try
            {
                if (string.IsNullOrEmpty(applicationAndPoolName))
                    throw new ArgumentNullException("applicationAndPoolName", " applicationPoolName is null or empty.");
                using (var serverManager = new ServerManager())
                {
                    // For a site named "App", this reads configuration at the site root "/".
                    var config = serverManager.GetWebConfiguration(applicationAndPoolName, "/");
                    var staticContentSection = config.GetSection("system.webServer/staticContent");
                    var mimeMapCollection = staticContentSection.GetCollection();
                    var mimeTypeElement = mimeMapCollection.CreateElement("mimeMap");
                    mimeTypeElement["fileExtension"] = @".woff";
                    mimeTypeElement["mimeType"] = "application/octet-stream";
                    mimeMapCollection.Add(mimeTypeElement);
                    serverManager.CommitChanges();
                }
            }
            catch (Exception x)
            {
                MyLogger.LogError(x,"Error on Add MIME Type");
                Console.WriteLine("Error on Add MIME Type:: {0} ", x.Message);
            }
        }
        /// <summary>
        /// Reads the W3SVC service status once; any state other than Running, such as StartPending,
        /// yields false.
        /// </summary>
        public static bool IsIisRunning()
        {
            bool answer = false;

            var sc = new ServiceController("W3SVC");

            if (sc.Status == ServiceControllerStatus.Running)
            {
                answer = true;
            }

            return answer;
        }

        /// <summary>
        /// Treats ASP.NET 4 as available when any configured pool targets runtime v4.0; with no
        /// such pool it returns false.
        /// </summary>
        public static bool IsAspNetRegistered()
        {
            using (var manager = new ServerManager())
            {
                return manager.ApplicationPools.Any(pool => pool.ManagedRuntimeVersion == "v4.0");
            }
        }

        /// <summary>
        /// Scans every http or https binding of every site. The binding "*:8080:" splits into three
        /// parts, and its middle part is compared with portNumber as an ordinal string, so "08080"
        /// would not match. The break leaves only the inner loop, so webSitePortInUse ends up
        /// naming the last site that matched. Bindings that split into a number of parts other than
        /// three, such as IPv6 addresses, are skipped.
        /// </summary>
        public static bool CheckPortIsOpen(
            string portNumber,
            out string webSitePortInUse)
        {
            var manager = new ServerManager();
            webSitePortInUse = string.Empty;
            var portCanBeUsed = true;
            foreach (var site in manager.Sites)
            {
                foreach (ConfigurationElement binding in site.GetCollection("bindings"))
                {
                    var protocol = (string)binding["protocol"];
                    var bindingInformation = (string)binding["bindingInformation"];
                    if (!protocol.StartsWith("http", StringComparison.OrdinalIgnoreCase)) continue;
                    var b = bindingInformation.Split(':');
                    if (b.Length != 3 || !b[1].Equals(portNumber)) continue;
                    portCanBeUsed = false;
                    webSitePortInUse = site.Name;
                    break;
                }
            }
            return portCanBeUsed;
        }
    }
}
