/*
 * Tests the server's web service class directly, with no HTTP in between. Each report is
 * serialized to XML and compressed by the agent's own helpers, then passed to AddInfo or
 * AddProcesses. The outcome is read back through repositories that share the cached session
 * factory. The schema is not recreated here, so stored rows carry over between tests, and each
 * test uses its own computer names.
 */
extern alias server;
using System;
using System.Linq;
using NHibernate.Criterion;
using NUnit.Framework;
using InfoCenter.Agent.Helpers;
using InfoCenter.Persistence.Core;
using InfoCenter.Persistence.Entities;

namespace InfoCenter.Persistence.Tests
{
    /// <summary>
    /// Reports are built the way the agent builds them and sent to the server's web service class.
    /// </summary>
    [TestFixture]
    public class Test_InfoCenterService
    {
        /// <summary>
        /// The server alias tells the service's InfoCenter.InfoCenterService apart from the
        /// InfoCenter namespaces used in this project.
        /// </summary>
        server::InfoCenter.InfoCenterService service = new server::InfoCenter.InfoCenterService();
        /// <summary>
        /// Passing false reuses the factory that Initializer caches and leaves the existing tables
        /// and rows in place.
        /// </summary>
        IRepository<Computer> computers = new Repository<Computer>(Initializer.GetSessionFactory(false));
        IRepository<Process> processes = new Repository<Process>(Initializer.GetSessionFactory(false));

        static string Report(object agentObject)
        {
            // The object is serialized to an XML string first and the string is then compressed,
            // which is the payload form both web methods receive.
            return Archiver.Compress(ObjectSerializer.ObjToXmlStr(agentObject));
        }

        static string ProcessesReport(params string[] names)
        {
            // Pids are numbered from 1 in argument order, so ("old1", "old2") becomes Pid 1 and
            // Pid 2.
            return Report(names.Select((name, i) => new Agent.Entities.Process { Name = name, Pid = i + 1 }).ToList());
        }

        string[] StoredProcessNames(string computerName)
        {
            // The criteria join each process to its Host through the alias "c" and keep the rows
            // whose computer has the given name.
            DetachedCriteria dc = DetachedCriteria.For<Process>().CreateAlias("Host", "c").Add(Restrictions.Eq("c.Name", computerName));
            // The names are sorted so the assertions do not depend on the order the database
            // returns rows in.
            return processes.FindAll(dc).Select(p => p.Name).OrderBy(n => n).ToArray();
        }

        [Test]
        public void NewReportUpdatesComputerAndReplacesItsProcesses()
        {
            service.AddInfo(Report(new Agent.Entities.Computer { Name = "Reported1", Ip = "10.0.0.1", UserName = "User1", OsVersion = "Os1" }));
            service.AddProcesses("Reported1", ProcessesReport("old1", "old2"));
            Assert.AreEqual(new[] { "old1", "old2" }, StoredProcessNames("Reported1"));
            // RecentActivity is kept so it can be compared with the value after the second report.
            DateTime firstActivity = computers.FindOne(c => c.Name == "Reported1").RecentActivity;

            service.AddInfo(Report(new Agent.Entities.Computer { Name = "Reported1", Ip = "10.0.0.2", UserName = "User2", OsVersion = "Os2" }));
            service.AddProcesses("Reported1", ProcessesReport("new1"));

            Computer computer = computers.FindOne(c => c.Name == "Reported1");
            Assert.AreEqual("10.0.0.2", computer.Ip);
            Assert.AreEqual("User2", computer.UserName);
            Assert.Greater(computer.RecentActivity, firstActivity);
            // Only "new1" may remain, so the second process report must replace the earlier rows
            // rather than add to them.
            Assert.AreEqual(new[] { "new1" }, StoredProcessNames("Reported1"));
        }

        [Test]
        public void ProcessesOfUnreportedComputerAreDropped()
        {
            service.AddProcesses("NeverReported", ProcessesReport("lost1"));

            // A process report alone must not create the computer.
            Assert.IsNull(computers.FindOne(c => c.Name == "NeverReported"));
            Assert.IsEmpty(StoredProcessNames("NeverReported"));
        }

        [Test]
        public void ReportIsXmlThatAParserLoads()
        {
            // LoadXml throws on malformed XML, so the test passes exactly when the serializer's
            // output parses.
            new System.Xml.XmlDocument().LoadXml(ObjectSerializer.ObjToXmlStr(new Agent.Entities.Computer { Name = "Parsed1" }));
        }
    }
}
