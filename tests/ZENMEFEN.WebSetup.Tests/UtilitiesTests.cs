using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;
using ZENMEFEN.WebSetup.Definitions;
using ZENMEFEN.WebSetup.Utilities;
using ZENMEFEN.WebSetup.Utilities.IISManager;

namespace ZENMEFEN.WebSetup.Tests
{
    public sealed class TempFolder : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each instance gets its own folder
        /// under the temp path.
        /// </summary>
        public string Path { get; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "websetup-" + Guid.NewGuid().ToString("N"));

        public TempFolder() => Directory.CreateDirectory(Path);

        /// <summary>
        /// Without text, this only returns the path and creates no file.
        /// </summary>
        public string File(string name, string text = null)
        {
            var path = System.IO.Path.Combine(Path, name);
            if (text != null) System.IO.File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// The delete is recursive, so folders a test created inside are removed too.
        /// </summary>
        public void Dispose() => Directory.Delete(Path, true);
    }

    public class ExePatcherTests
    {
        // A program file carries the placeholder as UTF-16 text somewhere among its bytes.
        private static string ProgramWithPlaceholder(TempFolder folder)
        {
            // Encoding.Unicode is UTF-16 little-endian, so the placeholder sits as two-byte
            // characters between the plain ASCII head and tail.
            var bytes = Encoding.ASCII.GetBytes("MZ-head").Concat(Encoding.Unicode.GetBytes(ExePatcher.StandardPwPatternFull)).Concat(Encoding.ASCII.GetBytes("tail")).ToArray();
            var path = folder.File("Program.exe");
            File.WriteAllBytes(path, bytes);
            return path;
        }

        [Fact]
        public void ServiceFieldsWrittenIntoThePlaceholderReadBack()
        {
            using (var folder = new TempFolder())
            {
                var path = ProgramWithPlaceholder(folder);
                // 2 * 16 + 3 = 35 packs two counts in one byte: 3 in the low four bits and 2 above
                // them, as asserted on read.
                var given = new DalnoroServiceProgramInfo
                {
                    CustomerName = "Acme", CustomerNumber = 42, SerialNumber = 123456, SoftwareType = SoftwareTypeEnumeration.Factory,
                    LockType = LockTypeEnumeration.HardwareSafeNet, CodeingDate = new DateTime(2020, 3, 21), IsHolding = true,
                    EmployeeAndMobileUserCount = 2 * 16 + 3, ValidApplication = ObriliaApplicationEnumeration.WebDalnoro | ObriliaApplicationEnumeration.MobileApps | ObriliaApplicationEnumeration.Self,
                    HasDalnoroView = true, ActivatedServices = (ExternalServiceTypeEnumeration)4, IsForZaltaVel = true
                };

                Assert.True(SetupHelper.SetDalnoroAppEmbeddedData(path, given));
                var read = SetupHelper.GetDalnoroAppEmbeddedDataFullInfo(path);

                Assert.Equal("Acme", read.CustomerName);
                Assert.Equal(42, read.CustomerNumber);
                Assert.Equal(123456, read.SerialNumber);
                Assert.Equal(SoftwareTypeEnumeration.Factory, read.SoftwareType);
                Assert.Equal(LockTypeEnumeration.HardwareSafeNet, read.LockType);
                Assert.Equal(new DateTime(2020, 3, 21), read.CodeingDate);
                Assert.True(read.IsHolding);
                Assert.Equal((EmployeeCountEnumeration)3, read.EmployeeCountEnum);
                Assert.Equal((MobileUserCountEnumeration)2, read.MobileUserCountEnum);
                Assert.Equal(given.ValidApplication, read.ValidApplication);
                Assert.True(read.HasDalnoroView);
                Assert.Equal(given.ActivatedServices, read.ActivatedServices);
                Assert.True(read.IsForZaltaVel);
                // The rest of the file stays as it was.
                var bytes = File.ReadAllBytes(path);
                Assert.Equal("MZ-head", Encoding.ASCII.GetString(bytes, 0, 7));
                Assert.Equal("tail", Encoding.ASCII.GetString(bytes, bytes.Length - 4, 4));
            }
        }

        [Fact]
        public void SerialOnlyProgramsKeepTheirSerial()
        {
            using (var folder = new TempFolder())
            {
                var path = ProgramWithPlaceholder(folder);
                Assert.True(SetupHelper.SetWebDalnoroAppEmbeddedData(path, new DalnoroWebProgramInfo { SerialNumber = 777 }));
                Assert.Equal(777, SetupHelper.GetWebDalnoroAppEmbeddedData(path).SerialNumber);
            }
        }

        [Fact]
        public void AFileWithoutThePlaceholderIsRefusedAndLeftAlone()
        {
            using (var folder = new TempFolder())
            {
                var path = folder.File("Plain.exe", "no placeholder here");
                Assert.False(SetupHelper.SetWebWorkflowAppEmbeddedData(path, new WorkflowWebProgramInfo { SerialNumber = 5 }));
                Assert.Equal("no placeholder here", File.ReadAllText(path));
                // Reading finds no program info, and an uncoded placeholder has no serial.
                Assert.Null(SetupHelper.GetDalnoroAppEmbeddedDataFullInfo(path));
                // A placeholder that was never written yields null, the same as a file without
                // one.
                Assert.Null(SetupHelper.GetDalnoroAppEmbeddedDataFullInfo(ProgramWithPlaceholder(folder)));
                // File() without text makes no file, so this reads a missing path and expects null
                // rather than an exception.
                Assert.Null(SetupHelper.GetDalnoroAppEmbeddedDataFullInfo(folder.File("missing.exe")));
            }
        }
    }

    public class SetupHelperTests
    {
        [Fact]
        public void UserCountByteSplitsIntoEmployeeAndMobileCounts()
        {
            // The low four bits are the employee count, the rest the mobile user count.
            Assert.Equal(3, SetupHelper.GetEmployeeCount(2 * 16 + 3));
            Assert.Equal(2, SetupHelper.GetMobileUserCount(2 * 16 + 3));
        }

        [Fact]
        public void CompanySerialDecodesBackToTheDeviceSerial()
        {
            const long device = 987654321, program = 1234;
            // A worked round trip: ((device + program) XOR k) + program. Decoding subtracts
            // program, applies the same XOR, which undoes itself, and subtracts program again to
            // give device back.
            long company = ((device + program) ^ 131131131L) + program;
            Assert.Equal(device, SetupHelper.DecodeCompanySerialNumber(company, program));
        }

        [Fact]
        public void ServiceNamesSplitOnCommasAndSkipBlanks()
        {
            // Empty and whitespace-only parts, including the one after the trailing comma, are
            // dropped. Order is kept.
            Assert.Equal(new[] { "A", "B" }, SetupHelper.SplitServiceNames("A,, ,B,"));
        }

        [Fact]
        public void SettingsAreReadForTheProgramBeingSetUp()
        {
            SetupParameters.CurrentInstallingApplication = SupportedAppsEnumeration.ZkMonitoring;
            Assert.Equal("SelleZo.ZkMonitoring.exe", SetupHelper.GetSettingForCurrentApplication("MainFileRelativePath"));
            // The expected DalnoroService file name is asserted with IsForZaltaVel off, so it is
            // set before the lookup.
            SetupParameters.IsForZaltaVel = false;
            Assert.Equal("DalnoroService.exe", SetupHelper.GetSetting("MainFileRelativePath", SupportedAppsEnumeration.DalnoroService));
        }

        [Fact]
        public void CountsShowAsNumbersOrUnlimited()
        {
            Assert.Equal("500", SetupHelper.GetEmployeeCountString(EmployeeCountEnumeration.UpTo500));
            Assert.Equal(Properties.SetupSharedResource.Unlimit, SetupHelper.GetMobileUserCountString(MobileUserCountEnumeration.Unlimited));
            // This assert keeps the check above from passing just because two empty strings are
            // equal.
            Assert.False(string.IsNullOrEmpty(Properties.SetupSharedResource.Unlimit));
        }
    }

    public class ConfigFileHelperTests
    {
        private const string Config = @"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <appSettings><add key=""LockIp"" value=""old"" /></appSettings>
  <connectionStrings><add name=""DalnoroEntities"" connectionString=""x"" /></connectionStrings>
  <system.serviceModel>
    <client><endpoint address=""http://10.0.0.1:80/Dalnoro/KarkardService/"" name=""k"" /></client>
  </system.serviceModel>
</configuration>";

        [Fact]
        public void ClientAddressOfANamedServiceIsRewritten()
        {
            using (var folder = new TempFolder())
            {
                var path = folder.File("app.config", Config);
                Assert.Equal("10.0.0.1", ConfigFileHelper.GetClientIpAndPort(path, "KarkardService").IpAddress);

                // The endpoint is chosen by the service name in its address path. The path is kept
                // and only the host and port change.
                ConfigFileHelper.SetClientIpAndPort(path, "KarkardService", new IpPortInfo { IpAddress = "server", PortNumber = 2551 });

                var info = ConfigFileHelper.GetClientIpAndPort(path, "KarkardService");
                Assert.Equal("server", info.IpAddress);
                Assert.Equal(2551, info.PortNumber);
                Assert.Contains("http://server:2551/Dalnoro/KarkardService/", File.ReadAllText(path));
                // Another service name matches nothing and gives empty info.
                Assert.Null(ConfigFileHelper.GetClientIpAndPort(path, "OtherService").IpAddress);
            }
        }

        [Fact]
        public void ConnectionStringIsStoredEncryptedAndReadBack()
        {
            using (var folder = new TempFolder())
            {
                var path = folder.File("app.config", Config);
                ConfigFileHelper.SetConnectionStringForNormalConnection(path, "DalnoroEntities", "localhost", "Dalnoro", "sa", "secret", "key");

                // The plain password must not appear anywhere in the file.
                Assert.DoesNotContain("secret", File.ReadAllText(path));
                var builder = ConfigFileHelper.GetConnectionString(path, "DalnoroEntities", "key");
                Assert.Equal("localhost", builder.DataSource);
                Assert.Equal("Dalnoro", builder.InitialCatalog);
                Assert.Equal("sa", builder.UserID);
                Assert.Equal("secret", builder.Password);
            }
        }

        [Fact]
        public void AppSettingIsReplaced()
        {
            using (var folder = new TempFolder())
            {
                var path = folder.File("app.config", Config);
                ConfigFileHelper.SetAppSetting(path, "LockIp", "192.168.1.5");
                Assert.Equal("192.168.1.5", ConfigFileHelper.GetAppSetting(path, "LockIp"));
            }
        }
    }

    public class FileHelperTests
    {
        [Fact]
        public void CopyTakesSubfoldersSkipsExceptionsAndCountsEachFile()
        {
            using (var source = new TempFolder())
            using (var destination = new TempFolder())
            {
                source.File("a.txt", "a");
                source.File("Web.config", "keep the installed one");
                Directory.CreateDirectory(Path.Combine(source.Path, "bin"));
                File.WriteAllText(Path.Combine(source.Path, "bin", "b.dll"), "b");
                int copied = 0;

                FileHelper.CopyDirectory(source.Path, destination.Path, true, true, () => copied++, new List<string> { "Web.config" });

                // The count is 2: a.txt and bin/b.dll. The excepted Web.config is neither copied
                // nor counted.
                Assert.Equal(2, copied);
                Assert.True(File.Exists(Path.Combine(destination.Path, "bin", "b.dll")));
                Assert.False(File.Exists(Path.Combine(destination.Path, "Web.config")));
                // A missing source throws DirectoryNotFoundException, and the callback and
                // exception list may be left out.
                Assert.Throws<DirectoryNotFoundException>(() => FileHelper.CopyDirectory(Path.Combine(source.Path, "none"), destination.Path, true, true));
            }
        }
    }

    public class WebSiteInstallerTests
    {
        [Fact]
        public void InstalledSiteHoldsItsPortUntilRemoved()
        {
            using (var folder = new TempFolder())
            {
                WebSiteInstaller.InstallProcess(8123, "testsite", Path.Combine(folder.Path, "site"));

                // False means the port is taken, and the out value names the site that holds it.
                Assert.False(WebSiteInstaller.CheckPortIsOpen("8123", out string user));
                Assert.Equal("testsite", user);
                Assert.True(WebSiteInstaller.CheckPortIsOpen("8124", out _));
                // The application pool carries the site's name and runs the v4.0 runtime.
                Assert.Equal("v4.0", WebSiteInstaller.GetApplicationPool("testsite").ManagedRuntimeVersion);
                Assert.True(Directory.Exists(Path.Combine(folder.Path, "site")));
                // The .woff type is mapped in the site's root configuration.
                using (var manager = new Microsoft.Web.Administration.ServerManager())
                    Assert.Contains(manager.GetWebConfiguration("testsite", "/").GetSection("system.webServer/staticContent").GetCollection(), m => (string)m["fileExtension"] == ".woff");

                WebSiteInstaller.UnInstallProcess("testsite");

                // Removal frees the port and deletes the pool.
                Assert.True(WebSiteInstaller.CheckPortIsOpen("8123", out _));
                Assert.Null(WebSiteInstaller.GetApplicationPool("testsite"));
            }
        }
    }
}
