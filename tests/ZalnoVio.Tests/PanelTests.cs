/*
 * Drives GARRALIA2xxDriverCheckPanel inside a form. Each test writes WMI data, shows the form, and
 * pumps messages until the status label leaves its searching text. It then checks the label text,
 * colour and which child controls are visible. User actions are simulated by invoking the
 * controls' protected handlers through reflection. WmiData can be rewritten between actions to
 * change what the next check finds.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GARRALIA.SharedClasses.Style;
using Xunit;
using ZalnoVio.UIControls;

namespace ZalnoVio.Tests
{
    /// <summary>
    /// The panel in a form, as a host program shows it; needs a display (xvfb-run).
    /// </summary>
    public class PanelTests : IDisposable
    {
        const string Ready = "Driver en Apparaat zijn gereed.";
        const string DeviceNotFound = "Apparaat niet gevonden...";
        /// <summary>
        /// Written with \n because AssertStatus turns Environment.NewLine in the label text into \n
        /// before comparing.
        /// </summary>
        const string Unstable = "Device driver niet gevonden.\nDriver not fully installed.";

        readonly Form form = new Form();
        readonly GARRALIA2xxDriverCheckPanel panel = new GARRALIA2xxDriverCheckPanel();

        public void Dispose()
        {
            form.Dispose();
        }

        void Show()
        {
            form.Controls.Add(panel);
            form.Show();
            // The tests treat the label leaving the searching text as the sign that the check has
            // finished.
            PumpUntil(() => Status.Text != "Driver en Apparaat Zoeken...");
        }

        static void PumpUntil(Func<bool> done)
        {
            DateTime timeout = DateTime.Now.AddSeconds(60);
            // DoEvents runs queued messages on this thread, which lets the panel update while the
            // test waits. The assert fails the test once 60 seconds have passed.
            while (!done())
            {
                Assert.True(DateTime.Now < timeout, "the panel did not update");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        Label Status { get { return panel._LblGARRALIA2xxDriverTestStatus; } }
        /// <summary>
        /// Searches all nested children and takes the first match; a missing name throws
        /// IndexOutOfRangeException.
        /// </summary>
        Control Find(string name) { return panel.Controls.Find(name, true)[0]; }
        LinkLabel InstallLink { get { return (LinkLabel)Find("lnkGARRALIA2xxDriverInstall"); } }

        static void Raise(Control control, string method, params object[] args)
        {
            // OnClick, ProcessDialogKey and OnLinkClicked are protected, so they are looked up as
            // non-public instance methods and invoked as a user action would.
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, args);
        }

        void AssertStatus(string text, Color color, bool installLink)
        {
            Assert.Equal(text, Status.Text.Replace(Environment.NewLine, "\n"));
            Assert.Equal(color, Status.ForeColor);
            Assert.Equal(installLink, InstallLink.Visible);
        }

        [Fact]
        public void Load_ShowsTheCheckResult()
        {
            WmiData.Use(WmiData.GarraliaA4A2);
            Show();
            AssertStatus(Ready, Colors.BLUE_DARK, false);
            Assert.False(Find("pnlImgGARRALIA2xxDriverTestBusy").Visible);
            Assert.True(panel.GetPnlImgGARRALIA2xxDriverTestRetry().Visible);
        }

        [Fact]
        public void Load_WithoutDevice_ShowsDeviceNotFound()
        {
            WmiData.Use(WmiData.OtherUsbDevice);
            Show();
            AssertStatus(DeviceNotFound, Colors.BLUE_MEDIUM, false);
        }

        [Fact]
        public void Load_WithUnstableDriver_ShowsTheInstallLink()
        {
            WmiData.Use(WmiData.UnnamedA4A2);
            Show();
            AssertStatus(Unstable, Colors.ALT_RED, true);
        }

        [Fact]
        public void Retry_RunsTheCheckAgain()
        {
            WmiData.Use(WmiData.OtherUsbDevice);
            Show();
            // Rewritten after the first check, so only the retry sees the 9901 device and can
            // reach Ready.
            WmiData.Use(WmiData.Garralia9901);

            Raise(panel.GetImgGARRALIA2xxDriverTestRetry(), "OnClick", EventArgs.Empty);
            PumpUntil(() => Status.Text == Ready);
        }

        [Fact]
        public void Tab_ShowsTheUnstableDriverView()
        {
            WmiData.Use(WmiData.GarraliaA4A2);
            Show();

            // Tab is expected to switch to the unstable-driver view even though the check found a
            // ready device.
            Raise(panel, "ProcessDialogKey", Keys.Tab);
            AssertStatus(Unstable, Colors.ALT_RED, true);
        }

        [Fact]
        public void Refresh_SetsTheReadyText()
        {
            WmiData.Use(WmiData.OtherUsbDevice);
            Show();

            // Called directly with no device connected. The asserts follow without pumping, so
            // text and colour are expected to be set at once.
            panel.refresh_GARRALIA2xxDriverCheckPanel();
            Assert.Equal(Ready, Status.Text);
            Assert.Equal(Colors.BLUE_DARK, Status.ForeColor);
        }

        [Fact]
        public void InstallLink_LaunchesTheSetup()
        {
            WmiData.Use(WmiData.UnnamedA4A2);
            Show();

            Raise(InstallLink, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(InstallLink.Links[0]));
            // The installing text is expected straight after the click; the setup-started text
            // appears only after pumping.
            Assert.Equal("Installeren....", Status.Text);
            PumpUntil(() => Status.Text.StartsWith("Setup gestart. U kunt deze stap overslaann."));
            Assert.Equal(Colors.BLUE_MEDIUM, Status.ForeColor);
        }
    }
}
