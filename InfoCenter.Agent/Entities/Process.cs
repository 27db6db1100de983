/*
 * Snapshots the running processes, keeping only id and name. Processes builds a new list on each
 * call, and the parameterless constructor and settable properties let XmlSerializer write that
 * list as XML.
 */
using System.Collections.Generic;

namespace InfoCenter.Agent.Entities
{
    public class Process
    {
        public Process()
        {
        }

        #region private members
		
		private int _pid;
        private string _name;

        #endregion

        /// <summary>
        /// Pid of process
        /// </summary>
        public int Pid
        {
            get{ return _pid;}
            set{_pid = value;}
        }

        /// <summary>
        /// Имя процесса
        /// </summary>
        public string Name
        {
            get{ return _name;}
            set{_name = value;}
        }

        public static IList<Process> Processes()
        {
            IList<Process> processes = new List<Process>();
            // Only Id and ProcessName are copied, so the returned list holds no references to the
            // live process objects.
            foreach (System.Diagnostics.Process item in System.Diagnostics.Process.GetProcesses())
            {
                Process proc = new Process();
                proc.Pid = item.Id;
                proc.Name = item.ProcessName;
                processes.Add(proc);
            }
			return processes;
        }
    }
}
