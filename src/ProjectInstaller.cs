/*
 * Registers the program as a Windows service that runs as LocalSystem, starts automatically, and
 * uses Program.g_sServiceName as its name. Install rewrites the command line so that the service
 * starts with -service.
 */
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace GBox
{
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        private ServiceProcessInstaller serviceProcessInstaller1;
        private ServiceInstaller serviceInstaller1;

        public ProjectInstaller()
        {
            this.serviceProcessInstaller1 = new ServiceProcessInstaller();
            this.serviceProcessInstaller1.Account = ServiceAccount.LocalSystem;
            this.serviceInstaller1 = new ServiceInstaller();
            // The name is read when the installer is constructed, so it is whatever that static
            // field holds at that moment.
            this.serviceInstaller1.ServiceName = Program.g_sServiceName;
            this.serviceInstaller1.StartType = ServiceStartMode.Automatic;
            this.Installers.AddRange(new Installer[] { this.serviceProcessInstaller1, this.serviceInstaller1 });
        }
        // the service manager starts this command line; Main runs the service only for -service
        public override void Install(IDictionary stateSaver)
        {
            // The quotes keep a path containing spaces as one argument once -service is appended.
            // This must come before base.Install, which registers the assemblypath value as the
            // service's command.
            Context.Parameters["assemblypath"] = "\"" + Context.Parameters["assemblypath"] + "\" -service";
            base.Install(stateSaver);
        }
    }
}
