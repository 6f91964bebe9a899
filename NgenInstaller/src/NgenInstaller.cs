using System;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Collections;
using System.IO;

namespace NgenInstaller
{
    /// <summary>
    /// Lets installer tools discover and run this class.
    /// </summary>
    [RunInstaller(true)]
    public class NgenInstaller : Installer
    {
        protected override void Dispose(bool disposing)
        {
           if (disposing && components != null)
           {
               components.Dispose();
           }
           base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    
        private System.ComponentModel.IContainer components = null;

        public NgenInstaller()
        {
            InitializeComponent();
            
        }
    
        //Method overrides  
        protected override void OnBeforeInstall(IDictionary savedState)
        {
            base.OnBeforeInstall(savedState);
         
        }

        public override void Install(IDictionary stateSaver)
        {
            base.Install(stateSaver);
            // Process names are matched without the ".exe" extension.
            Process[] prcList = Process.GetProcessesByName("TalentHunt");

            if (prcList != null && prcList.Length > 0)
            {
                foreach (Process prc in prcList)
                {
                    prc.Kill(); 
                }
            }
            // SystemDrive holds a drive such as "C:", so the folder becomes "C:\Trivia Production
            // Suite Data".
            string strSystemDrive = Environment.GetEnvironmentVariable("SystemDrive");
            if (!Directory.Exists(strSystemDrive + "\\Trivia Production Suite Data")) Directory.CreateDirectory(strSystemDrive + "\\Trivia Production Suite Data");
            
            // Runs after base.Install so the assembly at the "assemblypath" parameter is in place
            // when ngen compiles it.
            CustomAction("install");   
        }

        protected override void OnBeforeUninstall(IDictionary savedState)
        {
            base.OnBeforeUninstall(savedState);
            // Removes the native image while the installed assembly is still on disk, before the
            // base uninstall step runs.
            CustomAction("uninstall");
        }
    
        public override void Uninstall(IDictionary savedState)
        {
            base.Uninstall(savedState);
        }

        private void CustomAction(string action)
        {
            // get the .NET runtime installation directory
            string runtimeDirectory = RuntimeEnvironment.GetRuntimeDirectory();
            // append ngen to it.
            string ngen = System.IO.Path.Combine(runtimeDirectory, "ngen.exe");
            
            // using System.Diagnostics create a new process.
            Process p = new System.Diagnostics.Process();
            // ngen.exe is taken from the directory of the runtime running this installer, so the
            // native image matches that runtime.
            p.StartInfo.FileName = ngen;
            // Together with the hidden window style, this keeps a console window from appearing
            // while ngen runs.
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.RedirectStandardError = false;
            p.StartInfo.RedirectStandardInput = false;
            p.StartInfo.RedirectStandardOutput = false;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

            // Get the contextual parameter "assemblypath" for the application executable maintained by the installer
            string assemblypath = Context.Parameters["assemblypath"];
            // add the assembly path after the ngen action argument
            p.StartInfo.Arguments = action + " \""+ assemblypath + "\"";
            Console.WriteLine(p.StartInfo.Arguments);
            // start the ngen process with the arguments specified
            p.Start();
            // Blocks the install or uninstall step until ngen has finished, then frees the process.
            p.WaitForExit();
            p.Dispose();
        }
    }
}
