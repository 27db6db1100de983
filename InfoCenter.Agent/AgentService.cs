/*
 * Hosts the agent as a Windows service. Main hands one instance to the service control manager,
 * and the constructor builds a Listener. OnStart runs Listener.Start on a separate thread and
 * OnStop aborts that thread. The pause, continue and shutdown handlers only write log lines.
 */
using System;
using System.ServiceProcess;
using System.Threading;
using System.ComponentModel;
using InfoCenter.Agent.Helpers;

namespace InfoCenter.Agent
{
	public class AgentService : System.ServiceProcess.ServiceBase
	{
		private Container components = null;
        private Thread listenerThread;
        private Listener listener;

		public AgentService()
		{
            Logger.Debug(@"Service ctor");
            // Errors here are logged rather than rethrown, so Main still receives an instance to
            // pass to Run.
            try
            {
                
                InitializeComponent();
                listener = new Listener();
            }
            catch (Exception e)
            {
                Logger.Fatal(e.Message);
            }
            Logger.Debug(@"Service ctor complete");				
		}

		static void Main()
		{
            Logger.Debug(@"Service entry point");
			ServiceBase[] ServicesToRun = new ServiceBase[] {new AgentService()}; 
			Run(ServicesToRun);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.ServiceName = "InfoAgent";
		}

		protected override void OnStart(string[] args)
		{
            Logger.Debug(@"Service OnStart");
            // Listener.Start loops forever, so it needs its own thread; OnStart has to return for
            // the service to finish starting.
            listenerThread = new Thread(listener.Start);
            listenerThread.Start();
		}

		protected override void OnStop()
		{
            Logger.Debug(@"Service OnStop");
            listenerThread.Abort();
            listener = null;
		}


        protected override void OnContinue()
        {
            Logger.Debug(@"Service OnContinue");
        }

        protected override void OnPause()
        {
            Logger.Debug(@"Service OnPause");
        }

        protected override void OnShutdown()
        {
            Logger.Debug(@"Service OnShutdown");
        }
	}
}
