/*
 * Runs the reporting loop. Each pass snapshots processes and computer details, serializes both to
 * XML, compresses them with Archiver, sends them to the web service, then sleeps for Timeout
 * milliseconds. The loop never returns and ends only when its thread is stopped from outside.
 */
using System;
using InfoCenter.Agent;
using InfoCenter.Agent.Entities;
using InfoCenter.Agent.Helpers;
using System.Threading;

namespace InfoCenter.Agent
{
    public class Listener
    {
        private int _timeout;
        /// <summary>
        /// 60000 milliseconds gives one report per minute by default.
        /// </summary>
        public Listener()
            : this(60000)
        {

        }

        public Listener(int timeoutInterval)
        {
            Timeout = timeoutInterval;
        }

        public int Timeout
        {
            get { return _timeout; }
            set { _timeout = value; }
        }

        public void Start()
        {
            Logger.Debug(@"Start listener thread");
            InfoCenterService service = new InfoCenterService();
            while (true)
            {
                Logger.Debug(@"Call service..");
                try
                {
                    String serialized = Archiver.Compress(ObjectSerializer.ObjToXmlStr(Process.Processes()));
                    Computer comp = Computer.Create();
                    String serializedComputer = Archiver.Compress(ObjectSerializer.ObjToXmlStr(comp));
                    // The computer record is sent first, and the process list goes with comp.Name
                    // so both calls name the same machine. Any exception skips the rest of the
                    // pass and is logged, after which the loop still sleeps.
                    service.AddInfo(serializedComputer);
                    service.AddProcesses(comp.Name, serialized);
                    Logger.Debug(serializedComputer);
                    Logger.Debug(comp.Name);
                    Logger.Debug(serialized);
                }
                catch (Exception e)
                {
                    Logger.Fatal(e.ToString());
                }
                Thread.Sleep(Timeout);
            }
        }
    }
}
