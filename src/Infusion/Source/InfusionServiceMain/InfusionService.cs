/*
 * Runs the program as a Windows service. Main hands one instance to the service control manager.
 * The constructor creates a single runner that the start and stop callbacks share.
 */
using Infusion.CommonUtilities;
using Infusion.CommonUtilities.Helpers;
using InfusionServiceCommon;
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ServiceProcess;

namespace Infusion.InfusionService
{
    public class InfusionService : ServiceBase
    {
        private InfusionServiceCommonLib serviceRunner;

        [DllImport("User32.dll")]
        public static extern IntPtr FindWindowEx(IntPtr parent, IntPtr childe, string strclass, string strname);

        [DllImport("user32.dll")]
        public static extern int ShowWindow(
        IntPtr hwnd, int nCmdShow);

        [DllImport("Kernel32.dll")]
        public static extern IntPtr GetConsoleWindow();

        public InfusionService()
        {
            Assembly currentAssembly = Assembly.GetExecutingAssembly();
            // Uses the same version-based format as the installer, so this name matches the one
            // the service was registered under.
            this.ServiceName = $"Infusion Service {currentAssembly.GetName().Version.ToString()}";
            WindowsLogHelper.LogEvent(EventLogEntryTypeInfusion.Information, EventCategory.Information, String.Empty, this.ServiceName);
            // This one runner receives both StartService and StopService, so any state it keeps
            // lasts from start to stop.
            this.serviceRunner = new InfusionServiceCommonLib();
        }

        public static void Main()
        {
            // ServiceBase.Run blocks until the service stops and expects the service control
            // manager to have launched the process.
            Run(new InfusionService());
        }

        protected override void OnStart(string[] args)
        {
            // The start parameters from the service control manager are passed on unchanged.
            serviceRunner.StartService(args);
        }

        override protected void OnStop()
        {
            serviceRunner.StopService();
        }
    }
}
