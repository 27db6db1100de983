/*
 * Collects a snapshot of the local machine's name, IPv4 address, current user and OS version into
 * a mutable object whose plain properties can be set directly or filled at once by Create.
 */
using System.Net;
using System.Net.Sockets;

namespace InfoCenter.Agent.Entities
{
    public class Computer
    {
        private string _name;
        private string _ip;
        private string _userName;
        private string _osVersion;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Ip
        {
            get { return _ip; }
            set { _ip = value; }
        }

        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        public string OsVersion
        {
            get { return _osVersion; }
            set { _osVersion = value; }
        }

        public static Computer Create()
        {
            var computer = new Computer();
            computer.Name = System.Environment.MachineName;
            // Resolves the machine's own name through DNS; each IPv4 address that is neither Any
            // nor loopback overwrites Ip, so the last one listed wins, and Ip stays null when none
            // qualifies.
            var hostEntry = Dns.GetHostAddresses(computer.Name);
            foreach (var iPAddress in hostEntry)
            {
                if (!iPAddress.Equals(IPAddress.Any) && !IPAddress.IsLoopback(iPAddress))
                {
                    if (iPAddress.AddressFamily == AddressFamily.InterNetwork)
                    {
                        computer.Ip = iPAddress.ToString();
                    }
                }
            }
            computer.UserName = System.Environment.UserName;
            computer.OsVersion = System.Environment.OSVersion.ToString();
            return computer;
        }
    }
}
