// Does the installer host's part (InstallUtil's), which Mono's installutil does not do:
// gives NgenInstaller the "assemblypath" parameter and calls Install, then Uninstall.
using System;
using System.Collections;
using System.Configuration.Install;

static class Program
{
    static int Main(string[] args)
    {
        var installer = new NgenInstaller.NgenInstaller();
        installer.Context = new InstallContext();
        installer.Context.Parameters["assemblypath"] = args[0];
        IDictionary state = new Hashtable();
        installer.Install(state);
        installer.Uninstall(state);
        return 0;
    }
}
