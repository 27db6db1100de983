/*
 * Stores one computer through the generic repository and reads it back by name, checking that its
 * name and IP survive the round trip.
 */
using NUnit.Framework;
using InfoCenter.Persistence.Core;
using InfoCenter.Persistence.Entities;

namespace InfoCenter.Persistence.Tests
{
    [TestFixture]
    public class Test_Computer : Base_Fixture
    {
        IRepository<Computer> repository;
        Computer computer1;

        [TestFixtureSetUp]
        public void Test_Construction()
        {
            repository = new Repository<Computer>(SessionFactory);


            computer1 = new Computer { Name = "Computer1", Ip = "192.168.1.1", OsVersion = "Os1", UserName = "User1" };
        }

        [Test]
        public void CanAdd()
        {
            repository.Add(computer1);
        }


        [Test]
        public void CanGet()
        {
            // Finds a row only if CanAdd has already run in this fixture, because the base setup
            // recreates an empty schema for each fixture.
            Computer computer = repository.FindOne(c => c.Name == "Computer1");

            // Асёрты на то что данные соответсвуют установленым
            Assert.NotNull(computer, "Query dosn't work");
            Assert.AreEqual(computer1.Name, computer.Name, "Name mismatch");
            Assert.AreEqual(computer1.Ip, computer.Ip, "Ip mismatch");
        }

    }
}
