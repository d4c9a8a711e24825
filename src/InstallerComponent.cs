using System;
using System.Configuration.Install;
using System.ComponentModel;
using System.Collections;
using ZalnoVio.Classes;
using ZalnoVio.Enums;

namespace ZalnoVio
{
    /// <summary>
    /// RunInstaller(true) lets the setup's installer custom actions find and run this class.
    /// </summary>
    [RunInstaller(true)]
    public class InstallerComponent : Installer
    {
        private System.ComponentModel.IContainer components = null;

        public InstallerComponent()
        {
            InitializeComponent();
        }

        public override void Install(IDictionary stateSaver)
        {
            // The base install runs before the device check. The driver installer starts only when
            // a device is connected, and setup does not wait for it to finish.
            base.Install(stateSaver);
            ConnectionCheckResponse ccr = ConnectionChecker.Check();
            if (ccr.ConnectionStatus == ConnectionStatus.CONNECTED && ccr.DriverStatus != DriverStatus.INSTALLED)
            {
                GARRALIA2xxDriverSetup ds = new GARRALIA2xxDriverSetup();
                ds.Launch();
            }
        }

        protected override void OnCommitting(IDictionary savedState)
        {
            base.OnCommitting(savedState);

            // Any failure is swallowed so it cannot fail the commit. That includes a missing
            // assemblypath parameter, and a path with no backslash, where LastIndexOf gives -1 and
            // Substring throws.
            try
            {
                // assemblypath is the full path of the installed assembly, e.g.
                // C:\App\ZalnoVio.dll, which is cut to C:\App. The <assembly name>.InstallState
                // file in that folder is then deleted.
                var path = Context.Parameters["assemblypath"];
                path = path.Substring(0, path.LastIndexOf('\\'));
                var assemblyName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
                var stateFileName = System.IO.Path.Combine(path, assemblyName + ".InstallState");
                if (System.IO.File.Exists(stateFileName))
                    System.IO.File.Delete(stateFileName);
            }
            catch { }
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
