using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZENMEFEN.WebSetup.Definitions;
using ZENMEFEN.WebSetup.UC;

// The setup keeps its choices in static SetupParameters, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZENMEFEN.WebSetup.Tests
{
    /// <summary>
    /// Drives the wizard's pages the way a click does. Windows Forms on Mono needs an X display;
    /// without one a private Xvfb is started for the run.
    /// </summary>
    internal static class Ui
    {
        private static readonly Process Xvfb;

        static Ui()
        {
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")) || !File.Exists("/usr/bin/Xvfb"))
                return;
            var display = ":" + (90 + Process.GetCurrentProcess().Id % 100);
            Xvfb = Process.Start(new ProcessStartInfo("/usr/bin/Xvfb", display + " -nolisten tcp") { UseShellExecute = false });
            for (int i = 0; i < 50 && !File.Exists("/tmp/.X11-unix/X" + display.Substring(1)); i++)
                Thread.Sleep(100);
            Environment.SetEnvironmentVariable("DISPLAY", display);
            AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { Xvfb.Kill(); } catch (InvalidOperationException) { } };
        }

        public static T Create<T>(Func<T> create) => create();

        /// <summary>Creates the page and raises its Load, as showing it does.</summary>
        public static T Show<T>(Func<T> create) where T : UserControl
        {
            var page = create();
            typeof(UserControl).GetMethod("OnLoad", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { EventArgs.Empty });
            return page;
        }

        /// <summary>Clicks the page's Next button; returns the move it asked for, or null.</summary>
        public static EventHandlerMoveLevelArg Next(UcBase page)
        {
            EventHandlerMoveLevelArg moved = null;
            page.MoveLevel += (s, e) => moved = e;
            var handler = page.GetType().GetMethod("BtnNext_Click", BindingFlags.NonPublic | BindingFlags.Instance);
            handler.Invoke(page, new object[] { page.BtnNext, EventArgs.Empty });
            return moved;
        }

        public static T Find<T>(Control page, string name) where T : Control => (T)page.Controls.Find(name, true).Single();
    }
}
