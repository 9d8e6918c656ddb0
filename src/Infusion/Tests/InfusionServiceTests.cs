/*
 * Checks the installer's account and service name, and that the service logs its name, its start
 * with arguments and its stop, in that order. Each test reads the Application log back as
 * type-plus-message strings.
 */
using Infusion.InfusionService;
using System;
using System.Diagnostics;
using System.Linq;
using System.ServiceProcess;
using Xunit;

namespace Infusion.Tests
{
    public class InfusionServiceTests
    {
        /// <summary>
        /// Expected service name, which carries the installer assembly's version.
        /// </summary>
        private readonly string name = "Infusion Service " + typeof(InfusionServiceInstaller).Assembly.GetName().Version;

        public InfusionServiceTests()
        {
            // xUnit builds a new instance for each test, so each test gets its own fresh Mono
            // local event store and starts with an empty log.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Guid.NewGuid());
        }

        private static string[] Logged()
        {
            return new EventLog("Application").Entries.Cast<EventLogEntry>().Select(e => e.EntryType + " " + e.Message).ToArray();
        }

        [Fact]
        public void InstallerUsesLocalSystemAndLogsTheName()
        {
            var installers = new InfusionServiceInstaller().Installers;

            Assert.Equal(ServiceAccount.LocalSystem, ((ServiceProcessInstaller)installers[0]).Account);
            Assert.Equal(name, ((ServiceInstaller)installers[1]).ServiceName);
            Assert.Equal(new[] { "Information " + name }, Logged());
        }

        [Fact]
        public void ServiceLogsNameStartWithArgumentsAndStop()
        {
            new TestService().Run("a", "b");

            Assert.Equal(new[] { "Information " + name, "Information Service started" + Environment.NewLine + "a b", "Information Service stopped" }, Logged());
        }

        private class TestService : InfusionService.InfusionService
        {
            /// <summary>
            /// Calls the protected start and stop handlers directly and in order, without a service
            /// controller.
            /// </summary>
            public void Run(params string[] args)
            {
                OnStart(args);
                OnStop();
            }
        }
    }
}
