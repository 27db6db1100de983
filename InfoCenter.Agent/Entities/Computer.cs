/*
 * Describes the local machine. Create fills a new instance with the machine name, an IPv4 address
 * resolved for that name, the current user name and the OS version string. The parameterless
 * constructor and read-write properties let XmlSerializer write an instance as the XML that
 * Listener compresses and sends.
 */
using System;
using System.Xml.Serialization;
using System.Net;
using System.Net.Sockets;

namespace InfoCenter.Agent.Entities
{
    public class Computer
    {
        #region private members

        private string _name;
        private string _ip;
        private string _userName;
        private string _osVersion; 

        #endregion

        public Computer() { }

        #region properties

        /// <summary>
        /// Имя компьютера
        /// </summary>
        public string Name
        {
            get{ return _name;}
            set{_name = value;}
        }

        /// <summary>
        /// Ip адрес
        /// </summary>
        public string Ip
        {
            get{ return _ip;}
            set{_ip = value;}
        }

        /// <summary>
        /// Имя пользователя
        /// </summary>
        public string UserName
        {
            get{ return _userName;}
            set{_userName = value;}
        }

        /// <summary>
        /// Версия ОС
        /// </summary>
        public string OsVersion
        {
            get{ return _osVersion;}
            set{_osVersion = value;}
        }

        public static Computer Create()
        {
            Computer comp = new Computer();
            comp.Name = System.Environment.MachineName;

            // Resolves the machine's own name through DNS, so the result depends on local name
            // resolution, and a lookup failure throws out of Create.
            IPAddress[] hostIPs = Dns.GetHostAddresses(comp.Name);
            foreach (IPAddress addr in hostIPs)
            {
                // Skips the unspecified address and loopback, then keeps only IPv4. Because each
                // match overwrites Ip, the last qualifying address wins, and Ip stays null if none
                // qualifies.
                if (!addr.Equals(IPAddress.Any) && !IPAddress.IsLoopback(addr))
                {
                    if (addr.AddressFamily == AddressFamily.InterNetwork)
                        comp.Ip = addr.ToString();
                }
            }

            // This is the account the process runs under, which inside the service is the service
            // account.
            comp.UserName = System.Environment.UserName;
            comp.OsVersion = System.Environment.OSVersion.ToString();
            return comp;
        }

        #endregion
    }
}
