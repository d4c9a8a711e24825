/*
 * Tests three parts of the driver installation. GARRALIA2xxDriverSetup writes the installer under
 * local application data and raises Exit. InstallerComponent launches that setup only when WmiData
 * supplies a connected device. Commit deletes the install state file beside the assembly path. The
 * constructor clears the installer file, so each test's existence checks see only its own writes.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Threading;
using Xunit;

namespace ZalnoVio.Tests
{
    /// <summary>
    /// Needs the environment of the README's test command: MONO_IOMAP=all.
    /// </summary>
    public class InstallerTests
    {
        static readonly string InstallerFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            "GARRALIA", "GARRALIA2xxDriverInstaller", "GARRALIA2xxDriverInstaller.exe");

        public InstallerTests()
        {
            // xUnit builds a new instance for each test, so this runs before every test; without
            // it, a file left by an earlier test would satisfy the existence asserts.
            if (File.Exists(InstallerFile)) File.Delete(InstallerFile);
        }

        [Fact]
        public void Launch_WritesAndStartsTheInstaller()
        {
            var exited = new ManualResetEventSlim();
            var setup = new GARRALIA2xxDriverSetup();
            setup.Exit += (sender, e) => exited.Set();

            setup.Launch();

            Assert.True(File.Exists(InstallerFile));
            // Exit may arrive after Launch returns, so the test waits on an event for up to 60
            // seconds.
            Assert.True(exited.Wait(TimeSpan.FromSeconds(60)), "Exit was not raised");
        }

        [Fact]
        public void Install_LaunchesTheDriverSetupOnlyWithADeviceConnected()
        {
            WmiData.Use(WmiData.OtherUsbDevice);
            new InstallerComponent().Install(new Hashtable());
            Assert.False(File.Exists(InstallerFile));

            WmiData.Use(WmiData.Garralia9901);
            new InstallerComponent().Install(new Hashtable());
            Assert.True(File.Exists(InstallerFile));
        }

        [Fact]
        public void Committing_DeletesTheInstallStateBesideTheAssembly()
        {
            string folder = Path.Combine(Path.GetTempPath(), "zalnovio-commit-test");
            Directory.CreateDirectory(folder);
            string stateFile = Path.Combine(folder, "ZalnoVio.InstallState");
            File.WriteAllText(stateFile, "");

            // InstallContext parses the assemblypath=value argument into its parameters. The state
            // file is expected in that path's folder, named after the assembly with the
            // .InstallState extension.
            new CommittingInstaller("assemblypath=" + folder + "\\ZalnoVio.dll").Commit(new Hashtable());
            Assert.False(File.Exists(stateFile));

            // With no arguments there is no assemblypath parameter; the test only requires Commit
            // not to throw.
            new CommittingInstaller().Commit(new Hashtable());
        }

        /// <summary>
        /// Mono's Installer.Commit is empty, where the .NET Framework's raises OnCommitting first:
        /// this does the same, with the context that a Windows installer hands in.
        /// </summary>
        class CommittingInstaller : InstallerComponent
        {
            public CommittingInstaller(params string[] commandLine)
            {
                Context = new InstallContext(null, commandLine);
            }

            public override void Commit(IDictionary savedState)
            {
                // Raising Committing before the base Commit is what lets the component's
                // committing handler run at all under Mono.
                OnCommitting(savedState);
                base.Commit(savedState);
            }
        }
    }
}
