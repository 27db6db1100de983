/*
 * Exposes the two agent reports as web methods. Each instance builds a PacketParser over
 * repositories for computers and processes that share the cached session factory. Every web method
 * passes its packet straight to the parser.
 */
using System.Web.Services;
using NHibernate;
using InfoCenter.Logic;
using InfoCenter.Persistence;
using InfoCenter.Persistence.Core;
using InfoCenter.Persistence.Entities;

namespace InfoCenter
{
    /// <summary>
    /// The web service that the agents report to; each call hands its packet to PacketParser.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class InfoCenterService : WebService
    {
        private readonly PacketParser parser;

        public InfoCenterService()
        {
            // Passing false reuses the existing factory and schema; it never drops the tables.
            ISessionFactory sessionFactory = Initializer.GetSessionFactory(false);
            parser = new PacketParser(new Repository<Computer>(sessionFactory), new Repository<Process>(sessionFactory));
        }

        [WebMethod]
        public void AddInfo(string compressedXml)
        {
            parser.AddInfo(compressedXml);
        }

        [WebMethod]
        public void AddProcesses(string compName, string compressedXml)
        {
            // The computer name travels separately from the compressed process list, and the
            // parser links the two.
            parser.AddProcesses(compName, compressedXml);
        }
    }
}
