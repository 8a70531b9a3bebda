/*
 * Reads and rewrites settings in .NET XML configuration files and JSON settings files: connection
 * strings, appSettings values, the forms authentication mode and the host:port part of WCF service
 * and client addresses. Every public method opens its file itself, and each setter writes the
 * change straight back to disk, so calls share no state beyond the RegExBody pattern. Connection
 * strings are AES-encrypted and decrypted through Cryptography with a caller-supplied key. A value
 * written with a key can only be read back by passing that same key to the matching getter.
 */
using Newtonsoft.Json;
using RestaurantWeb.Library;
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Configuration;
using System.Xml;
using ZENMEFEN.WebSetup.Definitions;

namespace ZENMEFEN.WebSetup.Utilities
{
    public class ConfigFileHelper
    {
        private const string RegExBody = @"(?<=http://)[^/]+/(?=[^/]+/{0}/)";

        /// <summary>
        /// Rebuilds a connection string from a named config entry, decrypting it first when a key
        /// is given. Only the four keywords below are pulled out with regexes, and all other
        /// keywords are dropped. Each value runs up to the next ';'. "Data Source=srv;Initial
        /// Catalog=db;User Id=u;Password=p" yields srv, db, u and p. A keyword that is absent
        /// leaves its field as an empty string.
        /// </summary>
        public static SqlConnectionStringBuilder GetConnectionString(string configFilePath, string connectionStringName, string decryptionKey = null)
        {
            var sqlConnectionStringBuilder = new SqlConnectionStringBuilder();
            var dataSource = string.Empty;
            var initialCatalog = string.Empty;
            var userId = string.Empty;
            var password = string.Empty;
            var configFile = new ExeConfigurationFileMap { ExeConfigFilename = configFilePath };
            var config = ConfigurationManager.OpenMappedExeConfiguration(configFile, ConfigurationUserLevel.None);
            var connectionStringsSection = (ConnectionStringsSection)config.GetSection("connectionStrings");
            var connectionString = decryptionKey != null
                ? Cryptography.DecryptStringAes(connectionStringsSection.ConnectionStrings[connectionStringName].ConnectionString, decryptionKey)
                : connectionStringsSection.ConnectionStrings[connectionStringName].ConnectionString;
            // The pattern needs exactly one whitespace character between "data" and "source". Case
            // is ignored, so the forms written by both setters in this class are accepted.
            var regex = new Regex("(?<=data\\ssource=)[^;]+", RegexOptions.IgnoreCase);
            var match = regex.Match(connectionString);
            if (match.Success)
            {
                dataSource = match.Value;
            }
            var regexInitialCatalog = new Regex("(?<=initial\\scatalog=)[^;]+", RegexOptions.IgnoreCase);
            match = regexInitialCatalog.Match(connectionString);
            if (match.Success)
            {
                initialCatalog = match.Value;
            }
            var regexUserId = new Regex("(?<=user\\sid=)[^;]+", RegexOptions.IgnoreCase);
            match = regexUserId.Match(connectionString);
            if (match.Success)
            {
                userId = match.Value;
            }
            var regexPassword = new Regex("(?<=password=)[^;]+", RegexOptions.IgnoreCase);
            match = regexPassword.Match(connectionString);
            if (match.Success)
            {
                password = match.Value;
            }
            // The builder is filled from scratch, so settings such as MultipleActiveResultSets in
            // the stored string are not carried over.
            sqlConnectionStringBuilder.DataSource = dataSource;
            sqlConnectionStringBuilder.InitialCatalog = initialCatalog;
            sqlConnectionStringBuilder.UserID = userId;
            sqlConnectionStringBuilder.Password = password;
            return sqlConnectionStringBuilder;
        }

        /// <summary>
        /// Writes an Entity Framework entity connection string, and it is always encrypted here.
        /// The csdl, ssdl and msl resource names are derived from modelName, and the provider name
        /// is set to EntityClient. The named entry must already exist in the connectionStrings
        /// section.
        /// </summary>
        public static void SetConnectionStringForEntityFramework(string configFilePath, string modelName, string connectionStringName, string dataSource, string initialCatalog, string username, string password, string decryptionKey)
        {
            var configFile = new ExeConfigurationFileMap { ExeConfigFilename = configFilePath };
            var config = ConfigurationManager.OpenMappedExeConfiguration(configFile, ConfigurationUserLevel.None);
            var connectionStringsSection = (ConnectionStringsSection)config.GetSection("connectionStrings");
            // The verbatim literals span source lines, so the line breaks and leading tabs become
            // part of the string that gets encrypted. The inner SQL connection string is wrapped
            // in single quotes as the provider connection string value.
            connectionStringsSection.ConnectionStrings[connectionStringName].ConnectionString = Cryptography.EncryptStringAes(@"metadata=res://*/" + modelName + @".csdl|res://*/" + modelName + @".ssdl|res://*/" + modelName + @".msl;provider=System.Data.SqlClient;provider connection string=
					'data source=" + dataSource + ";initial catalog=" + initialCatalog + @"; persist security info=True;user id=" + username + ";password=" + password + @";
					MultipleActiveResultSets=True;App=EntityFramework;'", decryptionKey);
            connectionStringsSection.ConnectionStrings[connectionStringName].ProviderName = "System.Data.EntityClient";
            // Save writes the mapped file. RefreshSection then drops the cached connectionStrings
            // section, so the next ConfigurationManager read in this process goes back to disk.
            config.Save();
            ConfigurationManager.RefreshSection("connectionStrings");
        }

        /// <summary>
        /// Writes a plain SQL Server connection string and encrypts it only when a key is given.
        /// The layout ("data source=X; initial catalog=Y; ...") is one that GetConnectionString can
        /// parse back. The entry must already exist.
        /// </summary>
        public static void SetConnectionStringForNormalConnection(string configFilePath, string connectionStringName, string dataSource, string initialCatalog, string username, string password, string decryptionKey = null)
        {
            var configFile = new ExeConfigurationFileMap { ExeConfigFilename = configFilePath };
            var config = ConfigurationManager.OpenMappedExeConfiguration(configFile, ConfigurationUserLevel.None);
            var connectionStringsSection = (ConnectionStringsSection)config.GetSection("connectionStrings");
            if (decryptionKey != null)
            {
                connectionStringsSection.ConnectionStrings[connectionStringName].ConnectionString = Cryptography.EncryptStringAes(@"data source=" + dataSource +
                                            "; initial catalog=" + initialCatalog +
                                            "; user id=" + username + ";password=" + password +
                                            @"; Integrated Security=False; MultipleActiveResultSets = true;", decryptionKey);
            }
            else
            {
                connectionStringsSection.ConnectionStrings[connectionStringName].ConnectionString = @"data source=" + dataSource +
                                            "; initial catalog=" + initialCatalog +
                                            "; user id=" + username + "; password=" + password +
                                            @"; Integrated Security=False; MultipleActiveResultSets = true;";
            }
            connectionStringsSection.ConnectionStrings[connectionStringName].ProviderName = "System.Data.SqlClient";
            config.Save();
            ConfigurationManager.RefreshSection("connectionStrings");
        }

        public static void SetServiceSideIpAndPort(string fileFullPath, string relatedServiceName, IpPortInfo ipPortInfo)
        {
            var xmlDocument = new XmlDocument();
            xmlDocument.Load(fileFullPath);
            var newIpAndPort = ipPortInfo.IpAddress + ":" + ipPortInfo.PortNumber + "/";
            var regex = new Regex(string.Format(RegExBody, relatedServiceName));
            // GetElementsByTagName returns every endpoint element in the document, client ones
            // included. SetClientIpAndPort, by contrast, only touches the client section.
            var endpoints = xmlDocument.GetElementsByTagName("endpoint");
            foreach (XmlNode endpoint in endpoints)
            {
                if (endpoint.Attributes == null) continue;
                var xmlAttribute = endpoint.Attributes["address"];
                var match = regex.Match(xmlAttribute.Value);
                if (!match.Success) continue;
                // Only the first match in each attribute is replaced. Removing and inserting at
                // the same index leaves the scheme and path untouched.
                var newAddress = xmlAttribute.Value.Remove(match.Index, match.Length).Insert(match.Index, newIpAndPort);
                xmlAttribute.Value = newAddress;
            }

            // Service base addresses are rewritten in a second pass, so a service's host and
            // endpoints end up pointing at the same host:port.
            var baseAddresses = xmlDocument.SelectNodes("/configuration/system.serviceModel/services/service/host/baseAddresses/add").Cast<XmlNode>().ToList();
            foreach (XmlNode baseAddress in baseAddresses)
            {
                if (baseAddress.Attributes == null) continue;
                var xmlAttribute = baseAddress.Attributes["baseAddress"];
                var match = regex.Match(xmlAttribute.Value);
                if (!match.Success) continue;
                var newAddress = xmlAttribute.Value.Remove(match.Index, match.Length).Insert(match.Index, newIpAndPort);
                xmlAttribute.Value = newAddress;
            }
            xmlDocument.Save(fileFullPath);
        }

        /// <summary>
        /// Reads the host:port from the first service base address that matches the named service.
        /// It looks only at baseAddresses, not at endpoints. If nothing matches, the IpPortInfo is
        /// returned with its default values.
        /// </summary>
        public static IpPortInfo GetServiceSideIpAndPort(string fileFullPath, string relatedServiceName)
        {
            var result = new IpPortInfo();
            var xmlDocument = new XmlDocument();
            xmlDocument.Load(fileFullPath);
            var regex = new Regex(string.Format(RegExBody, relatedServiceName));
            var baseAddresses = xmlDocument.SelectNodes("/configuration/system.serviceModel/services/service/host/baseAddresses/add").Cast<XmlNode>().ToList();
            foreach (XmlNode baseAddress in baseAddresses)
            {
                if (baseAddress.Attributes == null) continue;
                var xmlAttribute = baseAddress.Attributes["baseAddress"];
                var match = regex.Match(xmlAttribute.Value);
                if (!match.Success) continue;
                var matched = match.ToString();
                // The pattern always ends its match with '/', and that slash is stripped here
                // before splitting on ':'.
                if (matched.Last() == '/')
                {
                    matched = matched.Remove(matched.Length - 1, 1);
                }
                var ipPort = matched.Split(':');
                result.IpAddress = ipPort[0];
                result.PortNumber = ExtensionMethods.ToUshort(ipPort[1]);
                break;

            }
            return result;
        }

        /// <summary>
        /// Same rewrite as SetServiceSideIpAndPort, but limited to endpoints under
        /// system.serviceModel/client.
        /// </summary>
        public static void SetClientIpAndPort(string fileFullPath, string relatedServiceName, IpPortInfo ipPortInfo)
        {
            var xmlDocument = new XmlDocument();
            xmlDocument.Load(fileFullPath);
            var newIpAndPort = ipPortInfo.IpAddress + ":" + ipPortInfo.PortNumber + "/";
            var regex = new Regex(string.Format(RegExBody, relatedServiceName));
            var endpoints = xmlDocument.SelectNodes("/configuration/system.serviceModel/client/endpoint").Cast<XmlNode>().ToList();
            foreach (XmlNode endpoint in endpoints)
            {
                if (endpoint.Attributes == null) continue;
                var xmlAttribute = endpoint.Attributes["address"];
                var match = regex.Match(xmlAttribute.Value);
                if (!match.Success) continue;
                var newAddress = xmlAttribute.Value.Remove(match.Index, match.Length).Insert(match.Index, newIpAndPort);
                xmlAttribute.Value = newAddress;
            }
            xmlDocument.Save(fileFullPath);
        }

        /// <summary>
        /// Returns the IP and port of the first client endpoint whose address matches the named
        /// service, parsed the same way as in GetServiceSideIpAndPort.
        /// </summary>
        public static IpPortInfo GetClientIpAndPort(string fileFullPath, string relatedServiceName)
        {
            var result = new IpPortInfo();
            var xmlDocument = new XmlDocument();
            xmlDocument.Load(fileFullPath);
            var regex = new Regex(string.Format(RegExBody, relatedServiceName));
            var endpoints = xmlDocument.SelectNodes("/configuration/system.serviceModel/client/endpoint").Cast<XmlNode>().ToList();
            foreach (XmlNode endpoint in endpoints)
            {
                if (endpoint.Attributes == null) continue;
                var xmlAttribute = endpoint.Attributes["address"];
                var match = regex.Match(xmlAttribute.Value);
                if (!match.Success) continue;
                var matched = match.ToString();
                if (matched.Last() == '/')
                {
                    matched = matched.Remove(matched.Length - 1, 1);
                }
                var ipPort = matched.Split(':');
                result.IpAddress = ipPort[0];
                result.PortNumber = ExtensionMethods.ToUshort(ipPort[1]);
                break;
            }
            return result;
        }

        /// <summary>
        /// Opens the file as a mapped exe configuration and returns the named appSettings value as
        /// stored.
        /// </summary>
        public static string GetAppSetting(string configFilePath, string settingName)
        {
            var configFile = new ExeConfigurationFileMap { ExeConfigFilename = configFilePath };
            var config = ConfigurationManager.OpenMappedExeConfiguration(configFile, ConfigurationUserLevel.None);
            var appSettingsSection = (AppSettingsSection)config.GetSection("appSettings");
            return appSettingsSection.Settings[settingName].Value;
        }

        /// <summary>
        /// Maps the file's folder as the application root "/", using the file's own name as the
        /// configuration file. This lets a web.config anywhere on disk be opened outside a hosted
        /// site.
        /// </summary>
        public static AuthenticationMode GetAuthenticationMode(string configFilePath)
        {
            var configFile = new VirtualDirectoryMapping(Path.GetDirectoryName(configFilePath), true, Path.GetFileName(configFilePath));
            var fileMap = new WebConfigurationFileMap
                              {
                                  VirtualDirectories = { { "/", configFile } }
                              };
            var config = WebConfigurationManager.OpenMappedWebConfiguration(fileMap, "/");
            var authentication = (AuthenticationSection)config.GetSection("system.web/authentication");
            return authentication.Mode;
        }

        /// <summary>
        /// Opens the file the same way as GetAuthenticationMode. Saving with Minimal mode writes
        /// only properties that differ from inherited values, so the rest of the file stays as it
        /// was.
        /// </summary>
        public static void SetAuthenticationMode(string configFilePath, AuthenticationMode mode)
        {
            var configFile = new VirtualDirectoryMapping(Path.GetDirectoryName(configFilePath), true, Path.GetFileName(configFilePath));
            var fileMap = new WebConfigurationFileMap
                              {
                                  VirtualDirectories = { { "/", configFile } }
                              };
            var config = WebConfigurationManager.OpenMappedWebConfiguration(fileMap, "/");
            var authentication = (AuthenticationSection)config.GetSection("system.web/authentication");
            authentication.Mode = mode;
            config.Save(ConfigurationSaveMode.Minimal);
        }

        /// <summary>
        /// A null value is stored as an empty string. The key must already exist in appSettings.
        /// Refreshing the section makes this process reread it on the next access.
        /// </summary>
        public static void SetAppSetting(string configFilePath, string settingName, string settingValue)
        {
            var configFile = new ExeConfigurationFileMap { ExeConfigFilename = configFilePath };
            var config = ConfigurationManager.OpenMappedExeConfiguration(configFile, ConfigurationUserLevel.None);
            var appSettingsSection = (AppSettingsSection)config.GetSection("appSettings");
            appSettingsSection.Settings[settingName].Value = settingValue ?? "";
            config.Save();
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// Reads the value at the nested path main -&gt; sub in the JSON file, decrypts it and
        /// parses it with SqlConnectionStringBuilder. Unlike GetConnectionString, this keeps every
        /// keyword. Every keyword written by SetConnectionStringToJsonSetting is one the builder
        /// recognizes.
        /// </summary>
        public static SqlConnectionStringBuilder GetConnectionSettingFromJsonSettingFile(string configFilePath, string connectionStringMain, string connectionStringSub, string decryptionKey)
        {
            var myJsonString = File.ReadAllText(configFilePath);
            dynamic myJObject = JsonConvert.DeserializeObject(myJsonString);
            var connectinString = Cryptography.DecryptStringAes(myJObject[connectionStringMain][connectionStringSub], decryptionKey);
            return new SqlConnectionStringBuilder(connectinString);
        }

        /// <summary>
        /// Builds a connection string whose App keyword carries appName, encrypts it and stores it
        /// at main -&gt; sub. The main object must already exist in the file.
        /// </summary>
        public static void SetConnectionStringToJsonSetting(string configFilePath, string connectionStringMain, string connectionStringSub, string dataSource, string initialCatalog, string username, string password, string appName, string decryptionKey)
        {
            var myNewConnectionString = @"data source=" + dataSource +
                ";initial catalog=" + initialCatalog + ";" +
                "persist security info=True;" +
                "user id=" + username + ";" +
                "password=" + password + ";" +
                "MultipleActiveResultSets=True;" +
                "App=" + appName + ";";


            var encryptedConnectionString = Cryptography.EncryptStringAes(myNewConnectionString, decryptionKey);

            var myJsonString = File.ReadAllText(configFilePath);
            dynamic myJObject = JsonConvert.DeserializeObject(myJsonString);
            myJObject[connectionStringMain][connectionStringSub] = encryptedConnectionString;

            // The whole document is reserialized with indentation and rewritten, so the file's
            // original layout is not kept.
            string newJsonResult = JsonConvert.SerializeObject(myJObject, Newtonsoft.Json.Formatting.Indented);
            File.WriteAllText(configFilePath, newJsonResult);
        }

        /// <summary>
        /// Settings live under the top-level "AppSettings" object. The token is cast to string on
        /// return.
        /// </summary>
        public static string GetSettingFromJsonSettingFile(string configFilePath, string settingName)
        {
            var myJsonString = File.ReadAllText(configFilePath);
            dynamic myJObject = JsonConvert.DeserializeObject(myJsonString);
            var setting = (string)myJObject["AppSettings"][settingName];
            return setting;
        }

        /// <summary>
        /// Replaces one entry under "AppSettings" and rewrites the entire file with indented
        /// formatting.
        /// </summary>
        public static void SetSettingToJsonSettingFile(string configFilePath, string settingName, string settingValue)
        {
            var myJsonString = File.ReadAllText(configFilePath);
            dynamic myJObject = JsonConvert.DeserializeObject(myJsonString);
            myJObject["AppSettings"][settingName] = settingValue;
            string newJsonResult = JsonConvert.SerializeObject(myJObject, Newtonsoft.Json.Formatting.Indented);
            File.WriteAllText(configFilePath, newJsonResult);
        }

        /// <summary>
        /// Scans the children of the first element named tagNames. It looks for an attribute whose
        /// value equals tagName and returns the value of the attribute after it. Example: &lt;add
        /// name="X" connectionString="Y"/&gt; with tagName "X" returns "Y". Any exception is logged
        /// and a fixed fallback connection string is returned instead.
        /// </summary>
        private static string ReadWebConfig(string fileFullPath, string tagNames, string tagName)
        {
            try
            {

                // Setting IsReadOnly in the initializer clears the file's read-only attribute
                // before the document is loaded.
                var fileInfo = new FileInfo(fileFullPath)
                {
                    IsReadOnly = false
                };

                var reader = new XmlDocument();
                reader.Load(fileFullPath);
                var itemList = reader.GetElementsByTagName(tagNames)[0].ChildNodes;

                var result = "";
                for (var i = 0; i < itemList.Count; i++)
                {
                    var attributeCollection = itemList[i].Attributes;
                    if (attributeCollection != null)
                    {
                        for (var j = 0; j < attributeCollection.Count; j++)
                            if (attributeCollection[j].Value == tagName)
                            {
                                result = attributeCollection[j + 1].Value;
                                break;
                            }
                    }

                    // An empty result counts as not found, so the scan moves on to the next child.
                    if (!string.IsNullOrEmpty(result))
                        break;
                }


                return result;

            }
            catch (Exception e)
            {
                MyLogger.LogError(e, "Error on read web config ");
                return
                   "Data Source=.;Initial Catalog=ZaltaVel;user Id=sa;password=<password>;Integrated Security=False;";
            }

        }
        /// <summary>
        /// Sets or adds the attribute key on the first child of the first element named tagNames.
        /// If that element is missing, nothing happens. Failures are logged and rethrown as a
        /// generic Exception with a fixed message.
        /// </summary>
        private static void WriteSettingInWebConfig(string fileFullPath, string tagNames, string key, string value)
        {
            try
            {


                var fileInfo = new FileInfo(fileFullPath)
                {
                    IsReadOnly = false
                };

                var reader = new XmlDocument();
                reader.Load(fileFullPath);
                var itemList = reader.GetElementsByTagName(tagNames);
                if (itemList.Count <= 0)
                {
                    return;
                }

                // ChildNodes[0] can be a comment or whitespace node without attributes. In that
                // case the null-conditional calls change nothing, but the document is still saved.
                var attributeCollection = itemList[0].ChildNodes[0].Attributes;
                if (attributeCollection?.GetNamedItem(key) != null)
                {
                    attributeCollection[key].InnerXml = value;
                }
                else
                {
                    var attr = reader.CreateAttribute(key);
                    attr.Value = value;
                    attributeCollection?.Append(attr);
                }

                reader.Save(fileFullPath);
            }
            catch (Exception e)
            {
                MyLogger.LogError(e, "Error on write on web config");
                throw new Exception("عملیات ثبت در فایل Web.Config با اشکال مواجه شد.");
            }
        }

        /// <summary>
        /// Overwrites the first two attributes of the first child that has attributes, matched by
        /// position rather than by name. With &lt;add name="A" connectionString="B"/&gt;, name
        /// becomes tagName and connectionString becomes the new string, so the order of the
        /// attributes matters.
        /// </summary>
        private static void WriteInWebConfig(string fileFullPath, string tagNames, string tagName, string connectionString)
        {
            try
            {


                var fileInfo = new FileInfo(fileFullPath)
                {
                    IsReadOnly = false
                };

                var writer = new XmlDocument();
                writer.Load(fileFullPath);
                var itemList = writer.GetElementsByTagName(tagNames)[0].ChildNodes;
                for (var i = 0; i < itemList.Count; i++)
                {
                    var attributeCollection = itemList[i].Attributes;
                    if (attributeCollection != null)
                    {
                        attributeCollection[0].Value = tagName;
                        attributeCollection[1].Value = connectionString;
                        break;
                    }
                }

                writer.Save(fileFullPath);
            }
            catch (Exception e)
            {
                // The original exception is only logged, and callers receive a generic Exception
                // with a fixed message.
                MyLogger.LogError(e, "Error on write on web config");
                throw new Exception("عملیات ثبت در فایل Web.Config با اشکال مواجه شد.");
            }
        }

    }

}
