// Plain stand-in for Windows' InstallUtil.exe and its service manager, for Mono, built
// to InstallUtil.exe in Mono's framework folder where Program.Main looks for it.
// Takes "<path>" or -u "<path>", runs each [RunInstaller(true)] installer of that assembly
// and prints what each ServiceInstaller registers or removes (Mono's Installer registers nothing).
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Reflection;
using System.ServiceProcess;

static class InstallUtil
{
    static void Main(string[] args)
    {
        bool uninstall = args.Length > 1 && args[0] == "-u";
        string path = args[args.Length - 1];
        foreach (Type type in Assembly.LoadFrom(path).GetTypes())
        {
            RunInstallerAttribute run = (RunInstallerAttribute)Attribute.GetCustomAttribute(type, typeof(RunInstallerAttribute));
            if (run == null || !run.RunInstaller || !typeof(Installer).IsAssignableFrom(type)) continue;
            Installer installer = (Installer)Activator.CreateInstance(type);
            installer.Context = new InstallContext();
            installer.Context.Parameters["assemblypath"] = path;
            IDictionary state = new Hashtable();
            if (uninstall)
            {
                installer.Uninstall(null);
            }
            else
            {
                installer.Install(state);
                installer.Commit(state);
            }
            foreach (Installer child in installer.Installers)
            {
                ServiceInstaller service = child as ServiceInstaller;
                if (service == null) continue;
                if (uninstall)
                    Console.WriteLine("Service " + service.ServiceName + " removed.");
                else
                    Console.WriteLine("Service " + service.ServiceName + " installed, start " + service.StartType + ": " + installer.Context.Parameters["assemblypath"]);
            }
        }
    }
}
