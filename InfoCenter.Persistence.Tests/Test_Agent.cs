/*
 * Tests for the agent: one checks that the installer and the service agree on the service name,
 * the other checks that the logger writes message text unchanged.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using NUnit.Framework;
using InfoCenter.Agent;

namespace InfoCenter.Persistence.Tests
{
    [TestFixture]
    public class Test_Agent
    {
        [Test]
        public void InstallerRegistersTheAgentServiceName()
        {
            // Single() throws unless exactly one ServiceInstaller is in the installer collection,
            // so the test also fails on zero or duplicate service installers.
            ServiceInstaller serviceInstaller = new AgentInstaller().Installers.OfType<ServiceInstaller>().Single();

            Assert.AreEqual(new AgentService().ServiceName, serviceInstaller.ServiceName);
        }

        [Test]
        public void LoggerWritesMessagesWithBraces()
        {
            // The listener logs exception texts through Logger.Fatal.
            typeof(AgentService).Assembly.GetType("InfoCenter.Agent.Helpers.Logger").GetMethod("Fatal").Invoke(null, new object[] { "fault {not a format item}" });

            // The test passes only if the braces reach log.txt in the base directory unchanged.
            StringAssert.Contains("fault {not a format item}", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt")));
        }
    }
}
