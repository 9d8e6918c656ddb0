/*
 * Installs the program as a Windows service running under the LocalSystem account. Its service
 * name carries the executing assembly's version, and the RunInstaller attribute lets the installer
 * tool find this class and apply both installers.
 */
using Infusion.CommonUtilities;
using Infusion.CommonUtilities.Helpers;
using System;
using System.ComponentModel;
using System.Configuration.Install;
using System.Reflection;
using System.ServiceProcess;

namespace Infusion.InfusionService
{
    [RunInstaller(true)]
    public class InfusionServiceInstaller : Installer
    {
        private ServiceProcessInstaller process;
        private ServiceInstaller service;

        public InfusionServiceInstaller()
        {
            Assembly currentAssembly = Assembly.GetExecutingAssembly();
            process = new ServiceProcessInstaller();
            process.Account = ServiceAccount.LocalSystem;

            service = new ServiceInstaller();
            service.ServiceName = $"Infusion Service {currentAssembly.GetName().Version.ToString()}";
            WindowsLogHelper.LogEvent(EventLogEntryTypeInfusion.Information, EventCategory.Information, String.Empty, service.ServiceName);
            // Both installers must be in Installers, or the account and service settings are not
            // registered.
            Installers.Add(process);
            Installers.Add(service);
        }
    }
}
