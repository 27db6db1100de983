/*
 * Registers the agent as an automatically started Windows service running under the Local System
 * account. The installer tool finds this class through its RunInstaller attribute. The constructor
 * configures a service installer and a process installer and adds both to Installers, so install
 * and uninstall act on them together.
 */
using System.ServiceProcess;
using System.Configuration.Install;

namespace InfoCenter.Agent
{
    [System.ComponentModel.RunInstaller(true)]
    public class AgentInstaller : Installer
    {
        #region private members

        private ServiceInstaller servInstaller;
        private ServiceProcessInstaller serviceProcessInstaller;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region ctor/dtor

        public AgentInstaller()
        {
            InitializeComponent();
            this.servInstaller = new ServiceInstaller();
            this.serviceProcessInstaller = new ServiceProcessInstaller();
            servInstaller.DisplayName = @"InfoCenter Agent";
            // ServiceName must match the name AgentService sets in its own InitializeComponent, or
            // the installed entry will not correspond to the running service.
            servInstaller.ServiceName = @"InfoAgent";
            servInstaller.StartType = ServiceStartMode.Automatic;
            servInstaller.Description = "Client part of InfoCenter";

            // Specify a Local System context to follow Microsoft best practices.
            this.serviceProcessInstaller.Account = ServiceAccount.LocalSystem;
            // Username and Password only apply to the User account type, so they stay null for
            // LocalSystem.
            this.serviceProcessInstaller.Password = null;
            this.serviceProcessInstaller.Username = null;
            this.Installers.AddRange(new Installer[] { this.servInstaller, this.serviceProcessInstaller });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
