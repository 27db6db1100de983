/*
 * Turns compressed XML packets from the agent into stored records: AddInfo saves a computer, and
 * AddProcesses replaces the stored processes of a computer found by name. Both reverse
 * Archiver.Compress's format before deserializing, and AddProcesses does nothing unless a computer
 * with that name was saved earlier.
 */
using System.Collections.Generic;
using System.Linq;
using InfoCenter.Agent.Entities;
using InfoCenter.Agent.Helpers;
using InfoCenter.Persistence.Core;
using Computer = InfoCenter.Persistence.Entities.Computer;

namespace InfoCenter.Logic
{
    public class PacketParser
    {
        private readonly IRepository<Computer> computers;
        private readonly IRepository<Persistence.Entities.Process> processes;

        public PacketParser(IRepository<Computer> computersRepository, IRepository<Persistence.Entities.Process> processesRepository)
        {
            computers = computersRepository;
            processes = processesRepository;
        }

        public void AddInfo(string compressedInfo)
        {
            var unzipInfo = Archiver.Decompress(compressedInfo);
            var agentComp = ObjectSerializer.XmlStrToObj<Agent.Entities.Computer>(unzipInfo);
            // A new record is added on every call, with no lookup of an existing computer by name;
            // RecentActivity takes the server's local time, not a value from the packet.
            var newComp = new Computer()
                { 
                Name = agentComp.Name, 
                Ip = agentComp.Ip, 
                UserName = agentComp.UserName, 
                OsVersion = agentComp.OsVersion, 
                RecentActivity = System.DateTime.Now
            };
            computers.Add(newComp);
        }

        public void AddProcesses(string compName, string compressedProcesses)
        {
            var unzipProcesses = Archiver.Decompress(compressedProcesses);
            var existingComp = computers.FindOne(c => c.Name == compName);
            if(existingComp == null) return;
            // Old processes for this host are removed before the new list is deserialized and
            // added, so the stored list is replaced rather than merged.
            processes.Remove(p => p.Host.Name == compName);
            var processesList = ObjectSerializer.XmlStrToObj<Agent.Entities.Process[]>(unzipProcesses).ToList();
            foreach (var process in processesList)
            {
                processes.Add(new Persistence.Entities.Process()
                {
                    Name = process.Name,
                    Pid = process.Pid,
                    Host = existingComp
                });
            }
        }
    }
}
