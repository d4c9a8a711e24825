using System;
using System.Linq;
using System.IO;
using System.Diagnostics;

namespace ZalnoVio
{
    /// <summary>
    /// Writes the embedded installer executable to the user's own folder, starts it and raises Exit when
    /// it ends.
    /// </summary>
    public class GARRALIA2xxDriverSetup
    {
        #region Defaults

        /// <summary>
        /// Static initializers run in text order, so m_RootFolder must stay above m_DriversFolder.
        /// Otherwise the drivers path is built from null and becomes just
        /// \GARRALIA2xxDriverInstaller. The installer lands in the local application data folder of
        /// the user that runs the setup, e.g. C:\Users\Admin\AppData\Local\GARRALIA\GARRALIA2xxDriverInstaller,
        /// where other users can't replace it between write and start.
        /// </summary>
        static string m_RootFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\GARRALIA";
        static string m_DriversFolder = m_RootFolder + @"\GARRALIA2xxDriverInstaller";
        public static string GetAllUsersPublicFolder()
        {
            //
            // static method that returns the right folder in which shared files can be stored.
            // (works on XP too)
            //
            if (Environment.OSVersion.Version.Major > 5)
            {
                // Vista, 7
                return Environment.ExpandEnvironmentVariables("%PUBLIC%");
            }
            else
            {
                // XP
                return Environment.ExpandEnvironmentVariables("%ALLUSERSPROFILE%");
            }
        }
        #endregion Defaults



        #region Events
        /// <summary>
        /// Raised on the thread that reports the process exit, not the UI thread, so handlers that
        /// touch controls must marshal.
        /// </summary>
        public event DriverInstallProcessEventHandler Exit;
        protected virtual void OnExit(EventArgs e)
        {
            if (Exit != null)
                Exit(this, e);
        }
        #endregion Events

        #region public Launch method
        public void Launch()
        {
            Launch(false);
        }
        public void Launch(bool showDriversFolder)
        {
            string driverInstallerFile = Path.Combine(m_DriversFolder, "GARRALIA2xxDriverInstaller.exe");

            // first time?
            // flush folder
            if (!Directory.Exists(m_DriversFolder)) Directory.CreateDirectory(m_DriversFolder);
            else if (File.Exists(driverInstallerFile))
            {
                // A failed delete is ignored. WriteAllBytes overwrites the file anyway and throws
                // if it is still locked.
                try
                {
                    File.Delete(driverInstallerFile);
                }
                catch (Exception)
                {
                }
            }

            //writing response from resources to destination.
            File.WriteAllBytes(driverInstallerFile, Properties.Resources.GARRALIA2xxDriverInstaller);
            // show setup folder?
            if (showDriversFolder) Process.Start(m_DriversFolder);

            m_DriverInstallProcess = new Process();
            m_DriverInstallProcess.StartInfo.FileName = driverInstallerFile;
            // Must be set before Start, otherwise Exited never fires.
            m_DriverInstallProcess.EnableRaisingEvents = true;
            m_DriverInstallProcess.Exited += new EventHandler(driverInstallProcess_Exited);
            // Returns without waiting for the installer to finish.
            m_DriverInstallProcess.Start();
        }
        #endregion public Launch method

        #region Event handlers
        void driverInstallProcess_Exited(object sender, EventArgs e)
        {
            // ExitTime and ExitCode can be read only because the process has already exited.
            Console.WriteLine("Exit time:    {0}\r\n" +
                              "Exit code:    {1}",
                m_DriverInstallProcess.ExitTime, m_DriverInstallProcess.ExitCode);
            OnExit(new EventArgs());
        }
        #endregion Event handlers
        
        #region Private fields

        Process m_DriverInstallProcess;

        #endregion Private fields



    }
}
