using System.ServiceProcess;

namespace Dalnoro.ServiceInstaller
{
    internal static class Program
    {
        /// <summary>Runs the service under the service manager (mono-service here).</summary>
        private static void Main()
        {
            ServiceBase.Run(new DalnoroServices());
        }
    }
}
