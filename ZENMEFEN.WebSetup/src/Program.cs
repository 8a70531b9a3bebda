using System;
using System.Windows.Forms;

namespace ZENMEFEN.WebSetup
{
    internal static class Program
    {
        /// <summary>
        /// The setup starts at the program selector, which opens the wizard for the chosen program.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            log4net.Config.XmlConfigurator.Configure();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmAppSelector());
        }
    }
}
