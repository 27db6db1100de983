using System.Linq;
using System.ServiceProcess;
using NUnit.Framework;
using InfoCenter.Agent;

namespace InfoCenter.Persistence.Tests
{
    [TestFixture]
    public class Test_AgentInstaller
    {
        [Test]
        public void InstallerRegistersTheAgentServiceName()
        {
            ServiceInstaller serviceInstaller = new AgentInstaller().Installers.OfType<ServiceInstaller>().Single();

            Assert.AreEqual(new AgentService().ServiceName, serviceInstaller.ServiceName);
        }
    }
}
