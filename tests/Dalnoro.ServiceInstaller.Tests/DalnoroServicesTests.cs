using System;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using Dalnoro.ServiceShared;
using Xunit;

namespace Dalnoro.ServiceInstaller.Tests
{
    /// <summary>
    /// The service's start applies the licence settings before it opens any host; this build holds
    /// no licence, so the start refuses and no service is hosted.
    /// </summary>
    public class DalnoroServicesTests
    {
        // Starts and stops the service as the service manager does (OnStart/OnStop are protected).
        private sealed class ManagedService : DalnoroServices
        {
            public void Start() { OnStart(new string[0]); }
            public void Stop() { OnStop(); }
        }

        private static bool AnyHostCreated(DalnoroServices service)
        {
            return typeof(DalnoroServices).GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(f => f.FieldType == typeof(ServiceHost))
                .Any(f => f.GetValue(service) != null);
        }

        [Fact]
        public void StartRefusesWithoutLicenceAndHostsNothing()
        {
            using (var service = new ManagedService())
            {
                Assert.Equal("DalnoroService", service.ServiceName);
                Assert.Throws<NotSupportedException>(() => service.Start());
                Assert.False(AnyHostCreated(service));
                // No edition setting is applied from anywhere else (such as the built-in defaults).
                Assert.Null(DalnoroSettingAndConfigurationManager.CustomerName);
                Assert.False(DalnoroSettingAndConfigurationManager.IsAdvanceProductActive);
            }
        }

        [Fact]
        public void StopAfterARefusedStartClosesNothing()
        {
            using (var service = new ManagedService())
            {
                Assert.Throws<NotSupportedException>(() => service.Start());
                service.Stop();
                Assert.False(AnyHostCreated(service));
            }
        }
    }
}
