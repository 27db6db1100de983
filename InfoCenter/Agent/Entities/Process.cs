/*
 * Holds a process id and name, and Processes copies the Id and ProcessName of every process on the
 * local machine into a new list.
 */
using System.Collections.Generic;

namespace InfoCenter.Agent.Entities
{
    public class Process
    {
        private int _pid;
        private string _name;

        public int Pid
        {
            get { return _pid; }
            set { _pid = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public static IList<Process> Processes()
        {
            var processesList = new List<Process>();
            var systemProcesses = System.Diagnostics.Process.GetProcesses();
            foreach (var systemProcess in systemProcesses)
            {
                var process = new Process();
                // Only the id and name are kept, so the snapshot can go stale as soon as a listed
                // process exits.
                process.Pid = systemProcess.Id;
                process.Name = systemProcess.ProcessName;
                processesList.Add(process);
            }
            return processesList;
        }
    }
}
