/*
 * Saves a computer and a process that points to it as its host, then looks the process up by its
 * own name and by its host's name, using one repository per entity type.
 */
using NUnit.Framework;
using InfoCenter.Persistence.Core;
using InfoCenter.Persistence.Entities;

namespace InfoCenter.Persistence.Tests
{
    [TestFixture]
    public class Test_Process : Base_Fixture
    {
        IRepository<Computer> computers;
        IRepository<Process> processes;

        [TestFixtureSetUp]
        public void Test_Construction()
        {
            computers = new Repository<Computer>(SessionFactory);
            processes = new Repository<Process>(SessionFactory);
        }

        [Test]
        public void CanAdd()
        {
            Computer computer1 = new Computer { Name = "Computer1", UserName = "User1" };
            // The computer is saved first, so the process below refers to a host that is already
            // stored.
            computers.Add(computer1);

            Process process1 = new Process { Host = computer1, Pid = 1, Name = "ProcessName1" };
            processes.Add(process1);
        }

        [Test]
        public void CanGetByName()
        {
            Process process = processes.FindOne(p=>p.Name=="ProcessName1");

            Assert.NotNull(process, "Can't get process");
            Assert.AreEqual("ProcessName1", process.Name, "Process name is invalid");
        }

        [Test]
        public void CanGetByComputer()
        {
            // The predicate reaches through the Host reference, so this passes only if the process
            // was saved with its host linked.
            Process process = processes.FindOne(p => p.Host.Name == "Computer1");

            Assert.NotNull(process, "Can't get process");
            Assert.AreEqual("ProcessName1", process.Name, "Process name is invalid");
            Assert.AreEqual("Computer1", process.Host.Name, "Process hostname is invalid");
        }

    }
}
